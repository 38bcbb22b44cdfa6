// Stand-in for the product's cloud account as ICloudApi / HttpCloudApi use it, minus the licence side
// (LicenceStub plays that): sync push and pull, cloud backups, error reports, and the online store,
// whose orders reach the desktop as StoreOrder changes in the sync feed. One stand-in is one tenant.
// A device gets in with a token this stand-in issued (IssueDevice); of the Authorization header only
// the token after the scheme is read.
//
// The product's routes are hidden strings (HttpCloudApi: StringTable.GetString4733..4742, 4808, 4810,
// 4811), so each ICloudApi member is served at a route of the stand-in's own:
//   POST /sync/push                   SyncPushRequest → SyncPushResponse (a ChangeId is taken once)
//   GET  /sync/pull?after=&take=&own= → SyncPullResponse (changes after the cursor; own=1 keeps the
//                                       caller's own changes, as a bootstrap pull asks)
//   POST /errors                      ErrorReportRequest → ErrorReportResponse
//   GET  /backups                     → CloudBackupInfo[], newest first
//   POST /backups?label=&device=      the backup file as the raw body → CloudBackupInfo
//   GET  /backups/{id}                → the file's bytes
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.Stubs;

public sealed class CloudStub : Loopback
{
    private sealed record Device(Guid Id, string Name);

    private readonly Dictionary<string, Device> devices = [];
    private readonly List<PulledChange> feed = [];          // Seq = place in the feed + 1
    private readonly HashSet<Guid> changeIds = [];
    private readonly List<(CloudBackupInfo Info, byte[] File)> backups = [];
    private readonly List<ReportedError> errors = [];

    public IReadOnlyList<PulledChange> Feed { get { lock (Gate) return [.. feed]; } }
    public IReadOnlyList<ReportedError> Errors { get { lock (Gate) return [.. errors]; } }
    public IReadOnlyList<CloudBackupInfo> Backups { get { lock (Gate) return [.. backups.Select(b => b.Info)]; } }

    /// <summary>Registers a device of this tenant and returns the token it signs in with.</summary>
    public string IssueDevice(string name)
    {
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        lock (Gate) devices[token] = new(Guid.NewGuid(), name);
        return token;
    }

    /// <summary>The storefront's side: an order placed on the website joins the feed, from no device.</summary>
    public long TakeOrder(StoreOrder order)
    {
        lock (Gate) return Append(null, nameof(StoreOrder), order.Id, false, JsonSerializer.Serialize(order, Json));
    }

    private long Append(Guid? origin, string type, Guid id, bool deleted, string json)
    {
        var change = new PulledChange(feed.Count + 1, origin, type, id, deleted, json);
        feed.Add(change);
        return change.Seq;
    }

    protected override async Task Serve(HttpContext c)
    {
        var auth = c.Request.Headers.Authorization.ToString();
        Device? device;
        lock (Gate) devices.TryGetValue(auth[(auth.IndexOf(' ') + 1)..], out device);
        if (device is null)
        {
            await Answer(c, StatusCodes.Status401Unauthorized, new ApiError(CloudErrors.DeviceRevoked, "This device is not known to the cloud."));
            return;
        }
        var path = c.Request.Path.Value ?? "";
        var q = c.Request.Query;
        var post = HttpMethods.IsPost(c.Request.Method);
        var now = DateTime.UtcNow;
        if (post && path == "/sync/push")
        {
            var push = await c.Request.ReadFromJsonAsync<SyncPushRequest>(Json);
            int accepted = 0, duplicates = 0;
            lock (Gate)
                foreach (var ch in push?.Changes ?? [])
                    if (changeIds.Add(ch.ChangeId)) { Append(device.Id, ch.EntityType, ch.EntityId, ch.Deleted, ch.Json); accepted++; }
                    else duplicates++;
            await Answer(c, StatusCodes.Status200OK, new SyncPushResponse(accepted, duplicates, now));
        }
        else if (!post && path == "/sync/pull")
        {
            if (!long.TryParse(q["after"], out var after) || after < 0 || !int.TryParse(q["take"], out var take) || take < 1)
            {
                await Answer(c, StatusCodes.Status400BadRequest, new ApiError(CloudErrors.Validation, "after and take are required."));
                return;
            }
            var own = q["own"] == "1";
            var page = new List<PulledChange>();
            long last = after;
            bool more;
            lock (Gate)
            {
                // The cursor moves past the caller's own changes too, so they are not offered again.
                foreach (var ch in feed.Skip((int)Math.Min(after, feed.Count)))
                {
                    if (page.Count == take) break;
                    last = ch.Seq;
                    if (own || ch.OriginDeviceId != device.Id) page.Add(ch);
                }
                more = feed.Count > last;
            }
            await Answer(c, StatusCodes.Status200OK, new SyncPullResponse(page, last, more, now));
        }
        else if (post && path == "/errors")
        {
            var report = await c.Request.ReadFromJsonAsync<ErrorReportRequest>(Json);
            var stored = report?.Errors.Count(e => !string.IsNullOrWhiteSpace(e.Text)) ?? 0;
            lock (Gate) errors.AddRange(report?.Errors.Where(e => !string.IsNullOrWhiteSpace(e.Text)) ?? []);
            await Answer(c, StatusCodes.Status200OK, new ErrorReportResponse(stored));
        }
        else if (path == "/backups" && post)
        {
            using var file = new MemoryStream();
            await c.Request.Body.CopyToAsync(file);
            if (file.Length == 0) { await Answer(c, StatusCodes.Status400BadRequest, new ApiError(CloudErrors.Validation, "The backup is empty.")); return; }
            string label = $"{q["label"]}", from = $"{q["device"]}";
            var info = new CloudBackupInfo(Guid.NewGuid(), now, file.Length, label, from.Length > 0 ? from : device.Name);
            lock (Gate) backups.Add((info, file.ToArray()));
            await Answer(c, StatusCodes.Status200OK, info);
        }
        else if (path == "/backups")
        {
            CloudBackupInfo[] list;
            lock (Gate) list = [.. backups.Select(b => b.Info).OrderByDescending(b => b.CreatedAtUtc)];
            await Answer(c, StatusCodes.Status200OK, list);
        }
        else if (!post && path.StartsWith("/backups/") && Guid.TryParse(path["/backups/".Length..], out var id))
        {
            byte[]? bytes;
            lock (Gate) bytes = backups.FirstOrDefault(b => b.Info.Id == id).File;
            if (bytes is null) { await Answer(c, StatusCodes.Status404NotFound, new ApiError(CloudErrors.Validation, "No such backup.")); return; }
            c.Response.ContentType = "application/octet-stream";
            await c.Response.Body.WriteAsync(bytes);
        }
        else
            await Answer(c, StatusCodes.Status404NotFound, new ApiError(CloudErrors.Validation, "Unknown route " + path));
    }
}
