/*
 * Sync queries limited to this computer: all but RunSync require the sync.manage permission, and
 * all but GetSyncStatus require the sync module.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

[Permission("sync.manage"), ThisComputerOnly]
public sealed record GetSyncStatus : IQuery<SyncStatusView>;

[Permission("sync.manage"), Module("sync"), ThisComputerOnly]
public sealed record EnableSync(bool Enabled) : IQuery<SyncStatusView>;

[Module("sync"), ThisComputerOnly]
public sealed record RunSync(bool Manual = false) : IQuery<SyncRunResult>;

[Permission("sync.manage"), Module("sync"), ThisComputerOnly]
public sealed record GetSyncActivity : IQuery<SyncActivity>;
