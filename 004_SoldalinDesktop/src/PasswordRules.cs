namespace Soldalin.Desktop;

/// <summary>
/// How strong a typed password looks, for the password dialog's meter: 0 for nothing typed, then
/// one step each for six characters, eight characters, a digit, and letters mixed with something
/// other than letters and digits or in both cases — at most 4, the meter's segment count.
/// </summary>
public static class PasswordRules
{
    private static readonly string[] Names = ["خیلی ضعیف", "ضعیف", "متوسط", "خوب", "قوی"];

    public static int Strength(string password)
    {
        if (password.Length == 0) return 0;
        var steps = 0;
        if (password.Length >= 6) steps++;
        if (password.Length >= 8) steps++;
        if (password.Any(char.IsDigit)) steps++;
        if (password.Any(char.IsLetter)
            && (password.Any(c => !char.IsLetterOrDigit(c)) || (password.Any(char.IsUpper) && password.Any(char.IsLower))))
            steps++;
        return Math.Min(steps, 4);
    }

    /// <summary>The word for a strength from <see cref="Strength"/>.</summary>
    public static string Name(int strength) => Names[Math.Clamp(strength, 0, Names.Length - 1)];
}
