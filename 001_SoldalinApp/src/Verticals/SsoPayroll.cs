/*
 * Result of ExportSsoDisk: two byte payloads, a headcount, four totals and a list of warning
 * strings.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed record SsoDisk(byte[] Workshop, byte[] Workers, int People, long Insured,
    long WorkerShare, long EmployerShare, long Unemployment, IReadOnlyList<string> Warnings);

[Module("payroll"), Permission("payroll.manage"), Audited("دیسکت بیمه")]
public sealed record ExportSsoDisk(Guid PayrollRunId) : ICommand<SsoDisk>;
