using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>A delivery route with its ordered stop list.</summary>
public sealed record RouteView(
    Guid Id, string Name, Guid VisitorId, string Visitor,
    string Days, IReadOnlyList<StopView> Stops);

/// <summary>An order board row for the dispatch board.</summary>
public sealed record DispatchRow(
    Guid Id, string Number, string Store, string Route, string Visitor,
    decimal Cartons, long Total, DispatchState State);

/// <summary>One item line on a vehicle loading sheet.</summary>
public sealed record LoadLine(string Item, decimal Quantity, decimal Cartons);

/// <summary>The grouped, by-item vehicle loading sheet for one trip.</summary>
public sealed record LoadSheetView(
    string Number, DateOnly Date, string Vehicle, int Capacity, decimal Cartons,
    IReadOnlyList<DispatchRow> Orders, IReadOnlyList<LoadLine> Items);
