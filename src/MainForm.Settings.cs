/*
 * Builds the settings and log pages and moves values between AppSettings and their controls in
 * both directions. LoadSettingsIntoControls fills the controls and ReadSettingsFromControls copies
 * them back; SaveSettings runs read, write and reload in that order. While code sets controls
 * itself, _loadingSettings is raised so the combo-box handlers ignore those changes. Theme and
 * preview mode are written to the file as soon as they change. Log entries from LogService are
 * appended to two text boxes and moved onto the UI thread when needed.
 */
using System.Diagnostics;

namespace MailDeskHelper;

/// <summary>
/// Nastavení and Log pages: every control of ConnectionPageControl mirrors AppSettings, and the Log
/// page follows LogService.
/// </summary>
public sealed partial class MainForm
{
    /// <summary>
    /// True only while code is writing into controls, so that SelectedIndexChanged handlers skip
    /// changes the user did not make; LoadSettingsIntoControls and ChangeMessagePreviewMode raise
    /// it.
    /// </summary>
    private bool _loadingSettings;

    private void InitializeSettingsAndLogPages()
    {
        var page = connectionPage;
        // The list shows each theme's Name while SelectedItem stays the AppThemeDefinition object,
        // which ChangeTheme reads with an "as" cast.
        page.cmbTheme.DisplayMember = nameof(AppThemeDefinition.Name);
        page.cmbTheme.Items.AddRange(AppTheme.Themes.Cast<object>().ToArray());
        // The preview-mode combo on this page and the one on the messages page get the same enum
        // items and the same handler, so either one changes the mode.
        foreach (var comboBox in new[] { page.cmbMessagePreviewMode, messagesPage.cmbDetailMessagePreviewMode })
        {
            comboBox.Items.AddRange(Enum.GetValues(typeof(MessagePreviewMode)).Cast<object>().ToArray());
            // C# gives each foreach pass its own variable, so each handler reads the SelectedItem
            // of its own combo box.
            comboBox.SelectedIndexChanged += (_, _) => ChangeMessagePreviewMode(comboBox.SelectedItem);
        }

        page.cmbTheme.SelectedIndexChanged += (_, _) => ChangeTheme(page.cmbTheme.SelectedItem as AppThemeDefinition);
        page.btnBrowseSavePath.Click += (_, _) => BrowseSavePath();
        page.btnOpenConfigFolder.Click += (_, _) =>
        {
            // Creates the data folders first, so the shell is given a folder that exists.
            AppPaths.Ensure();
            OpenWithShell(AppPaths.RoamingDataRoot);
        };
        // Runs after the handlers are attached; the _loadingSettings flag keeps the selections it
        // makes from saving or re-applying anything.
        LoadSettingsIntoControls();

        // Shows the entries already written, and the subscription below then appends each new
        // entry through AppendLogLine.
        logPage.txtLog.Text = _log.ReadAll();
        _log.EntryWritten += AppendLogLine;
    }

    private void LoadSettingsIntoControls()
    {
        var page = connectionPage;
        var secondary = _settings.SecondaryAccount;
        _loadingSettings = true;
        try
        {
            page.txtEmail.Text = _settings.Email;
            page.txtPassword.Text = _settings.Password;
            page.txtHost.Text = _settings.Host;
            // Keeps a stored port inside 1–65535 before it reaches the control; a stored 0 shows
            // as 1, and the next save writes 1.
            page.numPort.Value = Math.Clamp(_settings.Port, 1, 65535);
            page.chkSsl.Checked = _settings.UseSsl;
            page.chkCheckCertificateRevocation.Checked = _settings.CheckCertificateRevocation;
            page.txtSecondaryEmail.Text = secondary.Email;
            page.txtSecondaryPassword.Text = secondary.Password;
            page.txtSecondaryHost.Text = secondary.Host;
            page.numSecondaryPort.Value = Math.Clamp(secondary.Port, 1, 65535);
            page.chkSecondarySsl.Checked = secondary.UseSsl;
            page.chkSecondaryCheckCertificateRevocation.Checked = secondary.CheckCertificateRevocation;
            // One folder per line; ReadSettingsFromControls splits them again through the Lines
            // property.
            page.txtFolders.Text = string.Join(Environment.NewLine, _settings.Folders);
            page.txtSecondaryFolders.Text = string.Join(Environment.NewLine, secondary.Folders);
            page.txtSavePath.Text = _settings.SavePath;
            // A missing date shows as today, and because ReadSettingsFromControls always writes a
            // date, the next save stores today instead of null.
            page.dtFrom.Value = _settings.FromDate ?? DateTime.Today;
            page.dtTo.Value = _settings.ToDate ?? DateTime.Today;
            page.chkDownloadAttachments.Checked = _settings.DownloadAttachments;
            page.chkSkipDuplicates.Checked = _settings.SkipDuplicates;
            page.txtPresetMessageFilter.Text = _settings.PresetMessageFilter;
            // Setting SelectedItem raises SelectedIndexChanged, which ChangeTheme ignores while
            // the flag is set.
            page.cmbTheme.SelectedItem = AppTheme.GetTheme(_settings.ThemeId);
            page.cmbMessagePreviewMode.SelectedItem = _settings.MessagePreviewMode;
            messagesPage.cmbDetailMessagePreviewMode.SelectedItem = _settings.MessagePreviewMode;
        }
        finally
        {
            // Resets the flag even when a setter throws; otherwise every later user change in the
            // combo boxes would be ignored.
            _loadingSettings = false;
        }
    }

