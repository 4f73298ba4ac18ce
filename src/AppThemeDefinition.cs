namespace MailDeskHelper;

/// <summary>
/// One colour theme; AppTheme.Themes holds the fixed set.
/// </summary>
public sealed class AppThemeDefinition
{
    public string Id { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public bool IsDark { get; init; }
    public Color WindowBackColor { get; init; }
    public Color SidebarBackColor { get; init; }
    public Color SidebarButtonBackColor { get; init; }
    public Color SidebarSelectedBackColor { get; init; }
    public Color SidebarSelectedTextColor { get; init; }
    public Color CardBackColor { get; init; }
    public Color CardBorderColor { get; init; }
    public Color InputBackColor { get; init; }
    public Color InputBorderColor { get; init; }
    public Color TextColor { get; init; }
    public Color MutedTextColor { get; init; }
    public Color PrimaryColor { get; init; }
    public Color PrimaryHoverColor { get; init; }
    public Color PrimaryTextColor { get; init; }
    public Color SecondaryBackColor { get; init; }
    public Color SecondaryBorderColor { get; init; }
    public Color SecondaryTextColor { get; init; }
    public Color DangerColor { get; init; }
    public Color DangerHoverColor { get; init; }
}

public enum AppButtonStyle
{
    Primary,
    Secondary,
    Danger,
    Navigation,
    NavigationSelected
}

public enum AppButtonKind
{
    Primary,
    Secondary,
    Danger,
    Navigation,
    NavigationActive,
    Success,
    SuccessSoft,
    ErrorSoft,
    AccentSoft
}

public readonly record struct ButtonColors(Color BackColor, Color ForeColor, Color BorderColor);
