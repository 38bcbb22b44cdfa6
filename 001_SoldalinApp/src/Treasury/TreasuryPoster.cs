/*
 * Posts treasury documents (receipts, payments, expenses, income, capital movements and
 * cash-to-cash transfers) and removes them again. Create validates the request, checks the fiscal
 * year, takes a serial number and stages the document, its lines and any cheque records. It then
 * builds a voucher from the per-line cash or cheque entries plus a counter side, and records
 * invoice settlements. Nothing is saved until a single SaveChangesAsync call at the end. Delete
 * reverses this: it removes the voucher, restores or removes the cheques each line touched, then
 * removes the lines, settlements and document in one save.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Y = Schema;

namespace Soldalin.App.Treasury;

/// <summary>Creates and deletes receipts, payments, cheque movements, and contra entries.</summary>
public sealed class TreasuryPoster
{
    /// <summary>
    /// Every method stages its changes on this one context and saves once at the end, so a thrown
    /// exception leaves nothing persisted by these methods.
    /// </summary>
    private readonly AppDbContext _db;
    private readonly VoucherWriter _vouchers;
    private readonly Numbering _numbering;
    private readonly FiscalGuard _fiscal;
    private readonly CurrentUser _user;
    private readonly ILicenseGate _license;

    public TreasuryPoster(
        AppDbContext db,
        VoucherWriter vouchers,
        Numbering numbering,
        FiscalGuard fiscal,
        CurrentUser user,
        ILicenseGate license)
    {
        this._db = db;
        this._vouchers = vouchers;
        this._numbering = numbering;
        this._fiscal = fiscal;
        this._user = user;
        this._license = license;
    }

    public async Task<TreasuryDoc> Create(
        TreasuryDocDto dto,
        Func<long, Task<IReadOnlyList<VoucherLineInput>>>? overrideCounterSide,
        CancellationToken ct)
    {
        // Validation runs before any serial is taken, so a rejected request consumes no number.
        if (dto.Lines.Count == 0)
        {
            throw new DomainException(Y.StringTable.afpo(), Y.StringTable.GetString485());
        }

        if (dto.Lines.Any(incoming => incoming.Amount <= 0))
        {
            throw new DomainException(Y.StringTable.afpp(), Y.StringTable.GetString485());
        }

        // Receipts and payments need a party because their counter side is the party's control
        // account; expenses and income need an account for the same reason.
        if (dto.Kind is TreasuryKind.Receipt or TreasuryKind.Payment && dto.PartyId is null)
        {
            throw new DomainException(Y.StringTable.afpq(), Y.StringTable.GetString485());
        }

        if (dto.Kind is TreasuryKind.Expense or TreasuryKind.Income && dto.AccountId is null)
        {
            throw new DomainException(Y.StringTable.afpr(), Y.StringTable.GetString485());
        }

        // The fiscal-year range is checked BEFORE the number is burned: a bad date must not consume a serial
        FiscalYear year = await _fiscal.EnsureOpen(dto.Date, ct);

        var created = new TreasuryDoc
        {
            Kind = dto.Kind,
            Date = dto.Date,
            PartyId = dto.PartyId,
            AccountId = dto.AccountId,
            CostCenterId = dto.CostCenterId,
            Description = PersianText.Normalize(dto.Description),
            Total = dto.Lines.Sum(incoming => incoming.Amount),
            CreatedByUserId = _user.Id
        };
        // The sequence key combines a fixed prefix with the numeric kind, so each kind keeps its
        // own series within the fiscal year.
        created.Number = await _numbering
            .Next(Y.StringTable.afcz() + (int)dto.Kind, year.Id, ct);
        TreasuryDoc doc = created;

        _db.TreasuryDocs.Add(doc);

        // An empty description falls back to a prefix plus the new number, and this narration is
        // reused on every voucher line and cheque record.
        string narration = doc.Description.Length > 0
            ? doc.Description
            : Y.StringTable.afps() + doc.Number;

        // Money comes in for receipts, income and capital paid in; every other kind pays out
        bool isReceipt = dto.Kind is TreasuryKind.Receipt or TreasuryKind.Income or TreasuryKind.CapitalIn;
        var lines = new List<VoucherLineInput>();
        foreach (PaymentLineDto line in dto.Lines)
        {
            // One TreasuryLine is stored per incoming line, and later code hangs a cheque id on
            // it, which Delete uses to find the cheques to undo.
            var rule = new TreasuryLine
            {
                DocId = doc.Id,
                Method = line.Method,
                CashAccountId = line.CashAccountId,
                ToCashAccountId = line.ToCashAccountId,
                Amount = line.Amount,
                Reference = line.Reference
            };
            _db.TreasuryLines.Add(rule);

            // Transfers produce a balanced pair per line and need no counter side. For example,
            // moving 500 from a cash box to a bank debits the bank's cash account 500 and credits
            // the box's account 500.
            if (dto.Kind == TreasuryKind.Transfer)
            {
                // No counter exists in a contra: the source cash falls, the destination cash rises by the same amount
                CashAccount from = await CashAccountFor(line.CashAccountId, ct);
                CashAccount to = await CashAccountFor(line.ToCashAccountId, ct);
                // Moving money from an account to itself would post two cancelling lines, so it is
                // rejected.
                if (from.Id == to.Id)
                {
                    throw new DomainException(Y.StringTable.afpt(), Y.StringTable.GetString485());
                }

                lines.Add(new VoucherLineInput(
                    await _vouchers.Account(AccountResolver.CashKey(to.Kind), ct),
                    line.Amount, 0, CashAccountId: to.Id, Description: narration));
                lines.Add(new VoucherLineInput(
                    await _vouchers.Account(AccountResolver.CashKey(from.Kind), ct),
                    0, line.Amount, CashAccountId: from.Id, Description: narration));

                continue;
            }

            // Cheque instruments need the licensed module and are posted through their own line
            if (line.Method is PaymentMethod.Cheque or PaymentMethod.PromissoryNote)
            {
                // The module check happens per line, so a document mixing cash and cheque lines
                // fails as a whole when the module is absent.
                if (!_license.HasModule(Y.StringTable.ackh()))
                {
                    throw new LicenseException(Y.StringTable.afpu());
                }

                lines.Add(await ChequeLine(doc, rule, line, isReceipt, narration, ct));

                continue;
            }

            // Plain cash lines are debited on money coming in and credited on money going out,
            // using the ledger account mapped from the cash account's kind.
            CashAccount account = await CashAccountFor(line.CashAccountId, ct);
            Guid cash = await _vouchers.Account(AccountResolver.CashKey(account.Kind), ct);
            lines.Add(isReceipt
                ? new VoucherLineInput(cash, line.Amount, 0, CashAccountId: account.Id, Description: narration)
                : new VoucherLineInput(cash, 0, line.Amount, CashAccountId: account.Id, Description: narration));
        }

        // Counter side: the caller's own lines, else the party, the chosen account or the capital account
        if (overrideCounterSide is not null)
        {
            lines.AddRange(await overrideCounterSide(doc.Total));
        }
        else
        {
            // Each counter line carries the full total, mirroring the sum of the cash and cheque
            // lines. A receipt of 300 plus 200 debits cash 500 and credits the party 500. Transfer
            // has no case here because its lines already balance.
            switch (dto.Kind)
            {
                case TreasuryKind.Receipt:
                    // The boolean argument differs between receipt (false) and payment (true), so
                    // the two may resolve to different party control accounts.
                    Guid receivedFrom = await _vouchers
                        .PartyControl(dto.PartyId!.Value, false, ct);
                    lines.Add(new VoucherLineInput(receivedFrom, 0, doc.Total, PartyId: dto.PartyId, Description: narration));
                    break;
                case TreasuryKind.Payment:
                    Guid paidTo = await _vouchers
                        .PartyControl(dto.PartyId!.Value, true, ct);
                    lines.Add(new VoucherLineInput(paidTo, doc.Total, 0, PartyId: dto.PartyId, Description: narration));
                    break;
                case TreasuryKind.Expense:
                    lines.Add(new VoucherLineInput(dto.AccountId!.Value, doc.Total, 0, null, null, dto.CostCenterId, narration));
                    break;
                case TreasuryKind.Income:
                    lines.Add(new VoucherLineInput(dto.AccountId!.Value, 0, doc.Total, null, null, dto.CostCenterId, narration));
                    break;
                case TreasuryKind.CapitalIn:
                    // Capital movements use one account key when a party is given and another when
                    // not, with the credit on money coming in and the debit on money going out.
                    Guid capitalIn = await _vouchers.Account(
                        dto.PartyId is null ? Y.StringTable.aeri() : Y.StringTable.aerl(), ct);
                    lines.Add(new VoucherLineInput(capitalIn, 0, doc.Total, PartyId: dto.PartyId, Description: narration));
                    break;
                case TreasuryKind.CapitalOut:
                    Guid capitalOut = await _vouchers.Account(
                        dto.PartyId is null ? Y.StringTable.aeri() : Y.StringTable.aerl(), ct);
                    lines.Add(new VoucherLineInput(capitalOut, doc.Total, 0, PartyId: dto.PartyId, Description: narration));
                    break;
            }
        }

        // The voucher is written before settlements are checked, but a settlement failure still
        // discards it because nothing has been saved yet.
        Domain.Voucher voucher = await _vouchers
            .Write(dto.Date, VoucherSource.Treasury, doc.Id, narration, lines, ct);
        doc.VoucherId = voucher.Id;

        // Settlement joins: the receipt/payment clears counterparty invoices
        if (dto.Settlements is { Count: > 0 })
        {
            // Settlements may not exceed what the document moves. With a total of 1000,
            // settlements of 600 and 500 (1100) are rejected.
            if (dto.Settlements.Sum(incoming => incoming.Amount) > doc.Total)
            {
                throw new DomainException(Y.StringTable.afpv(), Y.StringTable.GetString485());
            }

            foreach (SettlementDto settlement in dto.Settlements)
            {
                Invoice invoice = await _db.Invoices
                    .AsNoTracking()
                    .FirstOrDefaultAsync(candidate => candidate.Id == settlement.InvoiceId, ct)
                    ?? throw new NotFoundException(Y.StringTable.aefz());

                // The invoice's existing settlements come from the database without tracking, so
                // they only include rows already saved.
                List<long> alreadySettled = await _db.InvoiceSettlements
                    .AsNoTracking()
                    .Where(candidate => candidate.InvoiceId == settlement.InvoiceId)
                    .Select(candidate => candidate.Amount)
                    .ToListAsync(ct);
                // Settlements added earlier in this loop are counted from the local change
                // tracker. For example, listing the same invoice twice (total 800) as 500 and 400
                // fails on the second entry: 0 + 500 + 400 exceeds 800.
                long pendingSettled = _db.InvoiceSettlements.Local
                    .Where(candidate => candidate.DocId == doc.Id && candidate.InvoiceId == settlement.InvoiceId)
                    .Sum(candidate => candidate.Amount);
                if (alreadySettled.Sum() + pendingSettled + settlement.Amount > invoice.Total)
                {
                    throw new DomainException(Y.StringTable.afpw() + invoice.Number + Y.StringTable.afpx(), Y.StringTable.GetString485());
                }

                _db.InvoiceSettlements.Add(new InvoiceSettlement
                {
                    DocId = doc.Id, InvoiceId = settlement.InvoiceId, Amount = settlement.Amount
                });
            }
        }

        await _db.SaveChangesAsync(ct);
        return doc;
    }

    // A cheque already held is endorsed over to the party and leaves the cheques-receivable account.
    // A new cheque is recorded with its first event: a received one is debited to cheques receivable,
    // an issued one is credited to cheques payable
    private async Task<VoucherLineInput> ChequeLine(TreasuryDoc doc, TreasuryLine rule, PaymentLineDto line, bool isReceipt, string narration, CancellationToken ct)
    {
        if (line.ExistingChequeId is { } presented)
        {
            if (isReceipt)
            {
                throw new DomainException(Y.StringTable.afpb(), Y.StringTable.GetString485());
            }

            Cheque held = await _db.Cheques
                .FirstOrDefaultAsync(candidate => candidate.Id == presented, ct)
                ?? throw new NotFoundException(Y.StringTable.afpc());
            // An endorsed cheque moves in full, so the line amount must equal the cheque amount
            // exactly.
            if (held.Amount != line.Amount)
            {
                throw new DomainException(Y.StringTable.afpd(), Y.StringTable.GetString485());
            }

            if (!ChequeRules.CanMove(held.Status, ChequeStatus.Endorsed))
            {
                throw new DomainException(Y.StringTable.afpe(), Y.StringTable.GetString485());
            }

            // The event keeps the status the cheque came from, which is what Delete reads to
            // restore it.
            _db.ChequeEvents.Add(new ChequeEvent
            {
                ChequeId = held.Id,
                Date = doc.Date,
                FromStatus = held.Status,
                ToStatus = ChequeStatus.Endorsed,
                PartyId = doc.PartyId,
                Description = narration
            });
            held.Status = ChequeStatus.Endorsed;
            rule.ChequeId = held.Id;

            Guid heldCheques = await _vouchers
                .Account(Y.StringTable.aepc(), ct);
            // Endorsing credits the same account a received cheque was debited to, so the cheque
            // leaves that balance.
            return new VoucherLineInput(
                heldCheques, 0, line.Amount,
                Description: Y.StringTable.afpf() + held.Number);
        }

        // A new instrument needs its details and a non-blank number before anything is staged.
        ChequeDto detail = line.Cheque
            ?? throw new DomainException(Y.StringTable.afpg(), Y.StringTable.GetString485());
        if (string.IsNullOrWhiteSpace(detail.Number))
        {
            throw new DomainException(Y.StringTable.afph(), Y.StringTable.GetString485());
        }

        Guid partyId = doc.PartyId
            ?? throw new DomainException(Y.StringTable.afpi(), Y.StringTable.GetString485());

        // The initial status (InHand for received, Issued for issued) is exactly what Delete
        // accepts for outright removal. Digits in the number are converted to Latin form before
        // storing.
        var cheque = new Cheque
        {
            Instrument = detail.Instrument,
            Direction = isReceipt ? ChequeDirection.Received : ChequeDirection.Issued,
            Status = isReceipt ? ChequeStatus.InHand : ChequeStatus.Issued,
            Number = PersianText.LatinDigits(detail.Number),
            BankName = detail.BankName,
            Branch = detail.Branch,
            DrawerName = detail.DrawerName,
            Amount = line.Amount,
            IssueDate = detail.IssueDate ?? doc.Date,
            DueDate = detail.DueDate,
            PartyId = doc.PartyId!.Value,
            CashAccountId = isReceipt ? null : line.CashAccountId,
            Description = narration,
            SayadId = ChequeRules.Sayad(detail.SayadId)
        };
        _db.Cheques.Add(cheque);

        // The opening event has equal from and to statuses, marking creation rather than a
        // transition.
        _db.ChequeEvents.Add(new ChequeEvent
        {
            ChequeId = cheque.Id,
            Date = doc.Date,
            FromStatus = cheque.Status,
            ToStatus = cheque.Status,
            PartyId = doc.PartyId,
            Description = Y.StringTable.afpj()
        });
        rule.ChequeId = cheque.Id;

        string instrumentLabel = detail.Instrument == InstrumentType.Cheque
            ? Y.StringTable.afpl()
            : Y.StringTable.afpk();
        // A received instrument is debited to the receivable account and an issued one credited to
        // the payable account, each labelled by instrument type and number.
        if (isReceipt)
        {
            Guid receivable = await _vouchers.Account(Y.StringTable.aepc(), ct);
            return new VoucherLineInput(receivable, line.Amount, 0,
                Description: Y.StringTable.afpm() + instrumentLabel + Y.StringTable.acdc() + cheque.Number);
        }

        Guid payable = await _vouchers
            .Account(Y.StringTable.aeqn(), ct);
        return new VoucherLineInput(payable, 0, line.Amount,
            Description: Y.StringTable.afpn() + instrumentLabel + Y.StringTable.acdc() + cheque.Number);
    }

    /// <summary>
    /// Both a missing id and an unknown id throw, so transfer and cash lines cannot post without a
    /// resolved cash account.
    /// </summary>
    private async Task<CashAccount> CashAccountFor(Guid? id, CancellationToken ct)
    {
        if (id is null)
        {
            throw new DomainException(Y.StringTable.afoz(), Y.StringTable.GetString485());
        }

        return await _db.CashAccounts
            .AsNoTracking()
            .FirstOrDefaultAsync(candidate => candidate.Id == id, ct)
            ?? throw new NotFoundException(Y.StringTable.afpa());
    }

    /// <summary>Deletes a document with its voucher, lines and settlements; cheques it created are removed
    /// and a cheque it endorsed goes back to its previous status.</summary>
    public async Task Delete(Guid id, CancellationToken ct)
    {
        TreasuryDoc doc = await _db.TreasuryDocs
            .FirstOrDefaultAsync(candidate => candidate.Id == id, ct)
            ?? throw new NotFoundException(Y.StringTable.aefz());

        // The voucher is removed first; all removals are committed together by the final save.
        await _vouchers.Remove(doc.VoucherId, ct);

        var lines = await _db.TreasuryLines
            .Where(candidate => candidate.DocId == id)
            .ToListAsync(ct);

        // Only lines that touched a cheque need undoing. Each such cheque is either restored,
        // removed, or blocks the whole deletion.
        foreach (TreasuryLine line in lines.Where(candidate => candidate.ChequeId.HasValue))
        {
            Cheque cheque = await _db.Cheques.FirstAsync(candidate => candidate.Id == line.ChequeId, ct);
            // On a document that pays out, an endorsed cheque existed before it, so it is restored
            // rather than deleted. One that a receipt created and a later document endorsed blocks
            // the deletion below.
            if (cheque.Status == ChequeStatus.Endorsed
                && doc.Kind is not (TreasuryKind.Receipt or TreasuryKind.Income or TreasuryKind.CapitalIn))
            {
                // The latest endorsement is undone and the cheque returns to the status it came from
                ChequeEvent? endorsement = await _db.ChequeEvents
                    .Where(candidate => candidate.ChequeId == cheque.Id && candidate.ToStatus == ChequeStatus.Endorsed)
                    .OrderByDescending(candidate => candidate.CreatedAt)
                    .FirstOrDefaultAsync(ct);
                // When no endorsement event is found, the cheque falls back to InHand.
                cheque.Status = endorsement?.FromStatus ?? ChequeStatus.InHand;
                if (endorsement is not null)
                {
                    _db.ChequeEvents.Remove(endorsement);
                }

                continue;
            }

            // A cheque still in the status it was created with has had no later movement, so it
            // and its whole event history can go.
            if (cheque.Status is ChequeStatus.InHand or ChequeStatus.Issued)
            {
                // A cheque that never moved after this document is removed with all its events
                var events = await _db.ChequeEvents
                    .Where(candidate => candidate.ChequeId == cheque.Id)
                    .ToListAsync(ct);
                _db.ChequeEvents.RemoveRange(events);
                _db.Cheques.Remove(cheque);

                continue;
            }

            // Any other status means the cheque moved on after this document, for example a
            // received cheque a later document endorsed. The throw aborts before saving, so
            // nothing is deleted.
            throw new DomainException(Y.StringTable.afpy() + cheque.Number + Y.StringTable.afpz(), Y.StringTable.GetString485());
        }

        // Lines and settlements go after the cheque loop, so a blocked cheque leaves them
        // untouched.
        _db.TreasuryLines.RemoveRange(lines);

        var settlements = await _db.InvoiceSettlements
            .Where(candidate => candidate.DocId == id)
            .ToListAsync(ct);
        _db.InvoiceSettlements.RemoveRange(settlements);

        _db.TreasuryDocs.Remove(doc);
        await _db.SaveChangesAsync(ct);
    }
}