    /// <summary>
    /// Fills whichever AppSettings it is given. Addresses, hosts, the save path and the filter are
    /// trimmed, but passwords are kept exactly as typed. Folder lines are taken as they are,
    /// without trimming or filtering.
    /// </summary>
    private void ReadSettingsFromControls(AppSettings settings)
    {
        var page = connectionPage;
        var secondary = settings.SecondaryAccount;
        settings.Email = page.txtEmail.Text.Trim();
        settings.Password = page.txtPassword.Text;
        settings.Host = page.txtHost.Text.Trim();
        settings.Port = (int)page.numPort.Value;
        settings.UseSsl = page.chkSsl.Checked;
        settings.CheckCertificateRevocation = page.chkCheckCertificateRevocation.Checked;
        secondary.Email = page.txtSecondaryEmail.Text.Trim();
        secondary.Password = page.txtSecondaryPassword.Text;
        secondary.Host = page.txtSecondaryHost.Text.Trim();
        secondary.Port = (int)page.numSecondaryPort.Value;
        secondary.UseSsl = page.chkSecondarySsl.Checked;
        secondary.CheckCertificateRevocation = page.chkSecondaryCheckCertificateRevocation.Checked;
        settings.Folders = page.txtFolders.Lines.ToList();
        secondary.Folders = page.txtSecondaryFolders.Lines.ToList();
        settings.SavePath = page.txtSavePath.Text.Trim();
        // .Date drops the time part, so only the calendar day is stored.
        settings.FromDate = page.dtFrom.Value.Date;
        settings.ToDate = page.dtTo.Value.Date;
        settings.DownloadAttachments = page.chkDownloadAttachments.Checked;
        settings.SkipDuplicates = page.chkSkipDuplicates.Checked;
        settings.PresetMessageFilter = page.txtPresetMessageFilter.Text.Trim();
    }

    /// <summary>
    /// Reads the page into the settings and writes settings.json; false when saving failed (the
    /// user has been told).
    /// </summary>
    internal bool SaveSettings()
    {
        // On failure, _settings already holds the page's values in memory; only settings.json is
        // behind.
        ReadSettingsFromControls(_settings);
        if (!SaveSettingsFile())
        {
            return false;
        }

        // Reloads the controls so they show the stored form, such as trimmed text and a clamped
        // port.
        LoadSettingsIntoControls();
        _log.Info("Nastavení uloženo.");
        return true;
    }

    /// <summary>
    /// Writes the settings as they are; settings made outside the Save buttons (theme, preview
    /// mode) use it directly, without the page's unsaved fields.
    /// </summary>
    private bool SaveSettingsFile()
    {
        // Errors are shown to the user through AppExceptionHandler. ChangeTheme and
        // ChangeMessagePreviewMode ignore the returned value.
        try
        {
            JsonStore.Save(AppPaths.SettingsFile, _settings);
            return true;
        }
        catch (Exception ex)
        {
            AppExceptionHandler.Show(this, _log, "Uložení nastavení selhalo", ex);
            return false;
        }
    }

    private void ChangeTheme(AppThemeDefinition? theme)
    {
        // theme is null when no item is selected.
        if (_loadingSettings || theme is null)
        {
            return;
        }

        // Sets the current theme and then re-applies it to this form before saving, so the new
        // look appears even if the write fails.
        _settings.ThemeId = theme.Id;
        AppTheme.SetCurrentTheme(theme.Id);
        AppTheme.ApplyTheme(this);
        SaveSettingsFile();
    }

    private void ChangeMessagePreviewMode(object? selected)
    {
        // Null and non-enum selections are rejected. A mode equal to the stored one returns early,
        // so selecting the same value again saves nothing.
        if (_loadingSettings || selected is not MessagePreviewMode mode || mode == _settings.MessagePreviewMode)
        {
            return;
        }

        _settings.MessagePreviewMode = mode;
        // The flag is held while both combo boxes are set to the new mode, so their
        // SelectedIndexChanged handlers do not run this method again.
        _loadingSettings = true;
        connectionPage.cmbMessagePreviewMode.SelectedItem = mode;
        messagesPage.cmbDetailMessagePreviewMode.SelectedItem = mode;
        _loadingSettings = false;
        SaveSettingsFile();
        // Re-shows the selected message with the new mode; the task is not awaited.
        _ = ShowSelectedMessageAsync();
    }

    private void BrowseSavePath()
    {
        // The dialog opens at the current text. Only OK changes the field, and the path reaches
        // the file only when the page is saved.
        using var dialog = new FolderBrowserDialog { SelectedPath = connectionPage.txtSavePath.Text };
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            connectionPage.txtSavePath.Text = dialog.SelectedPath;
        }
    }

    /// <summary>
    /// Opens a folder or file with the desktop shell; where no handler is installed the user is
    /// told why.
    /// </summary>
    internal void OpenWithShell(string path)
    {
        try
        {
            // UseShellExecute = true lets the shell open folders and documents with their
            // associated handler instead of trying to run them as programs.
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            AppExceptionHandler.Show(this, _log, "Otevření selhalo", ex, "Nepodařilo se otevřít: " + path + "\n\n" + ex.Message);
        }
    }

    private void AppendLogLine(string line)
    {
        // Entries that arrive after the form is disposed are dropped instead of touching disposed
        // controls.
        if (IsDisposed)
        {
            return;
        }

        if (InvokeRequired)
        {
            // From another thread, the same method is queued onto the UI thread without blocking
            // the writer, and it runs there with InvokeRequired false.
            BeginInvoke(new Action<string>(AppendLogLine), line);
            return;
        }

        // Each entry goes both to the log page and to the activity log on the download page.
        logPage.txtLog.AppendText(line + Environment.NewLine);
        downloadPage.txtActivityLog.AppendText(line + Environment.NewLine);
    }
}
