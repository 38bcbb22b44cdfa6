/*
 * Posts the demo company's cash deposits, staff records and payments through treasury requests and
 * entity saves. A cashBalance field is shared across these methods: cash payments in
 * PostPaymentAsync lower it, and DepositCashSurplusAsync reads it to size a transfer, then lowers
 * it by the amount moved. Money amounts pass through ScaleByTen before they are saved.
 */
using Schema;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    /// <summary>Moves most of the cash on hand to the bank once it has grown large enough.</summary>
    async Task DepositCashSurplusAsync(DateOnly date)
    {
        // Takes 70% of the balance, dividing by 100 first so the remainder below 100 is dropped
        // (e.g. 1,050 gives 10 * 70 = 700). It then rounds down to a whole multiple of
        // ScaleByTen(1_000_000) by integer division and multiplication.
        var amount = cashBalance / 100 * 70 / ScaleByTen(1_000_000) * ScaleByTen(1_000_000);
        // Below the threshold nothing is posted and cashBalance stays unchanged.
        if (amount < ScaleByTen(30_000_000)) return;
        // A single transfer line moves the amount from cashBoxId to bankAccountId.
        await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Transfer, date, null, null, null, StringTable.aguc(),
            [new PaymentLineDto(PaymentMethod.BankTransfer, amount, cashBoxId, StringTable.GetString361(), null, null, bankAccountId)], null)));
        // The balance is lowered only after the awaited request returns, so a throwing request
        // leaves it as it was.
        cashBalance -= amount;
    }

    /// <summary>Creates the demo staff with their pay and personal details.</summary>
    async Task SeedEmployeesAsync()
    {
        // Salary and allowance are listed unscaled here. ScaleByTen is applied when each record is
        // saved.
        var employees = new (string FirstName, string LastName, long BaseSalary, long Allowance, string NationalCode, string Mobile, string Address, string BankAccount, DateOnly BirthDate, bool Married, string Notes)[]
        {
            (StringTable.agud(), StringTable.ague(), 32_000_000, 6_000_000, StringTable.aguf(), StringTable.agug(), StringTable.aguh(), StringTable.agui(), new DateOnly(1984, 7, 2), false, StringTable.aguj()),
            (StringTable.aevd(), StringTable.aeve(), 18_500_000, 3_500_000, StringTable.aguk(), StringTable.agul(), StringTable.agum(), StringTable.agun(), new DateOnly(1995, 11, 18), true, StringTable.aguo()),
            (StringTable.aevg(), StringTable.aevh(), 16_000_000, 3_000_000, StringTable.agup(), StringTable.aguq(), StringTable.agur(), StringTable.agus(), new DateOnly(1991, 3, 30), false, StringTable.agut()),
            (StringTable.aevj(), StringTable.aevk(), 15_500_000, 3_000_000, StringTable.aguu(), StringTable.aguv(), StringTable.aguw(), StringTable.aeqx(), new DateOnly(1997, 5, 9), true, StringTable.agux()),
            (StringTable.aguy(), StringTable.aguz(), 17_000_000, 3_500_000, StringTable.agva(), StringTable.agvb(), StringTable.agvc(), StringTable.agvd(), new DateOnly(1988, 9, 23), false, StringTable.agve()),
        };

        foreach (var employee in employees)
        {
            // Each employee is saved as its own entity, one request per loop pass, with string
            // field values. Numbers are written with ToInvariantText and dates with FormatDate.
            // One date is fixed at 700 days before periodStart, and another is the birth date plus
            // 40 days.
            await SaveEntity(StringTable.acvn(), new Dictionary<string, string>
            {
                [StringTable.acnk()] = employee.FirstName,
                [StringTable.acvt()] = employee.LastName,
                [StringTable.acvv()] = ToInvariantText(ScaleByTen(employee.BaseSalary)),
                [StringTable.acvx()] = ToInvariantText(ScaleByTen(employee.Allowance)),
                [StringTable.acvz()] = StringTable.aetg(),
                [StringTable.acwb()] = StringTable.agvf(),
                [StringTable.acwd()] = StringTable.agsx(),
                [StringTable.acwf()] = FormatDate(periodStart.AddDays(-700)),
                [StringTable.acox()] = StringTable.adag(),
                [StringTable.acnz()] = employee.NationalCode,
                [StringTable.acvq()] = employee.Mobile,
                [StringTable.acwh()] = employee.Address,
                [StringTable.acwk()] = employee.BankAccount,
                [StringTable.acwm()] = StringTable.agvg(),
                [StringTable.acwq()] = FormatDate(employee.BirthDate),
                [StringTable.acwo()] = FormatDate(employee.BirthDate.AddDays(40)),
                [StringTable.acws()] = employee.Married ? StringTable.adag() : StringTable.adaf(),
                [StringTable.acwu()] = employee.Notes,
            });
        }
    }

    /// <summary>Records a payment between two parties, paid in cash or through the bank depending on the payer.</summary>
    async Task PostPaymentAsync(DateOnly date, Guid debitAccountId, Guid creditAccountId, string description, long amount, Guid payerId)
    {
        // The cash box as payer means a cash payment; any other payer is treated as a bank
        // transfer.
        var method = payerId == cashBoxId ? PaymentMethod.Cash : PaymentMethod.BankTransfer;
        await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Payment, date, null, debitAccountId, creditAccountId, description,
            [new PaymentLineDto(method, amount, payerId, StringTable.GetString361(), null, null, null)], null)));
        // Only cash payments reduce cashBalance, which keeps it in step with the balance the
        // deposit method reads.
        if (payerId == cashBoxId)
            cashBalance -= amount;
    }
}
