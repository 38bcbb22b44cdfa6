using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain;
using Xunit;

namespace Soldalin.Tests.App;

public class StartTests
{
    [Fact]
    public async Task A_company_file_opens_fresh_and_again()
    {
        await using var host = new TestHost(new OpenLicenseGate());
        await host.OpenCompany();
        await host.AddUser("admin", "secret1");
        await host.OpenCompany();
        var session = await host.Login("admin", "secret1");
        Assert.True(session.IsAdministrator);
    }
}
