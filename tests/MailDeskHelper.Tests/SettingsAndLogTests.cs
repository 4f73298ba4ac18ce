/*
 * Checks that the settings page, the settings file and the log agree. Typed values survive a save
 * and a new window, and passwords reach the file only in protected form. Old plain passwords and
 * files in the legacy folders are taken over, protected values need their exact entropy, a theme
 * change repaints and is stored at once, and log lines reach both log views. The tests share the
 * settings and index files on disk, so they set those files up before opening a window.
 */
using System.Reflection;
using System.Text;

namespace MailDeskHelper.Tests;

public class SettingsAndLogTests
{
    [Fact]
    public void SettingsTypedIntoThePageSurviveSaveAndRestart()
    {
        using (var form = Ui.OpenMainForm())
        {
            form.btnNavSettings.PerformClick();
            var page = form.connectionPage;
            page.txtEmail.Text = "jana@example.cz";
            page.txtPassword.Text = "Tajne-heslo-1";
            page.txtHost.Text = "imap.example.cz";
            page.numPort.Value = 1143;
            page.chkSsl.Checked = false;
            page.chkCheckCertificateRevocation.Checked = false;
            page.txtSecondaryEmail.Text = "druhy@example.cz";
            page.txtSecondaryPassword.Text = "Druhe-heslo-2";
            page.txtSecondaryHost.Text = "imap2.example.cz";
            page.numSecondaryPort.Value = 2143;
            page.chkSecondarySsl.Checked = false;
            // Folder lines are trimmed and de-duplicated without regard to case: INBOX, " Archiv "
            // and inbox reload as INBOX and Archiv.
            page.txtFolders.Text = "INBOX\r\n Archiv \r\ninbox";
            page.txtSecondaryFolders.Text = "Sent";
            page.txtSavePath.Text = "/tmp/posta";
            page.dtFrom.Value = new DateTime(2025, 3, 1);
            page.dtTo.Value = new DateTime(2025, 4, 30);
            page.chkDownloadAttachments.Checked = false;
            page.chkSkipDuplicates.Checked = false;
            page.txtPresetMessageFilter.Text = "faktura";
            page.cmbMessagePreviewMode.SelectedItem = MessagePreviewMode.PlainText;
            // Saving also pushes the preview mode to the messages page combo.
            page.btnSaveAndConnect.PerformClick();
            Assert.Equal(MessagePreviewMode.PlainText, form.messagesPage.cmbDetailMessagePreviewMode.SelectedItem);
        }

        var json = File.ReadAllText(AppPaths.SettingsFile);
        // Neither password appears as plain text; the primary one is stored under
        // PasswordEncrypted with a dpapi: prefix.
        Assert.DoesNotContain("heslo", json);
        Assert.Contains("\"PasswordEncrypted\": \"dpapi:", json);

        using var reopened = new MainForm();
        var reloaded = reopened.connectionPage;
        // Port values come back as decimals, dates are compared by day, and the folder text's
        // newlines are normalised before comparing.
        Assert.Equal(
            new object[] { "jana@example.cz", "Tajne-heslo-1", "imap.example.cz", 1143m, false, false, "druhy@example.cz", "Druhe-heslo-2", "imap2.example.cz", 2143m, false, "INBOX\r\nArchiv", "Sent", "/tmp/posta", new DateTime(2025, 3, 1), new DateTime(2025, 4, 30), false, false, "faktura", MessagePreviewMode.PlainText },
            new object[] { reloaded.txtEmail.Text, reloaded.txtPassword.Text, reloaded.txtHost.Text, reloaded.numPort.Value, reloaded.chkSsl.Checked, reloaded.chkCheckCertificateRevocation.Checked, reloaded.txtSecondaryEmail.Text, reloaded.txtSecondaryPassword.Text, reloaded.txtSecondaryHost.Text, reloaded.numSecondaryPort.Value, reloaded.chkSecondarySsl.Checked, reloaded.txtFolders.Text.Replace(Environment.NewLine, "\r\n"), reloaded.txtSecondaryFolders.Text, reloaded.txtSavePath.Text, reloaded.dtFrom.Value.Date, reloaded.dtTo.Value.Date, reloaded.chkDownloadAttachments.Checked, reloaded.chkSkipDuplicates.Checked, reloaded.txtPresetMessageFilter.Text, reloaded.cmbMessagePreviewMode.SelectedItem! });
    }

    [Fact]
    public void LegacyPlainPasswordLoadsAndTheNextSaveDropsIt()
    {
        // The index is removed, and the settings file is written in the old shape with plain
        // Password fields for both accounts.
        File.Delete(AppPaths.IndexFile);
        Directory.CreateDirectory(AppPaths.RoamingDataRoot);
        File.WriteAllText(AppPaths.SettingsFile, "{ \"Email\": \"a@b.cz\", \"Password\": \"stare-heslo\", \"SecondaryAccount\": { \"Email\": \"c@d.cz\", \"Password\": \"druhe-stare\" } }");

        using var form = new MainForm();
        Assert.Equal("stare-heslo", form.connectionPage.txtPassword.Text);
        Assert.Equal("druhe-stare", form.connectionPage.txtSecondaryPassword.Text);
        // SaveSettings reports success as true.
        Assert.True(form.SaveSettings());

        var json = File.ReadAllText(AppPaths.SettingsFile);
        Assert.DoesNotContain("stare", json);
        // After the save, the plain Password key is gone along with the old password text.
        Assert.DoesNotContain("\"Password\"", json);
    }

