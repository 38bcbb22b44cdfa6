namespace Soldalin.App.Company;

/// <summary>
/// رپر هدف‌مند برای نگهداری یک <see cref="HttpClient"/> مشترک در DI.
/// </summary>
public sealed class OutboundHttp
{
    /// <summary>
    /// One client per wrapper instance; any request over 100 seconds throws.
    /// </summary>
    public HttpClient Client { get; set; } = new HttpClient { Timeout = TimeSpan.FromSeconds(100) };
}
