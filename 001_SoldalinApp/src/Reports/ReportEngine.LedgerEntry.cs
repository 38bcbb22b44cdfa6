/*
 * Gives the ledger entry record a UserId alias over LinkedId and a ten-value deconstruction, so an
 * entry can be unpacked into positional variables.
 */
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private sealed partial record LedgerEntry
    {
        /// <summary>
        /// Reads and writes LinkedId itself, so both names share one value.
        /// </summary>
        public Guid? UserId
        {
            get => LinkedId;
            init => LinkedId = value;
        }

        /// <summary>
        /// Callers bind these outputs by position, so reordering them would silently swap
        /// same-typed values such as partyId and itemId, or net and cost.
        /// </summary>
        public void Deconstruct(out Guid invoiceId, out string number, out DateOnly date, out InvoiceKind kind, out Guid partyId,
            out Guid itemId, out decimal quantity, out long net, out long cost, out Guid? userId)
        {
            invoiceId = InvoiceId;
            number = Number;
            date = Date;
            kind = Kind;
            partyId = PartyId;
            itemId = ItemId;
            quantity = Quantity;
            net = Net;
            cost = Cost;
            userId = UserId;
        }
    }
}
