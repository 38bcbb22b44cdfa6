using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain.Contracts;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using Xunit;

namespace Soldalin.Tests.Outside;

/// <summary>Job 52: error reports against the cloud stand-in.</summary>
public class ErrorReportTests
{
    [Fact]
    public async Task Error_reports_are_held_back_until_the_device_is_activated_and_reports_are_allowed()
    {
        await using var cloud = await Loopback.Start<CloudStub>();
        var (host, _) = await TestHost.Started();
        await using var _h = host;
        ReportedError[] errors = [new(DateTime.UtcNow, "1.0.0", "System.NullReferenceException at InvoiceScreen.Save")];

        // Anonymous: sent before anyone signs in. An empty batch and a never-activated device send nothing.
        Assert.Equal(0, await host.Dispatcher.Execute(new SendErrorReports([])));
        Assert.Equal(0, await host.Dispatcher.Execute(new SendErrorReports(errors)));
        await host.Activated(cloud.Url, cloud.IssueDevice("desk"));
        await host.Save(new CloudSettings { SendErrorReports = false });
        Assert.Equal(0, await host.Dispatcher.Execute(new SendErrorReports(errors)));
        Assert.Empty(cloud.Errors);
        // With reports allowed they go through HttpCloudApi.ReportErrors, which stops at its hidden
        // auth scheme and route (notes/limits.md).
    }
}
