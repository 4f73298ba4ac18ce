/*
 * Holds a fixed list of color themes plus the id of the active one, and pushes fonts and colors
 * onto WinForms control trees. Current is looked up again from CurrentThemeId on every read, so
 * after SetCurrentTheme the caller has to run ApplyTheme, ApplyVisuals, StyleButton or
 * StyleDataGridView again for controls that already exist. Typography and palette each walk the
 * tree recursively. The typography pass rebuilds fonts in the preferred family and keeps bold
 * emphasis. The palette pass picks colors by control type and, for panels and labels, by name.
 * Owner-drawn ListView handlers read Current at paint time, so a repaint alone picks up a theme
 * change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace MailDeskHelper;

public static class AppTheme
{
    /// <summary>
    /// CreateFont uses this family only when it is installed, and otherwise uses
    /// FallbackFontFamily.
    /// </summary>
    public const string PreferredFontFamily = "Segoe UI Variable";
    public const string FallbackFontFamily = "Segoe UI";
    /// <summary>
    /// Must equal the Id of an entry in Themes, because GetTheme's fallback uses First, which
    /// throws InvalidOperationException when no entry matches.
    /// </summary>
    public const string DefaultThemeId = "light";

    public const int ButtonRadius = 10;
    public const int NavigationButtonRadius = 12;
    public const int CardRadius = 14;
    /// <summary>
    /// Font sizes are in points, because CreateFont builds every font with GraphicsUnit.Point.
    /// </summary>
    public const float FontSizeDefault = 9.5f;
    public const float FontSizeSmall = 8.5f;
    public const float FontSizeMedium = 10.5f;
    public const float FontSizeTitle = 16f;
    public const float FontSizeButton = 9.5f;

    /// <summary>
    /// Only SetCurrentTheme writes this. It stores the Id exactly as listed in Themes, not the
    /// caller's spelling.
    /// </summary>
    public static string CurrentThemeId { get; private set; } = DefaultThemeId;

    /// <summary>
    /// Resolved by a linear search of Themes on every access and not cached, so it follows
    /// CurrentThemeId at once.
    /// </summary>
    public static AppThemeDefinition Current => GetTheme(CurrentThemeId);

    /// <summary>
    /// GetTheme compares these ids case-insensitively and takes the first match, so if two entries
    /// shared an id the later one could never be selected.
    /// </summary>
    public static IReadOnlyList<AppThemeDefinition> Themes { get; } = new[]
    {
        new AppThemeDefinition
        {
            Id = "light",
            Name = "Světlý",
            IsDark = false,
            WindowBackColor = Color.FromArgb(247, 249, 252),
            SidebarBackColor = Color.FromArgb(255, 255, 255),
            SidebarButtonBackColor = Color.FromArgb(255, 255, 255),
            SidebarSelectedBackColor = Color.FromArgb(232, 241, 255),
            SidebarSelectedTextColor = Color.FromArgb(19, 105, 235),
            CardBackColor = Color.White,
            CardBorderColor = Color.FromArgb(223, 229, 239),
            InputBackColor = Color.White,
            InputBorderColor = Color.FromArgb(203, 213, 225),
            TextColor = Color.FromArgb(22, 33, 55),
            MutedTextColor = Color.FromArgb(91, 105, 129),
            PrimaryColor = Color.FromArgb(19, 105, 235),
            PrimaryHoverColor = Color.FromArgb(13, 86, 194),
            PrimaryTextColor = Color.White,
            SecondaryBackColor = Color.White,
            SecondaryBorderColor = Color.FromArgb(223, 229, 239),
            SecondaryTextColor = Color.FromArgb(22, 33, 55),
            DangerColor = Color.FromArgb(220, 38, 38),
            DangerHoverColor = Color.FromArgb(185, 28, 28)
        },
        new AppThemeDefinition
        {
            Id = "dark",
            Name = "Tmavý",
            IsDark = true,
            WindowBackColor = Color.FromArgb(18, 25, 39),
            SidebarBackColor = Color.FromArgb(10, 15, 25),
            SidebarButtonBackColor = Color.FromArgb(10, 15, 25),
            SidebarSelectedBackColor = Color.FromArgb(31, 48, 75),
            SidebarSelectedTextColor = Color.FromArgb(191, 219, 254),
            CardBackColor = Color.FromArgb(27, 39, 57),
            CardBorderColor = Color.FromArgb(57, 74, 99),
            InputBackColor = Color.FromArgb(14, 21, 34),
            InputBorderColor = Color.FromArgb(81, 97, 122),
            TextColor = Color.FromArgb(245, 248, 252),
            MutedTextColor = Color.FromArgb(194, 207, 225),
            PrimaryColor = Color.FromArgb(92, 166, 255),
            PrimaryHoverColor = Color.FromArgb(59, 130, 246),
            PrimaryTextColor = Color.FromArgb(5, 12, 22),
            SecondaryBackColor = Color.FromArgb(14, 21, 34),
            SecondaryBorderColor = Color.FromArgb(81, 97, 122),
            SecondaryTextColor = Color.FromArgb(245, 248, 252),
            DangerColor = Color.FromArgb(255, 121, 121),
            DangerHoverColor = Color.FromArgb(248, 85, 85)
        },
        new AppThemeDefinition
        {
            Id = "light-blue",
            Name = "Světlý modrý",
            IsDark = false,
            WindowBackColor = Color.FromArgb(245, 247, 251),
            SidebarBackColor = Color.FromArgb(238, 243, 250),
            SidebarButtonBackColor = Color.FromArgb(238, 243, 250),
            SidebarSelectedBackColor = Color.FromArgb(219, 234, 254),
            SidebarSelectedTextColor = Color.FromArgb(37, 99, 235),
            CardBackColor = Color.White,
            CardBorderColor = Color.FromArgb(218, 226, 238),
            InputBackColor = Color.White,
            InputBorderColor = Color.FromArgb(203, 213, 225),
            TextColor = Color.FromArgb(15, 23, 42),
            MutedTextColor = Color.FromArgb(100, 116, 139),
            PrimaryColor = Color.FromArgb(37, 99, 235),
            PrimaryHoverColor = Color.FromArgb(29, 78, 216),
            PrimaryTextColor = Color.White,
            SecondaryBackColor = Color.White,
            SecondaryBorderColor = Color.FromArgb(203, 213, 225),
            SecondaryTextColor = Color.FromArgb(30, 41, 59),
            DangerColor = Color.FromArgb(220, 38, 38),
            DangerHoverColor = Color.FromArgb(185, 28, 28)
        },
        new AppThemeDefinition
        {
            Id = "light-green",
            Name = "Světlý zelený",
            IsDark = false,
            WindowBackColor = Color.FromArgb(246, 248, 245),
            SidebarBackColor = Color.FromArgb(236, 243, 236),
            SidebarButtonBackColor = Color.FromArgb(236, 243, 236),
            SidebarSelectedBackColor = Color.FromArgb(220, 252, 231),
            SidebarSelectedTextColor = Color.FromArgb(22, 101, 52),
            CardBackColor = Color.White,
            CardBorderColor = Color.FromArgb(214, 226, 214),
            InputBackColor = Color.White,
            InputBorderColor = Color.FromArgb(197, 211, 197),
            TextColor = Color.FromArgb(20, 31, 24),
            MutedTextColor = Color.FromArgb(91, 111, 97),
            PrimaryColor = Color.FromArgb(22, 163, 74),
            PrimaryHoverColor = Color.FromArgb(21, 128, 61),
            PrimaryTextColor = Color.White,
            SecondaryBackColor = Color.White,
            SecondaryBorderColor = Color.FromArgb(197, 211, 197),
            SecondaryTextColor = Color.FromArgb(31, 45, 35),
            DangerColor = Color.FromArgb(220, 38, 38),
            DangerHoverColor = Color.FromArgb(185, 28, 28)
        },
        new AppThemeDefinition
        {
            Id = "light-sand",
            Name = "Světlý teplý",
            IsDark = false,
            WindowBackColor = Color.FromArgb(250, 247, 242),
            SidebarBackColor = Color.FromArgb(244, 238, 228),
            SidebarButtonBackColor = Color.FromArgb(244, 238, 228),
            SidebarSelectedBackColor = Color.FromArgb(254, 243, 199),
            SidebarSelectedTextColor = Color.FromArgb(180, 83, 9),
            CardBackColor = Color.FromArgb(255, 253, 249),
            CardBorderColor = Color.FromArgb(226, 218, 204),
            InputBackColor = Color.FromArgb(255, 253, 249),
            InputBorderColor = Color.FromArgb(214, 203, 187),
            TextColor = Color.FromArgb(41, 37, 36),
            MutedTextColor = Color.FromArgb(120, 113, 108),
            PrimaryColor = Color.FromArgb(217, 119, 6),
            PrimaryHoverColor = Color.FromArgb(180, 83, 9),
            PrimaryTextColor = Color.White,
            SecondaryBackColor = Color.FromArgb(255, 253, 249),
            SecondaryBorderColor = Color.FromArgb(214, 203, 187),
            SecondaryTextColor = Color.FromArgb(68, 64, 60),
            DangerColor = Color.FromArgb(220, 38, 38),
            DangerHoverColor = Color.FromArgb(185, 28, 28)
        }
    };

    /// <summary>
    /// Case-insensitive lookup with a default. For example, "DARK" resolves to the "dark" entry,
    /// while null, empty or an unknown id such as "blue" resolves to the "light" entry.
    /// </summary>
    public static AppThemeDefinition GetTheme(string? id)
    {
        return Themes.FirstOrDefault(x => string.Equals(x.Id, id, StringComparison.OrdinalIgnoreCase))
            ?? Themes.First(x => x.Id == DefaultThemeId);
    }

    /// <summary>
    /// Normalises through GetTheme, so "Dark" is stored as "dark" and an unknown id stores the
    /// default. It only changes state and restyles nothing by itself.
    /// </summary>
    public static void SetCurrentTheme(string? id)
    {
        CurrentThemeId = GetTheme(id).Id;
    }

    /// <summary>
    /// Each read of these font properties allocates a new Font and enumerates installed fonts, and
    /// the caller owns the returned instance.
    /// </summary>
    public static Font DefaultFont => CreateFont(FontSizeDefault);

    public static Font SmallFont => CreateFont(FontSizeSmall);

    public static Font MediumFont => CreateFont(FontSizeMedium);

    public static Font TitleFont => CreateFont(FontSizeTitle, FontStyle.Bold);

    public static Font ButtonFont => CreateFont(FontSizeButton);

    /// <summary>
    /// These color aliases read from Current on each access, so they follow the active theme.
    /// </summary>
    public static Color Accent => Current.PrimaryColor;

    public static Color AccentSoft => Current.SidebarSelectedBackColor;

    public static Color Background => Current.WindowBackColor;

    public static Color Surface => Current.CardBackColor;

    public static Color SurfaceAlt => Current.SidebarButtonBackColor;

    public static Color Text => Current.TextColor;

    public static Color Muted => Current.MutedTextColor;

    public static Color Border => Current.CardBorderColor;

    public static Color Danger => Current.DangerColor;

    /// <summary>
    /// The success colors and DangerSoft are fixed values that do not change with the theme.
    /// </summary>
    public static Color Success => Color.FromArgb(22, 163, 74);

    public static Color SuccessText => Color.FromArgb(22, 101, 52);

    public static Color SuccessSoft => Color.FromArgb(220, 252, 231);

    public static Color DangerSoft => Color.FromArgb(254, 226, 226);

    /// <summary>
    /// Picks the family on every call, so the installed-font check runs once per font created.
    /// </summary>
    public static Font CreateFont(float size, FontStyle style = FontStyle.Regular)
        => new(IsFontInstalled(PreferredFontFamily) ? PreferredFontFamily : FallbackFontFamily, size, style, GraphicsUnit.Point);

    public static void ApplyTypography(Control root)
    {
        ApplyTypographyRecursive(root);
    }

    /// <summary>
    /// Current is read once here and passed down, so the whole tree is colored from one theme even
    /// if the current theme changes during the walk.
    /// </summary>
    public static void ApplyControlPalette(Control root)
    {
        ApplyControlPaletteRecursive(root, Current);
    }

    public static void StyleDataGridView(DataGridView grid)
    {
        ApplyDataGridViewTheme(grid, Current);
    }

    /// <summary>
    /// Applies the style in two ways. An AppButton also gets a matching Kind, and every button gets
    /// flat WinForms colors. Any style not listed maps to the Secondary kind and falls into the
    /// default colors.
    /// </summary>
    public static void StyleButton(Button button, AppButtonStyle style)
    {
        if (button is AppButton appButton)
        {
            appButton.Kind = style switch
            {
                AppButtonStyle.Primary => AppButtonKind.Primary,
                AppButtonStyle.Danger => AppButtonKind.Danger,
                AppButtonStyle.Navigation => AppButtonKind.Navigation,
                AppButtonStyle.NavigationSelected => AppButtonKind.NavigationActive,
                _ => AppButtonKind.Secondary
            };
        }

        var theme = Current;
        button.FlatStyle = FlatStyle.Flat;
        // Turning off UseVisualStyleBackColor lets the flat button show the BackColor set below
        // instead of the system look.
        button.UseVisualStyleBackColor = false;
        button.Cursor = Cursors.Hand;

        switch (style)
        {
            case AppButtonStyle.Primary:
                button.BackColor = theme.PrimaryColor;
                button.ForeColor = theme.PrimaryTextColor;
                button.FlatAppearance.BorderColor = theme.PrimaryColor;
                button.FlatAppearance.BorderSize = 0;
                break;
            // Danger is shown as danger-colored text on the secondary background with a 1px
            // secondary border, not as a filled red button.
            case AppButtonStyle.Danger:
                button.BackColor = theme.SecondaryBackColor;
                button.ForeColor = theme.DangerColor;
                button.FlatAppearance.BorderColor = theme.SecondaryBorderColor;
                button.FlatAppearance.BorderSize = 1;
                break;
            case AppButtonStyle.Navigation:
                button.BackColor = theme.SidebarButtonBackColor;
                button.ForeColor = theme.TextColor;
                button.FlatAppearance.BorderColor = theme.SidebarButtonBackColor;
                button.FlatAppearance.BorderSize = 0;
                break;
            case AppButtonStyle.NavigationSelected:
                button.BackColor = theme.SidebarSelectedBackColor;
                button.ForeColor = theme.SidebarSelectedTextColor;
                button.FlatAppearance.BorderColor = theme.SidebarSelectedBackColor;
                button.FlatAppearance.BorderSize = 0;
                break;
            default:
                button.BackColor = theme.SecondaryBackColor;
                button.ForeColor = theme.SecondaryTextColor;
                button.FlatAppearance.BorderColor = theme.SecondaryBorderColor;
                button.FlatAppearance.BorderSize = 1;
                break;
        }
    }

    /// <summary>
    /// Keeps each control's point size and only changes the family and style. A size of 0 or less
    /// falls back to FontSizeDefault. The control is handled before its children.
    /// </summary>
    private static void ApplyTypographyRecursive(Control control)
    {
        var size = control.Font.SizeInPoints > 0 ? control.Font.SizeInPoints : FontSizeDefault;
        var style = GetPreservedFontStyle(control);
        control.Font = CreateFont(size, style);

        // A DateTimePicker's drop-down calendar has its own CalendarFont, which the Font
        // assignment above does not change, so it is rebuilt the same way.
        if (control is DateTimePicker dateTimePicker)
        {
            var calendarFont = dateTimePicker.CalendarFont;
            // When calendarFont is null, the lifted comparison is false, so the calendar takes the
            // control's size. The style check below also sees null and keeps the control's style.
            var calendarSize = calendarFont?.SizeInPoints > 0 ? calendarFont.SizeInPoints : size;
            var calendarStyle = calendarFont == null
                ? style
                : GetPreservedFontStyle(calendarFont, dateTimePicker.Name);
            dateTimePicker.CalendarFont = CreateFont(calendarSize, calendarStyle);
        }

        foreach (Control child in control.Controls)
        {
            ApplyTypographyRecursive(child);
        }
    }

    private static FontStyle GetPreservedFontStyle(Control control)
    {
        return GetPreservedFontStyle(control.Font, control.Name);
    }

    /// <summary>
    /// Starts from the existing style flags, so italic or underline survive, and adds Bold when the
    /// font or control name marks emphasis.
    /// </summary>
    private static FontStyle GetPreservedFontStyle(Font font, string? controlName)
    {
        var style = font.Style;

        if (ShouldKeepEmphasizedFont(font, controlName))
        {
            style |= FontStyle.Bold;
        }

        return style;
    }

    /// <summary>
    /// Checks run in order: an explicit bold flag, then a weight word in the family name, then
    /// control-name patterns. A family such as "Segoe UI Semibold" counts as emphasis because the
    /// rebuilt font loses that weight. By name, "lblMetricTotalValue" matches and "lblMetricTotal"
    /// does not.
    /// </summary>
    private static bool ShouldKeepEmphasizedFont(Font font, string? controlName)
    {
        if (font.Bold)
        {
            return true;
        }

        var fontFamilyName = font.FontFamily.Name;
        if (fontFamilyName.Contains("Semibold", StringComparison.OrdinalIgnoreCase)
            || fontFamilyName.Contains("Demi", StringComparison.OrdinalIgnoreCase)
            || fontFamilyName.Contains("Bold", StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        // A control with no usable name cannot match the name patterns, so only the font tests
        // above can make it bold.
        if (string.IsNullOrWhiteSpace(controlName))
        {
            return false;
        }

        return controlName.Contains("Title", StringComparison.OrdinalIgnoreCase)
            || controlName.Contains("Header", StringComparison.OrdinalIgnoreCase)
            || controlName.Contains("Logo", StringComparison.OrdinalIgnoreCase)
            || controlName.Contains("StatusIcon", StringComparison.OrdinalIgnoreCase)
            || (controlName.StartsWith("lblMetric", StringComparison.OrdinalIgnoreCase)
                && controlName.EndsWith("Value", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The first matching case wins. The exact, case-sensitive "sidebar" arm has to stay above the
    /// general Panel arm. Unmatched types such as Button keep their colors, but their children are
    /// still visited.
    /// </summary>
    private static void ApplyControlPaletteRecursive(Control control, AppThemeDefinition theme)
    {
        switch (control)
        {
            case Form:
                control.BackColor = theme.WindowBackColor;
                control.ForeColor = theme.TextColor;
                break;
            case CardPanel cardPanel:
                cardPanel.BackColor = theme.CardBackColor;
                cardPanel.BorderColor = theme.CardBorderColor;
                cardPanel.ForeColor = theme.TextColor;
                break;
            // Only a panel named exactly "sidebar" gets the sidebar background. Every other plain
            // Panel takes the window background.
            case Panel panel when panel.Name == "sidebar":
                panel.BackColor = theme.SidebarBackColor;
                panel.ForeColor = theme.TextColor;
                break;
            case Panel panel:
                panel.BackColor = theme.WindowBackColor;
                panel.ForeColor = theme.TextColor;
                break;
            case Label label:
                // A transparent background lets the card or panel color behind the label show
                // through.
                label.BackColor = Color.Transparent;
                // Labels whose names match IsMutedLabel get the muted text color, and all others
                // get the main text color.
                label.ForeColor = IsMutedLabel(label) ? theme.MutedTextColor : theme.TextColor;
                break;
            case TextBox textBox:
                textBox.BackColor = theme.InputBackColor;
                textBox.ForeColor = theme.TextColor;
                textBox.BorderStyle = BorderStyle.FixedSingle;
                break;
            case RichTextBox richTextBox:
                richTextBox.BackColor = theme.InputBackColor;
                richTextBox.ForeColor = theme.TextColor;
                richTextBox.BorderStyle = BorderStyle.FixedSingle;
                break;
            case NumericUpDown numeric:
                numeric.BackColor = theme.InputBackColor;
                numeric.ForeColor = theme.TextColor;
                break;
            case DateTimePicker dateTimePicker:
                dateTimePicker.BackColor = theme.InputBackColor;
                dateTimePicker.ForeColor = theme.TextColor;
                // The calendar colors apply to the drop-down month view, which the control's own
                // BackColor and ForeColor do not cover.
                dateTimePicker.CalendarMonthBackground = theme.InputBackColor;
                dateTimePicker.CalendarForeColor = theme.TextColor;
                dateTimePicker.CalendarTitleBackColor = theme.CardBackColor;
                dateTimePicker.CalendarTitleForeColor = theme.TextColor;
                dateTimePicker.CalendarTrailingForeColor = theme.MutedTextColor;
                break;
            case ComboBox comboBox:
                comboBox.BackColor = theme.InputBackColor;
                comboBox.ForeColor = theme.TextColor;
                comboBox.FlatStyle = FlatStyle.Flat;
                break;
            case DataGridView grid:
                ApplyDataGridViewTheme(grid, theme);
                break;
            case ListView listView:
                listView.BackColor = theme.InputBackColor;
                listView.ForeColor = theme.TextColor;
                listView.BorderStyle = BorderStyle.FixedSingle;
                // Grid lines are switched off because the owner-draw handlers paint each cell's
                // background themselves.
                listView.GridLines = false;
                ApplyListViewTheme(listView, theme);
                break;
            case ListBox listBox:
                listBox.BackColor = theme.InputBackColor;
                listBox.ForeColor = theme.TextColor;
                listBox.BorderStyle = BorderStyle.FixedSingle;
                break;
            case ProgressBar progressBar:
                progressBar.BackColor = theme.InputBackColor;
                progressBar.ForeColor = theme.PrimaryColor;
                break;
            case CheckBox checkBox:
                checkBox.BackColor = Color.Transparent;
                checkBox.ForeColor = theme.TextColor;
                break;
        }

        foreach (Control child in control.Controls)
        {
            ApplyControlPaletteRecursive(child, theme);
        }
    }

    /// <summary>
    /// Recolors only and leaves fonts alone. Invalidate(true) repaints the children too, so
    /// owner-drawn list views redraw with the new Current.
    /// </summary>
    public static void ApplyTheme(Control root)
    {
        ApplyControlPalette(root);
        root.Invalidate(true);
    }

    /// <summary>
    /// The header and alternating-row colors are mixes of theme colors. In the light theme the
    /// header is Blend((247,249,252),(255,255,255),0.3) = (249,251,253), and alternating rows are
    /// Blend((255,255,255),(247,249,252),0.45) = (251,252,254). Dark themes use the input color and
    /// smaller weights.
    /// </summary>
    private static void ApplyDataGridViewTheme(DataGridView grid, AppThemeDefinition theme)
    {
        var headerBackgroundColor = theme.IsDark
            ? Blend(theme.InputBackColor, theme.CardBackColor, 0.35)
            : Blend(theme.WindowBackColor, theme.CardBackColor, 0.3);
        var alternatingRowBackColor = Blend(theme.CardBackColor, theme.WindowBackColor, theme.IsDark ? 0.22 : 0.45);

        // With header visual styles on, the column-header cell style colors set below would be
        // ignored.
        grid.EnableHeadersVisualStyles = false;
        grid.BackgroundColor = theme.CardBackColor;
        grid.BorderStyle = BorderStyle.None;
        grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
        grid.GridColor = theme.CardBorderColor;
        grid.RowHeadersVisible = false;
        grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        // These heights only grow: an existing 30 becomes 38, while 45 stays 45.
        grid.ColumnHeadersHeight = Math.Max(grid.ColumnHeadersHeight, 38);
        grid.RowTemplate.Height = Math.Max(grid.RowTemplate.Height, 34);

        grid.DefaultCellStyle.BackColor = theme.CardBackColor;
        grid.DefaultCellStyle.ForeColor = theme.TextColor;
        // Selected rows reuse the sidebar selection colors, so grid and navigation highlights
        // match. The same pair is repeated for the rows and alternating-rows styles.
        grid.DefaultCellStyle.SelectionBackColor = theme.SidebarSelectedBackColor;
        grid.DefaultCellStyle.SelectionForeColor = theme.SidebarSelectedTextColor;
        grid.DefaultCellStyle.Padding = new Padding(8, 0, 8, 0);
        grid.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        grid.RowsDefaultCellStyle.BackColor = theme.CardBackColor;
        grid.RowsDefaultCellStyle.ForeColor = theme.TextColor;
        grid.RowsDefaultCellStyle.SelectionBackColor = theme.SidebarSelectedBackColor;
        grid.RowsDefaultCellStyle.SelectionForeColor = theme.SidebarSelectedTextColor;
        grid.RowsDefaultCellStyle.Padding = new Padding(8, 0, 8, 0);

        grid.AlternatingRowsDefaultCellStyle.BackColor = alternatingRowBackColor;
        grid.AlternatingRowsDefaultCellStyle.ForeColor = theme.TextColor;
        grid.AlternatingRowsDefaultCellStyle.SelectionBackColor = theme.SidebarSelectedBackColor;
        grid.AlternatingRowsDefaultCellStyle.SelectionForeColor = theme.SidebarSelectedTextColor;
        grid.AlternatingRowsDefaultCellStyle.Padding = new Padding(8, 0, 8, 0);

        grid.ColumnHeadersDefaultCellStyle.BackColor = headerBackgroundColor;
        grid.ColumnHeadersDefaultCellStyle.ForeColor = theme.TextColor;
        grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = headerBackgroundColor;
        grid.ColumnHeadersDefaultCellStyle.SelectionForeColor = theme.TextColor;
        // A new bold header font is created on every call.
        grid.ColumnHeadersDefaultCellStyle.Font = CreateFont(FontSizeDefault, FontStyle.Bold);
        grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        grid.ColumnHeadersDefaultCellStyle.Padding = new Padding(8, 0, 8, 0);
    }

    /// <summary>
    /// Weighted mix per channel. For example, R 247*0.7 + 255*0.3 = 249.4 rounds to 249. The weight
    /// is clamped to 0..1, the result is always opaque, and Math.Round rounds halves to even.
    /// </summary>
    private static Color Blend(Color first, Color second, double secondWeight)
    {
        secondWeight = Math.Clamp(secondWeight, 0, 1);
        var firstWeight = 1 - secondWeight;

        return Color.FromArgb(
            (int)Math.Round(first.R * firstWeight + second.R * secondWeight),
            (int)Math.Round(first.G * firstWeight + second.G * secondWeight),
            (int)Math.Round(first.B * firstWeight + second.B * secondWeight));
    }

    /// <summary>
    /// Removing each handler before adding it keeps handlers from stacking when the theme is
    /// applied repeatedly. Removing a handler that is not attached does nothing.
    /// </summary>
    private static void ApplyListViewTheme(ListView listView, AppThemeDefinition theme)
    {
        listView.OwnerDraw = true;
        listView.DrawColumnHeader -= DrawThemedListViewColumnHeader;
        listView.DrawColumnHeader += DrawThemedListViewColumnHeader;
        listView.DrawItem -= DrawThemedListViewItem;
        listView.DrawItem += DrawThemedListViewItem;
        listView.DrawSubItem -= DrawThemedListViewSubItem;
        listView.DrawSubItem += DrawThemedListViewSubItem;
    }

    /// <summary>
    /// Fills the header with the card color, outlines it, and draws the text inset 8px on each
    /// side, ellipsized and without '&amp;' mnemonic handling.
    /// </summary>
    private static void DrawThemedListViewColumnHeader(object? sender, DrawListViewColumnHeaderEventArgs e)
    {
        var theme = Current;
        using var brush = new SolidBrush(theme.CardBackColor);
        using var borderPen = new Pen(theme.CardBorderColor);
        e.Graphics.FillRectangle(brush, e.Bounds);
        // Width and height minus one keep the outline inside the bounds. Math.Max stops a
        // zero-width column giving a negative size.
        e.Graphics.DrawRectangle(borderPen, new Rectangle(
            e.Bounds.X,
            e.Bounds.Y,
            Math.Max(0, e.Bounds.Width - 1),
            Math.Max(0, e.Bounds.Height - 1)));

        var bounds = Rectangle.Inflate(e.Bounds, -8, 0);
        var text = e.Header?.Text ?? string.Empty;
        using var font = DefaultFont ?? SystemFonts.MessageBoxFont ?? new Font(FallbackFontFamily, 9F);
        TextRenderer.DrawText(
            e.Graphics,
            text,
            font,
            bounds,
            theme.TextColor,
            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
    }

    /// <summary>
    /// Only Details view is painted by the sub-item handler. For any other view, or an item with no
    /// ListView, the system draws the item.
    /// </summary>
    private static void DrawThemedListViewItem(object? sender, DrawListViewItemEventArgs e)
    {
        if (e.Item.ListView is not { View: View.Details })
        {
            e.DrawDefault = true;
        }
    }

    /// <summary>
    /// Paints one cell: the background, an optional check box, then the text. The highlight shows
    /// only while the list has focus, so a selected row in an unfocused list looks unselected.
    /// </summary>
    private static void DrawThemedListViewSubItem(object? sender, DrawListViewSubItemEventArgs e)
    {
        if (sender is not ListView listView)
        {
            return;
        }

        var item = e.Item;
        var subItem = e.SubItem;
        // Without an item or sub-item there is nothing to paint, so the system default is used.
        if (item == null || subItem == null)
        {
            e.DrawDefault = true;
            return;
        }

        var theme = Current;
        var isSelected = item.Selected && listView.Focused;
        var backColor = isSelected ? theme.SidebarSelectedBackColor : theme.InputBackColor;
        var textColor = isSelected ? theme.SidebarSelectedTextColor : theme.TextColor;
        using var backgroundBrush = new SolidBrush(backColor);
        e.Graphics.FillRectangle(backgroundBrush, e.Bounds);

        var textBounds = Rectangle.Inflate(e.Bounds, -6, 0);
        // Only the first column draws the check box, a 14px box 4px from the left and centred
        // vertically. For a 24px row it sits at Y+5, and the text moves right by 20px.
        if (e.ColumnIndex == 0 && listView.CheckBoxes)
        {
            var checkBoxSize = 14;
            var checkBoxBounds = new Rectangle(
                e.Bounds.X + 4,
                e.Bounds.Y + Math.Max(0, (e.Bounds.Height - checkBoxSize) / 2),
                checkBoxSize,
                checkBoxSize);
            ControlPaint.DrawCheckBox(
                e.Graphics,
                checkBoxBounds,
                item.Checked ? ButtonState.Checked : ButtonState.Normal);
            textBounds.X += 20;
            // Clamped so a narrow first column cannot get a negative text width.
            textBounds.Width = Math.Max(0, textBounds.Width - 20);
        }

        // Uses the item's font, then the list's font. These belong to the item or list, so they
        // are not disposed here.
        var font = item.Font ?? listView.Font ?? SystemFonts.MessageBoxFont ?? new Font(FallbackFontFamily, 9F);
        TextRenderer.DrawText(
            e.Graphics,
            subItem.Text ?? string.Empty,
            font,
            textBounds,
            textColor,
            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
    }

    /// <summary>
    /// Typography runs first and then the palette. Unlike ApplyTheme, there is no Invalidate here.
    /// </summary>
    public static void ApplyVisuals(Control root)
    {
        ApplyTypography(root);
        ApplyControlPalette(root);
    }

    public static void ApplyButtonKind(AppButton button, AppButtonKind kind)
    {
        button.Kind = kind;
    }

    /// <summary>
    /// Only the button that is reference-equal to activeButton becomes active. If activeButton is
    /// not in the list, every listed button becomes plain Navigation, and buttons outside the list
    /// are untouched.
    /// </summary>
    public static void SetNavigationActive(AppButton activeButton, params AppButton[] navigationButtons)
    {
        foreach (var button in navigationButtons)
        {
            button.Kind = ReferenceEquals(button, activeButton)
                ? AppButtonKind.NavigationActive
                : AppButtonKind.Navigation;
        }
    }

    /// <summary>
    /// For the shared kinds, passes the same background, text and border colors that StyleButton
    /// assigns for the matching style. The Success kinds and the soft kinds use the fixed colors,
    /// and unknown kinds fall back to Secondary.
    /// </summary>
    public static ButtonColors GetButtonColors(AppButtonKind kind)
    {
        var theme = Current;
        return kind switch
        {
            AppButtonKind.Primary => new ButtonColors(theme.PrimaryColor, theme.PrimaryTextColor, theme.PrimaryColor),
            AppButtonKind.Secondary => new ButtonColors(theme.SecondaryBackColor, theme.SecondaryTextColor, theme.SecondaryBorderColor),
            AppButtonKind.Danger => new ButtonColors(theme.SecondaryBackColor, theme.DangerColor, theme.SecondaryBorderColor),
            AppButtonKind.Navigation => new ButtonColors(theme.SidebarButtonBackColor, theme.TextColor, theme.SidebarButtonBackColor),
            AppButtonKind.NavigationActive => new ButtonColors(theme.SidebarSelectedBackColor, theme.SidebarSelectedTextColor, theme.SidebarSelectedBackColor),
            AppButtonKind.Success => new ButtonColors(Success, Color.White, Success),
            AppButtonKind.SuccessSoft => new ButtonColors(SuccessSoft, SuccessText, SuccessSoft),
            AppButtonKind.ErrorSoft => new ButtonColors(DangerSoft, theme.DangerColor, DangerSoft),
            AppButtonKind.AccentSoft => new ButtonColors(theme.SidebarSelectedBackColor, theme.SidebarSelectedTextColor, theme.SidebarSelectedBackColor),
            _ => new ButtonColors(theme.SecondaryBackColor, theme.SecondaryTextColor, theme.SecondaryBorderColor)
        };
    }

    /// <summary>
    /// Matches by name alone and ignores case. For example, "lblDateFrom" and "lblSyncInfo" are
    /// muted, while "lblTitle" is not.
    /// </summary>
    private static bool IsMutedLabel(Label label)
    {
        var name = label.Name;
        return name.Contains("Subtitle", StringComparison.OrdinalIgnoreCase)
            || name.Contains("Detail", StringComparison.OrdinalIgnoreCase)
            || name.Contains("Help", StringComparison.OrdinalIgnoreCase)
            || name.Contains("Info", StringComparison.OrdinalIgnoreCase)
            || name.EndsWith("From", StringComparison.OrdinalIgnoreCase)
            || name.EndsWith("To", StringComparison.OrdinalIgnoreCase)
            || name.Contains("Preset", StringComparison.OrdinalIgnoreCase)
            || name.Contains("Displayed", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Builds and disposes a fresh InstalledFontCollection on each call, with no caching, and
    /// compares family names ignoring case.
    /// </summary>
    private static bool IsFontInstalled(string fontFamilyName)
    {
        using var fonts = new InstalledFontCollection();
        return fonts.Families.Any(f => string.Equals(f.Name, fontFamilyName, StringComparison.OrdinalIgnoreCase));
    }
}
