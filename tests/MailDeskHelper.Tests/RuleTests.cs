/*
 * Checks display rules that need no window. Button kinds map to theme colours, with fallbacks for
 * an unknown kind and an unknown theme id, and patient statuses turn into text and a sort order.
 */
namespace MailDeskHelper.Tests;

public class RuleTests
{
    [Fact]
    public void ButtonColorsFollowKindAndCurrentTheme()
    {
        try
        {
            // Upper-case DARK ends up as the theme id dark.
            AppTheme.SetCurrentTheme("DARK");
            var dark = AppTheme.Current;
            Assert.Equal("dark", AppTheme.CurrentThemeId);
            Assert.Equal(new ButtonColors(dark.PrimaryColor, dark.PrimaryTextColor, dark.PrimaryColor), AppTheme.GetButtonColors(AppButtonKind.Primary));
            Assert.Equal(new ButtonColors(dark.SecondaryBackColor, dark.DangerColor, dark.SecondaryBorderColor), AppTheme.GetButtonColors(AppButtonKind.Danger));
            Assert.Equal(new ButtonColors(dark.SidebarSelectedBackColor, dark.SidebarSelectedTextColor, dark.SidebarSelectedBackColor), AppTheme.GetButtonColors(AppButtonKind.NavigationActive));
            // An undefined kind such as 99 gets the Secondary colours.
            Assert.Equal(AppTheme.GetButtonColors(AppButtonKind.Secondary), AppTheme.GetButtonColors((AppButtonKind)99));

            // An unknown theme id falls back to light.
            AppTheme.SetCurrentTheme("no-such-theme");
            Assert.Equal("light", AppTheme.CurrentThemeId);
            Assert.Equal(AppTheme.GetTheme("light").SidebarButtonBackColor, AppTheme.GetButtonColors(AppButtonKind.Navigation).BackColor);
        }
        finally
        {
            // The current theme is shared static state, so it is reset for the other tests.
            AppTheme.SetCurrentTheme(AppTheme.DefaultThemeId);
        }
    }

    [Fact]
    public void PatientRowsShowStatusTextAndSortUnknownLast()
    {
        // Status 7 is not a named value and stands for an unknown status.
        var rows = new[] { DentistPlusPatientStatus.ClosedToday, (DentistPlusPatientStatus)7, DentistPlusPatientStatus.StillOpen, DentistPlusPatientStatus.OpenedToday }
            .Select(status => new DentistPlusPatientRow { Status = status, LastName = "Novák" })
            .OrderBy(row => row.StatusSortOrder)
            .ToList();

        // Sorted order is still open, opened today, closed today, and last the unknown status with
        // empty text.
        Assert.Equal(new[] { "Stále otevření", "Dnes otevření", "Dnes zavření", "" }, rows.Select(row => row.StatusText));
        // With only a last name set, the display name is that name.
        Assert.Equal("Novák", rows[0].DisplayName);
    }
}
