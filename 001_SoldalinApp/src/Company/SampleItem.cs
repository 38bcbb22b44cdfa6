namespace Soldalin.App.Company;

/// <summary>
/// One onboarding sample item: a name with its category and default
/// price, whether it is a <see cref="Service"/>, its <see cref="Unit"/>,
/// the <see cref="ScaleCode"/> a scale assigns it, and whether it is
/// a quick item.
/// </summary>
public sealed record SampleItem(string Name, string Category, long Price,
    bool Service = false, string Unit = "", string ScaleCode = "", bool Quick = false);
