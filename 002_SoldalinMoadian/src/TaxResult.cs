using System.Collections.Generic;

namespace Soldalin.Moadian;

/// <summary>
/// The outcome of submitting an invoice to the collector, or of asking about
/// one already submitted.
/// </summary>
public sealed record SubmitResult(string Uid, string ReferenceNumber);

/// <summary>
/// Errors holds the messages returned with the query; Status is kept as the returned string.
/// </summary>
public sealed record InquiryResult(
    string Uid,
    string ReferenceNumber,
    string Status,
    IReadOnlyList<string> Errors);
