namespace Soldalin.Desktop;

/// What a piece of text, a pill or a fill means — the first five are the standing of a value
/// (plain, quiet, fine, needs a look, wrong); the rest name the theme's surfaces and accents.
/// Each tone is also the key of its brush in Theme.xaml, so <see cref="Ui.B(Tone)"/> finds it
/// by name.
public enum Tone
{
    Normal,
    Muted,
    Good,
    Warn,
    Bad,
    Primary,
    Accent,
    AccentSoft,
    OnAccent,
    Icon,
    Ink,
    TextMuted,
    Link,
    Blue,
    BlueTint,
    Bg,
    Ground,
    Surface,
    Hairline,
    HairlineLite,
    Divider,
    Rule,
    LineStroke,
    BorderStrong,
    Alert,
    Danger,
    DangerSoft,
    Warning,
    WarningSoft,
    WarnTint,
    Success,
    SuccessSoft,
    Positive,
    Ghost,
    CampaignMark,
}