    [Fact]
    public void LegacyImapStahovacDataIsMigratedBeforeTheSettingsLoad()
    {
        // The legacy data lives under the legacy app name in both the roaming and the local
        // application data folders.
        var legacyRoaming = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppPaths.LegacyAppName);
        var legacyLocal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppPaths.LegacyAppName);
        Directory.CreateDirectory(legacyRoaming);
        Directory.CreateDirectory(legacyLocal);
        File.WriteAllText(Path.Combine(legacyRoaming, "settings.json"), "{ \"Email\": \"test@example.cz\", \"Password\": \"stare-heslo\", \"Host\": \"127.0.0.1\", \"Port\": 10143, \"UseSsl\": false, \"SavePath\": \"/tmp/stara-posta\", \"FromDate\": \"2025-01-01T00:00:00\" }");
        File.WriteAllText(Path.Combine(legacyLocal, "index.json"), "[ { \"Id\": \"1\", \"Uid\": 1, \"Subject\": \"Stará zpráva\", \"Date\": \"2025-02-03T09:00:00+01:00\" } ]");
        try
        {
            // OpenMainForm deletes the current settings and index, so what the window shows can
            // only come from the legacy files.
            var form = Ui.OpenMainForm();
            var page = form.connectionPage;
            Assert.Equal(("test@example.cz", "stare-heslo", "/tmp/stara-posta"), (page.txtEmail.Text, page.txtPassword.Text, page.txtSavePath.Text));
            form.btnNavMessages.PerformClick();
            Assert.Equal("Stará zpráva", Assert.Single(form.messagesPage.lvMessages.Items.Cast<ListViewItem>()).SubItems[3].Text);
            // Closing stores the settings, now with the password in protected form.
            form.Close();

            var json = File.ReadAllText(AppPaths.SettingsFile);
            Assert.Contains("\"Email\": \"test@example.cz\"", json);
            Assert.Contains("\"PasswordEncrypted\": \"dpapi:", json);
            Assert.DoesNotContain("stare-heslo", json);
        }
        finally
        {
            // The legacy folders are removed so the other tests start without them.
            Directory.Delete(legacyRoaming, recursive: true);
            Directory.Delete(legacyLocal, recursive: true);
        }
    }

    [Fact]
    public void ProtectedValuesAreBoundToTheirEntropy()
    {
        // ProtectBytes is private and static, so it is reached through reflection to protect bytes
        // with the legacy entropy.
        var protectBytes = typeof(ProtectedSettingsValue).GetMethod("ProtectBytes", BindingFlags.NonPublic | BindingFlags.Static)!;
        var legacy = (byte[])protectBytes.Invoke(null, new object[] { Encoding.UTF8.GetBytes("heslo z ImapStahovac"), Encoding.UTF8.GetBytes("ImapStahovac.Settings.v1") });

        // Unprotect still reads a dpapi: value made with the legacy entropy.
        Assert.Equal("heslo z ImapStahovac", ProtectedSettingsValue.Unprotect("dpapi:" + Convert.ToBase64String(legacy)));
        // Wrong entropy gives an empty string, not an exception.
        Assert.Equal(string.Empty, ProtectedSettingsValue.UnprotectWithEntropy(legacy, Encoding.UTF8.GetBytes("jina entropie")));
        // Extra characters inserted after the prefix spoil the payload, and Unprotect again
        // returns an empty string.
        Assert.Equal(string.Empty, ProtectedSettingsValue.Unprotect(ProtectedSettingsValue.Protect("x").Replace("dpapi:", "dpapi:AAAA")));
    }

    [Fact]
    public void ThemeChoiceRepaintsAtOnceAndIsStored()
    {
        try
        {
            using var form = Ui.OpenMainForm();
            var dark = AppTheme.GetTheme("dark");
            // Choosing a theme in the combo takes effect at once, with no save button.
            form.connectionPage.cmbTheme.SelectedItem = dark;

            Assert.Equal("dark", AppTheme.CurrentThemeId);
            Assert.Equal(dark.WindowBackColor, form.BackColor);
            Assert.Equal(dark.SidebarBackColor, form.sidebar.BackColor);
            Assert.Equal(dark.CardBackColor, form.downloadPage.cardProgress.BackColor);
            Assert.Equal("dark", JsonStore.Load(AppPaths.SettingsFile, new AppSettings()).ThemeId);
        }
        finally
        {
            // The global theme is reset for the other tests.
            AppTheme.SetCurrentTheme(AppTheme.DefaultThemeId);
        }
    }

    [Fact]
    public void LogPageShowsTheLogAndEachNewLine()
    {
        // A line written through a separate LogService before any window exists still shows, so
        // the log page reads existing log content when it opens.
        new LogService().Info("Řádek před otevřením okna");
        using var form = Ui.OpenMainForm();
        Assert.Contains("Řádek před otevřením okna", form.logPage.txtLog.Text);

        // A save writes an INFO line that reaches both the log page and the download page's
        // activity box.
        form.SaveSettings();
        Assert.Contains("[INFO] Nastavení uloženo.", form.logPage.txtLog.Text);
        Assert.Contains("[INFO] Nastavení uloženo.", form.downloadPage.txtActivityLog.Text);
    }
}
