using Soldalin.App.Data;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    private enum PayerKind
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3
    }

    // Walks every day of the period and produces that day's documents.
    private async Task SimulateDaysAsync()
    {
        int dayCount = periodEnd.DayNumber - periodStart.DayNumber;
        // Late checkpoints are offsets from the period end; any that fall at or below zero or
        // within three days of the end are skipped in the instalment loop, so short periods get
        // fewer instalment collections.
        int[] checkpoints = { 14, 38, 60, 84, 108, 132, 156, 180, dayCount - 40, dayCount - 12, dayCount - 30 };
        int lastMonth = -1;
        bool settingsSaved = false;

        // Day 0 (periodStart) and the end day are never simulated; days run from periodStart+1 up
        // to the day before periodEnd.
        for (int dayIndex = 1; dayIndex < dayCount; dayIndex++)
        {
            DateOnly currentDate = periodStart.AddDays(dayIndex);
            var (_, month, dayOfMonth) = Jalali.Parts(currentDate);

            await GenerateOrdersAsync(currentDate);
            await SettleDueChequesAsync(currentDate);

            // Orders and quotes are produced every day, Fridays included; everything after this
            // point is skipped on Fridays.
            if (currentDate.DayOfWeek == DayOfWeek.Friday)
            {
                continue;
            }

            // Payroll runs once per month, on the first non-Friday day whose month differs from the
            // last one seen. dayOfMonth is always at least 1, so that test never blocks.
            if (month != lastMonth && dayOfMonth >= 1)
            {
                lastMonth = month;
                await PostPayrollAsync(currentDate, month, dayIndex);
            }

            // Settings are saved once, on the first non-Friday day within 25 days of the end.
            if (!settingsSaved && dayCount - dayIndex <= 25)
            {
                settingsSaved = true;
                await ExecuteRequest<Done>(new SaveSettingsValues(Schema.StringTable.aefe(), new Dictionary<string, string>
                {
                    [Schema.StringTable.aech()] = Schema.StringTable.adag(),
                    [Schema.StringTable.aefg()] = Schema.StringTable.GetString4656(),
                    [Schema.StringTable.aefi()] = Schema.StringTable.GetString4645()
                }));
            }

            // Each TryAddUsedCode trigger is keyed by its own code, so a checkpoint-driven step
            // can pair with a modular schedule without one suppressing the other.
            if (TryAddUsedCode(Schema.StringTable.GetString4673(), dayIndex, 6) || dayIndex % 30 == 15)
            {
                await TransferStockAsync(currentDate);
            }

            if (dayIndex % 20 == 3)
            {
                // Cycles through the first three suppliers: days 3, 23, 43 use indexes 0, 1, 2,
                // then day 63 returns to index 0.
                await PostCreditSaleAsync(currentDate, supplierIds[dayIndex / 20 % 3], false);
            }

            // The one-off credit sale lands on day 120, or earlier when the period is shorter than
            // 150 days.
            if (TryAddUsedCode(Schema.StringTable.GetString4674(), dayIndex, Math.Min(120, dayCount - 30)))
            {
                await PostCreditSaleAsync(currentDate, supplierIds[2], true);
            }

            for (int index = 0; index < checkpoints.Length; index++)
            {
                // The collection code includes the checkpoint index, so each checkpoint keeps its
                // own key even when two resolve to the same day.
                if (checkpoints[index] > 0 && checkpoints[index] < dayCount - 3
                    && TryAddUsedCode(string.Concat(Schema.StringTable.GetString4675(), index.ToString()), dayIndex, checkpoints[index]))
                {
                    await CollectInstallmentsAsync(currentDate, index);
                }
            }

            // Gives 0 sales with probability 0.18, 1 with 0.44, 2 with 0.28 and 3 with 0.10.
            double roll = random.NextDouble();
            int saleCount;
            if (!(roll < 0.18))
            {
                if (roll < 0.62)
                {
                    saleCount = 1;
                }
                else if (roll < 0.9)
                {
                    saleCount = 2;
                }
                else
                {
                    saleCount = 3;
                }
            }
            else
            {
                saleCount = 0;
            }
            for (int index = 0; index < saleCount; index++)
            {
                await PostSaleAsync(currentDate);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4676(), dayIndex, 2) || dayIndex % 6 == 1)
            {
                await DepositCashSurplusAsync(currentDate);
            }

            // Math.Max keeps the returns day at 3 or later when the period is 48 days or shorter.
            if (TryAddUsedCode(Schema.StringTable.GetString4677(), dayIndex, Math.Max(3, dayCount - 45)))
            {
                await BuyShortDatedBatchAsync(currentDate);
            }

            // Draws from jitterRandom, not random, so batch-item sales leave the main sequence that
            // drives sale counts untouched.
            if (jitterRandom.NextDouble() < 0.3)
            {
                await SellBatchItemsAsync(currentDate, false);
            }

            if (dayIndex % 9 == 4)
            {
                await CollectReceiptAsync(currentDate, false);
            }

            // Two extra receipt collections near the end (6 and 2 days before it) come on top of
            // the regular collection every ninth day.
            if (TryAddUsedCode(Schema.StringTable.GetString4678(), dayIndex, dayCount - 6))
            {
                await CollectReceiptAsync(currentDate, true);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4679(), dayIndex, dayCount - 2))
            {
                await CollectReceiptAsync(currentDate, true);
            }

            if (dayIndex % 19 == 7)
            {
                await PaySupplierAsync(currentDate, false);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4680(), dayIndex, dayCount - 8))
            {
                await PaySupplierAsync(currentDate, true);
            }

            if (dayIndex % 7 == 5)
            {
                await RestockBatchesAsync(currentDate);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4681(), dayIndex, 28))
            {
                await SellAgainstChequeAsync(currentDate);
            }

            // The return and the wastage run three days apart around the middle of the period.
            if (TryAddUsedCode(Schema.StringTable.GetString4682(), dayIndex, dayCount / 2 + 3))
            {
                await ReturnAndRestockAsync(currentDate);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4683(), dayIndex, dayCount / 2 + 6))
            {
                await GenerateWastageAsync(currentDate);
            }

            if (TryAddUsedCode(Schema.StringTable.afzz(), dayIndex, dayCount - 20))
            {
                await CountStockAsync(currentDate);
            }

            // Amounts pass through ScaleByTen, so the literal is one tenth of the posted figure.
            if (TryAddUsedCode(Schema.StringTable.GetString4684(), dayIndex, dayCount - 15))
            {
                await ExecuteRequest<Guid>(new SaveTreasuryDoc(new TreasuryDocDto(
                    TreasuryKind.Receipt,
                    currentDate,
                    partnerPartyId,
                    null,
                    null,
                    Schema.StringTable.GetString4685(),
                    [new PaymentLineDto(PaymentMethod.Cash, ScaleByTen(40000000L), bankAccountId, Schema.StringTable.GetString361(), null, null, null)],
                    null)));
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4686(), dayIndex, dayCount - 30))
            {
                Guid accountId = await FindAccountIdByCode(Schema.StringTable.aest());
                await ExecuteRequest<Guid>(new SaveTreasuryDoc(new TreasuryDocDto(
                    TreasuryKind.Transfer,
                    currentDate,
                    null,
                    accountId,
                    firstCostCenterId,
                    Schema.StringTable.GetString4687(),
                    [new PaymentLineDto(PaymentMethod.Cash, ScaleByTen(3250000L), bankAccountId, Schema.StringTable.GetString361(), null, null, null)],
                    null)));
            }

            // Proforma sales are made three times near the end, and only the middle one (5 days
            // out) is posted.
            if (TryAddUsedCode(Schema.StringTable.GetString4688(), dayIndex, dayCount - 10))
            {
                await GenerateProformaSaleAsync(currentDate, false);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4689(), dayIndex, dayCount - 5))
            {
                await GenerateProformaSaleAsync(currentDate, true);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4690(), dayIndex, dayCount - 2))
            {
                await GenerateProformaSaleAsync(currentDate, false);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4691(), dayIndex, dayCount - 7))
            {
                await GenerateDepreciationAsync(currentDate);
            }

            if (TryAddUsedCode(Schema.StringTable.GetString4692(), dayIndex, dayCount - 3))
            {
                await GenerateDepreciationAsync(currentDate);
            }
        }
    }
}
