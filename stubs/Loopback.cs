// Stand-in plumbing: one Kestrel server on 127.0.0.1 at a port the system picks, handing every
// request to the stand-in's Serve. Nothing here listens beyond loopback.
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Soldalin.Stubs;

public abstract class Loopback : IAsyncDisposable
{
    private WebApplication? app;
    protected readonly object Gate = new();
    protected static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    /// <summary>The address the stand-in answers at, e.g. http://127.0.0.1:41234 (no trailing slash).</summary>
    public string Url { get; private set; } = "";

    public static async Task<T> Start<T>() where T : Loopback, new()
    {
        var stub = new T();
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        stub.app = builder.Build();
        stub.app.Run(stub.Serve);
        await stub.app.StartAsync();
        stub.Url = stub.app.Urls.First().TrimEnd('/');
        return stub;
    }

    protected abstract Task Serve(HttpContext c);

    protected static Task Answer(HttpContext c, int status, object body)
    {
        c.Response.StatusCode = status;
        return c.Response.WriteAsJsonAsync(body, body.GetType(), Json);
    }

    protected static async Task<string> Text(HttpContext c)
    {
        using var reader = new StreamReader(c.Request.Body);
        return await reader.ReadToEndAsync();
    }

    public async ValueTask DisposeAsync()
    {
        if (app is not null) await app.DisposeAsync();
    }
}
