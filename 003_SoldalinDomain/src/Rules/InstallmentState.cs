/*
 * Lists the states an installment can be in, from upcoming to paid.
 */
namespace Soldalin.Domain.Rules;

public enum InstallmentState
{
    Upcoming,
    DueToday,
    Overdue,
    PartiallyPaid,
    Paid,
}
