/*
 * Moves handover jobs from Waiting to Scheduled with a team and then to Done, with one Handle
 * method per request, all working over the shared AppDbContext. The read handlers turn jobs into
 * cards by joining each job to its invoice and party, then adding the team's name and the latest
 * warranty end date for the job's line. The board pairs unscheduled jobs with the jobs due on one
 * day. Scheduling checks the day, the slot, the team's fitness and slot clashes before it saves,
 * and clears the notified stamp when the day or slot changes. The notify sweep texts scheduled
 * jobs that have no stamp yet, stamps each job it sends to, and saves once at the end.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>Lines up the handover jobs an invoice sets off with a team. The board plans a day; on the chosen day a
/// sweep texts the customer's mobile from the job; and when the team reports back, Done is stamped.</summary>
public sealed class HandoverHandlers :
    IHandler<GetHandoverBoard, HandoverBoard>, IHandler<GetHandover, HandoverCard>,
    IHandler<ScheduleHandover, Done>, IHandler<UnscheduleHandover, Done>, IHandler<FinishHandover, Done>,
    IHandler<NotifyHandovers, ReminderRun>
{
    AppDbContext db; SettingsStore settings; SmsGateway sms; SmsQuota quota; IClock clock;
    public HandoverHandlers(AppDbContext db, SettingsStore settings, SmsGateway sms, SmsQuota quota, IClock clock)
        { this.db = db; this.settings = settings; this.sms = sms; this.quota = quota; this.clock = clock; }

    /// <summary>
    /// Teams are active parties with the Technician or Courier role, sorted by name. DeliveryOnly
    /// is true when Technician is absent, so a Courier-only party is delivery-only, while a party
    /// with both Technician and Courier is not.
    /// </summary>
    static async Task<List<HandoverTeam>> TeamsAsync(AppDbContext db, CancellationToken ct) =>
        (await db.Parties.AsNoTracking()
            .Where(p => p.IsActive && (p.Roles & (PartyRole.Technician | PartyRole.Courier)) != 0)
            .OrderBy(p => p.Name)
            .ToListAsync(ct))
            .Select(p => new HandoverTeam(p.Id, p.Name, (p.Roles & PartyRole.Technician) == 0))
            .ToList();

    /// <summary>The card a job becomes: its party's name and its invoice's number and date. People are named, not
    /// handed a Guid — a column of opaque ids is not a board anyone can run.</summary>
    static async Task<List<HandoverCard>> ToCardsAsync(AppDbContext db, IQueryable<HandoverJob> jobs, CancellationToken ct)
    {
        // These inner joins drop any job whose invoice or party row is missing, so such a job
        // yields no card.
        var rows = await jobs
            .Join(db.Invoices.AsNoTracking(), j => j.InvoiceId, i => i.Id, (j, i) => new { j, i })
            .Join(db.Parties.AsNoTracking(), x => x.j.PartyId, p => p.Id, (x, p) => new { x.j, x.i.Number, x.i.Date, Name = p.Name })
            .ToListAsync(ct);

        // Team names come from a second lookup because TeamId is optional and the joins above
        // can't carry a missing team.
        var teamIds = rows.Where(r => r.j.TeamId is not null).Select(r => r.j.TeamId!.Value).Distinct().ToList();
        var teams = await db.Parties.AsNoTracking()
            .Where(p => teamIds.Contains(p.Id)).ToDictionaryAsync(p => p.Id, p => p.Name, ct);

        var lineIds = rows.Where(r => r.j.InvoiceLineId is not null).Select(r => r.j.InvoiceLineId).ToList();
        var covered = await db.Warranties.AsNoTracking()
            .Where(w => lineIds.Contains(w.InvoiceLineId))
            .Select(w => new { w.InvoiceLineId, w.EndDate })
            .ToListAsync(ct);
        // A line with several warranties shows the latest end date. For example, end dates of 1
        // March and 1 June give 1 June on the card.
        var coveredByLine = covered.GroupBy(w => w.InvoiceLineId!.Value).ToDictionary(w => w.Key, w => w.Max(x => x.EndDate));

        return rows
            .Select(r => new HandoverCard(
                r.j.Id, r.j.ItemName, r.j.Quantity, r.j.Kind, r.Name, r.j.Mobile, r.j.Address, r.Number, r.Date,
                r.j.TeamId, r.j.TeamId is null ? null : teams.GetValueOrDefault(r.j.TeamId.Value),
                r.j.Date, r.j.Slot, r.j.Status, r.j.NotifiedAt is not null, r.j.Serials, r.j.Notes,
                r.j.InvoiceLineId is { } line && coveredByLine.ContainsKey(line) ? coveredByLine[line] : null))
            .ToList();
    }

    public async Task<HandoverBoard> Handle(GetHandoverBoard r, CancellationToken ct)
    {
        // Open means Waiting, whatever its date. Due covers both Scheduled and Done on the chosen
        // day, so finished jobs stay visible on that day's board.
        var open = await ToCardsAsync(db, db.HandoverJobs.AsNoTracking().Where(j => j.Status == HandoverStatus.Waiting), ct);
        var due = await ToCardsAsync(db, db.HandoverJobs.AsNoTracking()
            .Where(j => j.Date == r.Day && (j.Status == HandoverStatus.Scheduled || j.Status == HandoverStatus.Done)), ct);
        // Only the open list is re-sorted here, by invoice date and then invoice number; the due
        // list keeps the order the query returned.
        return new HandoverBoard(r.Day, Handovers.Slots, await TeamsAsync(db, ct),
            open.OrderBy(c => c.InvoiceDate).ThenBy(c => c.InvoiceNumber).ToList(),
            due);
    }

    public async Task<HandoverCard> Handle(GetHandover r, CancellationToken ct)
    {
        var hit = await ToCardsAsync(db, db.HandoverJobs.AsNoTracking().Where(j => j.Id == r.Id), ct);
        // An id that matches no job, or whose job lost its invoice or party row in the joins,
        // gives NotFound.
        return hit.FirstOrDefault() ?? throw new NotFoundException("Handover not found");
    }

    public async Task<Done> Handle(ScheduleHandover r, CancellationToken ct)
    {
        var j = await db.HandoverJobs.FirstOrDefaultAsync(x => x.Id == r.Id, ct) ?? throw new NotFoundException("Handover not found");
        if (j.Status is HandoverStatus.Done or HandoverStatus.Cancelled)
            throw new DomainException(DomainErrors.HandoverClosed, "A finished handover can't be rescheduled");
        // A day equal to clock.Today passes this check; only earlier days are rejected.
        if (r.Day < clock.Today) throw new DomainException(DomainErrors.HandoverDayPassed, "Pick a day that hasn't passed");
        // Slot is an index into Handovers.Slots. With three slots, for example, only 0, 1 and 2
        // pass.
        if (r.Slot < 0 || r.Slot >= Handovers.Slots.Length) throw new DomainException(DomainErrors.HandoverSlotInvalid, "Pick a valid slot");

        // The team must be one that TeamsAsync returns, so an inactive party or one without either
        // role counts as unknown.
        var team = (await TeamsAsync(db, ct)).FirstOrDefault(t => t.Id == r.TeamId)
            ?? throw new DomainException(DomainErrors.HandoverTeamUnknown, "Unknown team");
        if (team.DeliveryOnly && j.Kind != HandoverKind.Delivery)
            throw new DomainException(DomainErrors.HandoverTeamUnfit, "A delivery-only team can only deliver, not install");

        // One team at a time per slot. The same party may hold several jobs on one day.
        if (await db.HandoverJobs.AnyAsync(x => x.Id != j.Id && x.TeamId == r.TeamId && x.Date == r.Day && x.Slot == r.Slot && x.Status != HandoverStatus.Cancelled, ct))
            throw new DomainException(DomainErrors.HandoverSlotTaken, "That team is already out that slot");

        // Moving the job to another day or another slot puts it back in the SMS queue; keeping the day and slot
        // (a team swap) sends no second text.
        var moved = j.Date != r.Day || j.Slot != r.Slot;

        j.TeamId = r.TeamId;
        j.Date = r.Day;
        j.Slot = r.Slot;
        j.Status = HandoverStatus.Scheduled;
        if (moved) j.NotifiedAt = null;
        await db.SaveChangesAsync(ct);
        return default;
    }

    public async Task<Done> Handle(UnscheduleHandover r, CancellationToken ct)
    {
        var j = await db.HandoverJobs.FirstOrDefaultAsync(x => x.Id == r.Id, ct) ?? throw new NotFoundException("Handover not found");
        if (j.Status == HandoverStatus.Done)
            throw new DomainException(DomainErrors.HandoverClosed, "A finished handover can't be moved back");
        // Slot goes back to 0 along with a null Date, and the cleared stamp means any later
        // scheduling will text again.
        j.TeamId = null; j.Date = null; j.Slot = 0; j.Status = HandoverStatus.Waiting; j.NotifiedAt = null;
        await db.SaveChangesAsync(ct);
        return default;
    }

    public async Task<Done> Handle(FinishHandover r, CancellationToken ct)
    {
        var j = await db.HandoverJobs.FirstOrDefaultAsync(x => x.Id == r.Id, ct) ?? throw new NotFoundException("Handover not found");
        // Only Scheduled jobs can finish, so a Waiting, Cancelled or already Done job is refused.
        if (j.Status != HandoverStatus.Scheduled)
            throw new DomainException(DomainErrors.HandoverNotScheduled, "A job has to be out with a team before it can finish");
        j.Status = HandoverStatus.Done; j.DoneOn = clock.Today; j.Notes = PersianText.Normalize(r.Notes);
        await db.SaveChangesAsync(ct);
        return default;
    }

    /// <summary>Texts the customers whose job is out with a team on the given day, once each, as far as the
    /// remaining SMS quota allows.</summary>
    public async Task<ReminderRun> Handle(NotifyHandovers r, CancellationToken ct)
    {
        var cfg = await settings.Get<SmsSettings>(ct);
        var profile = await settings.Get<CompanyProfile>(ct);
        // The jobs are tracked here, unlike in the read handlers, so the NotifiedAt stamps set in
        // the loop are written by the single save at the end.
        var jobs = await db.HandoverJobs
            .Where(j => j.Date == r.Day && j.Status == HandoverStatus.Scheduled && j.NotifiedAt == null)
            .ToListAsync(ct);

        var partyIds = jobs.Select(j => j.PartyId).Distinct().ToList();
        var parties = await db.Parties.AsNoTracking()
            .Where(p => partyIds.Contains(p.Id))
            .ToDictionaryAsync(p => p.Id, p => p.Name, ct);

        int sent = 0, noMobile = 0, spared = 0;
        // A null remaining count means no limit. In that case the check below never spares a job
        // and the count is never decremented.
        var left = await quota.Remaining(ct);
        // The same day text is used for every job in this run, chosen by comparing the requested
        // day with today and tomorrow.
        var day = r.Day == clock.Today ? "امروز"
            : r.Day == clock.Today.AddDays(1) ? "فردا"
            : PersianText.Digits(Jalali.Format(r.Day));
        foreach (var j in jobs)
        {
            var mobile = IranValidators.NormalizeMobile(j.Mobile);
            if (mobile is null) { noMobile++; continue; }
            // Jobs with no usable mobile are counted before the quota check, so they never use up
            // quota.
            if (left is <= 0) { spared++; continue; }

            var text = SmsGateway.Render(cfg.TemplateHandover, new Dictionary<string, string>
            {
                ["PartyName"] = parties.GetValueOrDefault(j.PartyId, "مشتری"),
                ["Item"] = j.ItemName,
                ["Day"] = day,
                ["Slot"] = Handovers.Slots[j.Slot],
                ["Verb"] = Handovers.Verb(j.Kind),
                ["Shop"] = profile.Name,
            });
            try { await sms.Send(cfg, mobile, text, ct); }
            catch (HttpRequestException) { noMobile++; continue; }
            quota.Record(mobile, SmsReasons.Handover);
            j.NotifiedAt = clock.UtcNow;
            // For example, with 2 left and 4 jobs that all have mobiles, 2 are sent and 2 are
            // spared.
            sent++; if (left is not null) left--;
        }
        // Staff hear once when the quota is what left texts unsent.
        if (spared > 0) await quota.WarnFull(ct);
        // Saving after the loop writes every stamp set in this run in one call.
        await db.SaveChangesAsync(ct);
        return new(sent, noMobile, spared);
    }
}
