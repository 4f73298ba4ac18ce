/*
 * Drives the main window through its sidebar and through a close-and-reopen cycle. It checks which
 * page is shown after each click, and that the window bounds make a round trip through the
 * settings file.
 */
namespace MailDeskHelper.Tests;

public class MainWindowTests
{
    [Fact]
    public void SidebarSwitchesBetweenTheFourPages()
    {
        using var form = Ui.OpenMainForm();
        // A fresh window starts on the download page.
        Assert.Same(form.downloadPage, form.CurrentPage);

        foreach (var (button, page) in new (AppButton, Control)[]
                 {
                     (form.btnNavMessages, form.messagesPage),
                     (form.btnNavSettings, form.connectionPage),
                     (form.btnNavLog, form.logPage),
                     (form.btnNavDownload, form.downloadPage)
                 })
        {
            button.PerformClick();
            Assert.Same(page, form.CurrentPage);
            // Exactly one child of the content panel may be visible after each click, so the
            // previous page has to be hidden when another is chosen.
            Assert.Single(form.contentPanel.Controls.Cast<Control>(), control => control.Visible);
            Assert.Equal(AppButtonKind.NavigationActive, button.Kind);
            Assert.Equal(4, form.sidebar.Controls.OfType<AppButton>().Count(x => x.Kind == AppButtonKind.Navigation)); // the three other pages and O programu
        }
    }

    [Fact]
    public void WindowPlacementIsSavedOnCloseAndRestored()
    {
        var form = Ui.OpenMainForm();
        form.Bounds = new Rectangle(40, 30, 1100, 650);
        // The placement is read from the settings file straight after Close, so closing is what
        // has to store it.
        form.Close();

        var settings = JsonStore.Load(AppPaths.SettingsFile, new AppSettings());
        Assert.Equal(new int?[] { 40, 30, 1100, 650 }, new[] { settings.WindowLeft, settings.WindowTop, settings.WindowWidth, settings.WindowHeight });

        // Built with new rather than OpenMainForm, because OpenMainForm deletes the settings file
        // that was just written.
        using var reopened = new MainForm();
        reopened.Show();
        Assert.Equal(new Rectangle(40, 30, 1100, 650), reopened.Bounds);
    }
}
