/*
 * Creates the main window. The constructor loads settings.json, picks the stored theme, marks the
 * primary and danger buttons, and hands setup to the partial-file initializers before the first
 * page is shown. ShowPage keeps exactly one page of contentPanel visible and highlights its
 * sidebar button. The window's bounds are restored from the settings at start and written back
 * when the form closes.
 */
using MailDeskHelper.Updates;

namespace MailDeskHelper;

/// <summary>
/// Main window: the sidebar switches between the four pages; each page's logic lives in its own
/// partial file.
/// </summary>
public sealed partial class MainForm : Form
{
    private readonly LogService _log = new();
    /// <summary>
    /// A non-empty value makes the messages page the first page shown.
    /// </summary>
    private readonly string _startupFilter;
    private AppSettings _settings;

    public MainForm(string startupFilter = "")
    {
        _startupFilter = startupFilter;
        // Ensures the data folders exist before settings.json is read from them.
        AppPaths.Ensure();
        _settings = JsonStore.Load(AppPaths.SettingsFile, new AppSettings());
        // Sets the stored theme before InitializeComponent and the page initializers, so
        // everything built during them sees that theme.
        AppTheme.SetCurrentTheme(_settings.ThemeId);
        InitializeComponent();

        btnNavDownload.Click += (_, _) => ShowPage(downloadPage);
        btnNavMessages.Click += (_, _) => ShowPage(messagesPage);
        btnNavSettings.Click += (_, _) => ShowPage(connectionPage);
        btnNavLog.Click += (_, _) => ShowPage(logPage);
        btnNavAbout.Click += (_, _) => ShowAbout();
        foreach (var button in new[] { connectionPage.btnSaveAndConnect, downloadPage.btnStartDownload, messagesPage.btnRefreshMessages, messagesPage.btnCopyAttachments, messagesPage.btnSendToDentistPlus, messagesPage.btnSendSelectedTextToDentistPlus })
        {
            button.Kind = AppButtonKind.Primary;
        }

        downloadPage.btnDeleteLocalMessages.Kind = AppButtonKind.Danger;
        messagesPage.btnDeleteServerMessage.Kind = AppButtonKind.Danger;
        // The settings and log page goes first, so its log subscription is in place before the
        // other initializers and the start entry below write to the log.
        InitializeSettingsAndLogPages();
        InitializeDownloadPage();
        InitializeMessagesPage();
        InitializeDentistPlus();

        AppTheme.ApplyVisuals(this);
        ShowPage(_startupFilter.Length > 0 ? messagesPage : downloadPage);

        RestoreWindowPlacement();
        _log.Info("Aplikace spuštěna.");
    }

    /// <summary>
    /// First throws when no page is visible; ShowPage makes the given page the only visible one.
    /// </summary>
    internal Control CurrentPage => contentPanel.Controls.Cast<Control>().First(page => page.Visible);

    internal void ShowPage(Control page)
    {
        foreach (Control control in contentPanel.Controls)
        {
            control.Visible = ReferenceEquals(control, page);
        }

        // Any page other than these three, including the download page, highlights the download
        // button.
        var button = page == messagesPage ? btnNavMessages
            : page == connectionPage ? btnNavSettings
            : page == logPage ? btnNavLog
            : btnNavDownload;
        AppTheme.SetNavigationActive(button, btnNavDownload, btnNavMessages, btnNavSettings, btnNavLog);
    }

    private void ShowAbout()
    {
        // The update check is passed as a delegate; the about form decides when to run it.
        using var form = new AboutForm(Icon, UpdateFinalizer.CheckForUpdatesAsync);
        form.ShowDialog(this);
    }

    /// <summary>
    /// A stored position is used only while it still lies on a screen, so a disconnected monitor
    /// does not hide the window.
    /// </summary>
    private void RestoreWindowPlacement()
    {
        // All four stored values must be present; otherwise the window keeps its default
        // placement.
        if (_settings.WindowLeft is not { } left || _settings.WindowTop is not { } top ||
            _settings.WindowWidth is not { } width || _settings.WindowHeight is not { } height)
        {
            return;
        }

        // The stored size is raised to MinimumSize, e.g. a stored width of 200 with a minimum of
        // 800 gives 800.
        var bounds = new Rectangle(left, top, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height));
        if (Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(bounds)))
        {
            StartPosition = FormStartPosition.Manual;
            Bounds = bounds;
        }

        // Maximizing is applied even when the stored bounds were rejected.
        if (_settings.WindowMaximized)
        {
            WindowState = FormWindowState.Maximized;
        }
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // The base call runs the FormClosing handlers first; if one of them cancels, nothing is
        // saved.
        base.OnFormClosing(e);
        if (e.Cancel)
        {
            return;
        }

        _downloadCts?.Cancel();
        // RestoreBounds holds the normal size while the window is maximized or minimized, so the
        // size stored is the one the window returns to.
        var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
        _settings.WindowLeft = bounds.Left;
        _settings.WindowTop = bounds.Top;
        _settings.WindowWidth = bounds.Width;
        _settings.WindowHeight = bounds.Height;
        _settings.WindowMaximized = WindowState == FormWindowState.Maximized;
        try
        {
            JsonStore.Save(AppPaths.SettingsFile, _settings);
        }
        catch (Exception ex)
        {
            // A failed write is only logged, because the window is closing anyway.
            _log.Error("Uložení polohy okna selhalo: " + ex.Message);
        }
    }
}
