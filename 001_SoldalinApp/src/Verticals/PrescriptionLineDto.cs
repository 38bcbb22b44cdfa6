/*
 * Carries one prescription line; Dose and BatchNumber default to empty strings.
 */
namespace Soldalin.App.Verticals;
public sealed record PrescriptionLineDto(
    Guid ItemId, decimal Quantity, long UnitPrice, bool Covered, string Dose = "", string BatchNumber = "");
