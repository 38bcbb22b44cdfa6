// Stand-in for an SMS provider reached through SmsGateway's generic HTTP provider (SmsSettings.HttpUrl
// and HttpBody). It serves POST /send with a JSON body {"to": ..., "text": ...} or GET /send?to=...&text=...,
// records each message and answers {"status":"sent","id":n}; a message without a recipient or text is
// refused with 400, any other route with 404.
using System.Text.Json;
using Microsoft.AspNetCore.Http;

namespace Soldalin.Stubs;

public sealed class SmsStub : Loopback
{
    public sealed record Message(int Id, string To, string Text, DateTime AtUtc);

    private readonly List<Message> messages = [];

    public IReadOnlyList<Message> Messages { get { lock (Gate) return [.. messages]; } }

    protected override async Task Serve(HttpContext c)
    {
        if (c.Request.Path != "/send") { await Answer(c, StatusCodes.Status404NotFound, new { error = "unknown route" }); return; }
        string? to = c.Request.Query["to"], text = c.Request.Query["text"];
        if (HttpMethods.IsPost(c.Request.Method))
        {
            try
            {
                using var body = JsonDocument.Parse(await Text(c));
                to = body.RootElement.TryGetProperty("to", out var t) ? t.GetString() : to;
                text = body.RootElement.TryGetProperty("text", out var x) ? x.GetString() : text;
            }
            catch (JsonException) { await Answer(c, StatusCodes.Status400BadRequest, new { error = "body is not JSON" }); return; }
        }
        if (string.IsNullOrWhiteSpace(to) || string.IsNullOrEmpty(text))
        {
            await Answer(c, StatusCodes.Status400BadRequest, new { error = "a message needs to and text" });
            return;
        }
        Message sent;
        lock (Gate) messages.Add(sent = new(messages.Count + 1, to.Trim(), text, DateTime.UtcNow));
        await Answer(c, StatusCodes.Status200OK, new { status = "sent", id = sent.Id });
    }
}
