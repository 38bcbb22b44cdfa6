/*
 * Defines a serial-scan query over one warehouse and the result it returns: a verdict, the serial,
 * optional item details and a message.
 */
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Inventory;

public sealed record SerialScanResult(
    ScanVerdict Verdict,
    string Serial,
    Guid? ItemId,
    string? ItemName,
    string Message,
    string Where = "");

/// <summary>
/// Callers may omit ItemId, which then defaults to null.
/// </summary>
[Permission("inventory.read")]
public sealed record ScanSerial(
    SerialScanMode Mode,
    string Serial,
    Guid WarehouseId,
    Guid? ItemId = null) : IQuery<SerialScanResult>;
