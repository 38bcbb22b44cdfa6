/*
 * Finds or creates item categories and moves the seeded received and issued cheques through their
 * statuses by sending list and status-change requests. Received cheques take two steps: deposit on
 * the due day, then clear or bounce on a later call. Issued cheques take one step, to cleared. The
 * receivedCheques and issuedCheques lists persist between calls and shrink as cheques finish.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
  /// <summary>
  /// Finds the item category with the given name, or creates it. Returns its id.
  /// </summary>
  public async Task<Guid> EnsureCategoryAsync(string categoryName)
  {
    await using var db = await databaseFactory.CreateDbContextAsync(cancellation);
    var existing = await db.ItemCategories.AsNoTracking()
      .Where(c => c.Name == categoryName).Select(c => (Guid?)c.Id).FirstOrDefaultAsync(cancellation);
    // The lookup uses its own short-lived, non-tracking context. If no category has exactly this
    // name, SaveEntity creates one and its returned id is used.
    return existing is Guid id ? id : await SaveEntity(
      StringTable.CategoryEntity(),
      new Dictionary<string, string> { [StringTable.NameKey()] = categoryName });
  }

  /// <summary>
  /// Moves the seeded cheques that fall on the given day to their next status.
  /// </summary>
  private async Task SettleDueChequesAsync(DateOnly today)
  {
    var filter = new DueDateFilter { DueDate = today };
    foreach (var cheque in receivedCheques.Where(filter.TestDueNear).ToList())
    {
      // A cheque due today should still be in hand. Any other cheque the filter passes should
      // already be deposited.
      var status = cheque.Due == today ? ChequeStatus.InHand : ChequeStatus.Deposited;
      var page = await ExecuteRequest(new ListCheques(ChequeDirection.Received, status, null, null, cheque.Number, null, 1, 200));
      var row = page.Items.FirstOrDefault();
      // With no matching row, the cheque stays in the list for a later call.
      if (row is null) continue;
      if (cheque.Due == today)
      {
        await ExecuteRequest(new ChangeChequeStatus(row.Id, ChequeStatus.Deposited, today, bankAccountId, null, StringTable.ChequeDepositNote()));
      }
      else
      {
        await ExecuteRequest(new ChangeChequeStatus(row.Id,
          cheque.Bounces ? ChequeStatus.Bounced : ChequeStatus.Cleared, today, bankAccountId, null,
          cheque.Bounces ? StringTable.ChequeBounceNote() : StringTable.GetString361()));
        // Only the final step removes a cheque. The loop runs over a ToList copy, so removing from
        // the source does not disturb it.
        receivedCheques.Remove(cheque);
      }
    }

    foreach (var (number, due) in issuedCheques.Where(filter.TestDueTupleMatch).ToList())
    {
      var page = await ExecuteRequest(new ListCheques(ChequeDirection.Issued, ChequeStatus.Issued, null, null, number, null, 1, 200));
      var row = page.Items.FirstOrDefault();
      if (row is not null)
      {
        await ExecuteRequest(new ChangeChequeStatus(row.Id, ChequeStatus.IssuedCleared, today, bankAccountId, null, StringTable.GetString361()));
      }
      // The cheque is removed even when no Issued row matched, so each issued cheque is tried
      // once.
      issuedCheques.Remove((number, due));
    }
  }
}
