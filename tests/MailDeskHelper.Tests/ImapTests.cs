/*
 * Runs full downloads against the local IMAP server and checks the index file, the saved files,
 * the page metrics and the log. Each test uses a new user through ImapTestServer, so mailboxes do
 * not affect each other.
 */
namespace MailDeskHelper.Tests;

public class ImapTests
{
    /// <summary>
    /// INBOX gets one message inside the range with an attachment and one dated 2024-12-31, outside
    /// it. Archiv gets one message already marked read, on the last evening of the range.
    /// </summary>
    private static MainForm OpenWithMailbox(out string user, out AppSettings settings)
    {
        user = ImapTestServer.NewUser();
        ImapTestServer.Append(user, "INBOX", seen: false,
            ImapTestServer.Message("Faktura 1", new DateTime(2025, 5, 2, 10, 0, 0), attachmentName: "faktura.pdf"),
            ImapTestServer.Message("Mimo období", new DateTime(2024, 12, 31, 10, 0, 0)));
        ImapTestServer.Append(user, "Archiv", seen: true,
            ImapTestServer.Message("Objednávka", new DateTime(2025, 12, 31, 23, 0, 0), "Text objednávky"));
        settings = ImapTestServer.Settings(user, "INBOX", "Archiv");
        return Ui.OpenMainForm(settings: settings);
    }

    [Fact]
    public void DownloadOfTwoFoldersSavesFilesAndRecordsWithinTheDateRange()
    {
        using var form = OpenWithMailbox(out var user, out var settings);
        Ui.Await(form.StartDownloadAsync());

        var index = JsonStore.Load(AppPaths.IndexFile, new List<EmailRecord>());
        // "Mimo období" is missing because its date lies before FromDate. "Objednávka" at 23:00 on
        // 31 December is present, so the end date counts as a whole day.
        Assert.Equal(new[] { "Faktura 1", "Objednávka" }, index.Select(x => x.Subject).OrderBy(x => x));
        var invoice = index.Single(x => x.Subject == "Faktura 1");
        Assert.Equal(("primary", user, "INBOX", false), (invoice.AccountId, invoice.AccountName, invoice.Folder, invoice.IsRead));
        // Addresses are stored as display name in quotes followed by the address in angle
        // brackets.
        Assert.Equal("\"Pavel Odesílatel\" <pavel@example.cz>", invoice.From);
        Assert.Equal("\"Recepce\" <recepce@example.cz>", invoice.To);
        Assert.Equal("Dobrý den.", invoice.TextBody.Trim());
        Assert.Contains("cid:logo", invoice.HtmlBody);
        Assert.StartsWith(settings.SavePath, invoice.EmlPath);
        Assert.Contains("Subject: Faktura 1", File.ReadAllText(invoice.EmlPath));
        var attachment = invoice.Attachments.Single(x => x.FileName == "faktura.pdf");
        // 17 is the byte length of "obsah faktura.pdf".
        Assert.Equal(("obsah faktura.pdf", 17L, false), (File.ReadAllText(attachment.FilePath), attachment.SizeBytes, attachment.IsInline));
        var inline = invoice.Attachments.Single(x => x.IsInline);
        Assert.Equal(("logo", "image/png"), (inline.ContentId, inline.ContentType));
        Assert.True(File.Exists(inline.FilePath));
        // Archiv's message was appended with the Seen flag, so IsRead is true.
        Assert.True(index.Single(x => x.Subject == "Objednávka").IsRead);

        // Total must be 2, with both in-range messages downloaded and none skipped.
        Assert.Equal((3, 2, 0), (form.LastDownloadStats.Total + 1, form.LastDownloadStats.Downloaded, form.LastDownloadStats.Skipped));
        Assert.Equal("2", form.downloadPage.lblMetricMessagesValue.Text);
        // 3 is faktura.pdf plus the inline logo of each of the two downloaded messages.
        Assert.Equal("3", form.downloadPage.lblMetricAttachmentsValue.Text);
        Assert.Contains("Stahování dokončeno: staženo 2", form.downloadPage.txtActivityLog.Text);
    }

    [Fact]
    public void SecondRunSkipsDownloadedMessagesButFetchesOneWhoseFileIsGone()
    {
        using var form = OpenWithMailbox(out _, out _);
        Ui.Await(form.StartDownloadAsync());
        var first = form.Index.Single(x => x.Subject == "Objednávka");
        // Deleting the saved .eml makes this message count as not downloaded on the next run.
        File.Delete(first.EmlPath);

        Ui.Await(form.StartDownloadAsync());
        // The message whose file is gone is fetched again, and the other one is skipped.
        Assert.Equal((1, 1), (form.LastDownloadStats.Downloaded, form.LastDownloadStats.Skipped));
        Assert.True(File.Exists(first.EmlPath));
        // The fetched-again message does not add a second record.
        Assert.Equal(2, form.Index.Count);
    }

    [Fact]
    public void FailingMessageIsCountedAndTheRunGoesOn()
    {
        using var form = OpenWithMailbox(out _, out var settings);
        Directory.CreateDirectory(settings.SavePath);
        // A file where the account's folder should be makes every message of that account fail.
        var accountDirectory = Path.Combine(settings.SavePath, settings.Email);
        // A file with the account's name blocks the folder the account's messages are saved into,
        // so both in-range messages fail.
        File.WriteAllText(accountDirectory, "");

        Ui.Await(form.StartDownloadAsync());
        // Both failures are counted and the run still finishes, as the completion line in the log
        // shows.
        Assert.Equal((2, 0), (form.LastDownloadStats.Errors, form.LastDownloadStats.Downloaded));
        Assert.Equal("2", form.downloadPage.lblMetricErrorsValue.Text);
        Assert.Contains("[ERROR]", form.logPage.txtLog.Text);
        Assert.Contains("Stahování dokončeno", form.logPage.txtLog.Text);
    }

    [Fact]
    public void WrongPasswordFailsTheConnectionTestWithALoggedError()
    {
        using var form = Ui.OpenMainForm(settings: ImapTestServer.Settings(ImapTestServer.NewUser(), "INBOX"));
        // The settings written by OpenMainForm log in, since the server accepts the standard
        // password.
        Assert.True(Ui.Await(form.TestConnectionsAsync(JsonStore.Load(AppPaths.SettingsFile, new AppSettings()))));
        Assert.Equal("OK", form.downloadPage.lblMetricStatusValue.Text);

        form.btnNavSettings.PerformClick();
        form.connectionPage.txtPassword.Text = "spatne";
        form.connectionPage.btnTestConnection.PerformClick();
        // The click handler finishes asynchronously, so messages are pumped until the status turns
        // to the error state.
        Ui.PumpUntil(() => form.downloadPage.lblMetricStatusValue.Text == "Chyba");
        Assert.Contains("[ERROR] Připojení k účtu", form.logPage.txtLog.Text);
    }

    [Fact]
    public void FolderListingFillsCachedServerFolders()
    {
        var user = ImapTestServer.NewUser();
        ImapTestServer.Append(user, "Archiv", seen: false, ImapTestServer.Message("x", DateTime.Now));
        using var form = Ui.OpenMainForm(settings: ImapTestServer.Settings(user, "INBOX"));

        Ui.Await(form.ListServerFoldersAsync(secondary: false));
        // The listed folders are stored in settings.json, sorted in this order.
        Assert.Equal(new[] { "Archiv", "INBOX" }, JsonStore.Load(AppPaths.SettingsFile, new AppSettings()).CachedServerFolders);
        Assert.Contains("Archiv", form.logPage.txtLog.Text);
    }

    [Fact]
    public void StopCancelsARunningDownload()
    {
        var user = ImapTestServer.NewUser();
        ImapTestServer.Append(user, "INBOX", seen: false,
            Enumerable.Range(1, 40).Select(i => ImapTestServer.Message("Zpráva " + i, new DateTime(2025, 6, 1))).ToArray());
        using var form = Ui.OpenMainForm(settings: ImapTestServer.Settings(user, "INBOX"));

        // The user clicks Zastavit once the first message is in the index.
        form.downloadPage.lblMetricMessagesValue.TextChanged += (_, _) => form.downloadPage.btnStopDownload.PerformClick();
        Ui.Await(form.StartDownloadAsync());

        Assert.InRange(form.LastDownloadStats.Downloaded, 1, 39);
        Assert.Contains("Stahování přerušeno", form.logPage.txtLog.Text);
        // The index file holds exactly the downloaded messages, so it is written even when the run
        // is cancelled.
        Assert.Equal(form.LastDownloadStats.Downloaded, JsonStore.Load(AppPaths.IndexFile, new List<EmailRecord>()).Count);
    }

    [Fact]
    public void DeleteLocalMessagesEmptiesIndexAndFiles()
    {
        using var form = OpenWithMailbox(out _, out _);
        Ui.Await(form.StartDownloadAsync());
        var files = form.Index.SelectMany(x => x.Attachments.Select(a => a.FilePath).Append(x.EmlPath)).ToList();

        form.DeleteLocalMessages();
        // The default passed here is a list with one record, so the assertion passes only when the
        // index file exists and holds an empty list.
        Assert.Empty(JsonStore.Load(AppPaths.IndexFile, new List<EmailRecord> { new() }));
        Assert.DoesNotContain(files, File.Exists);
        Assert.Equal("0", form.downloadPage.lblMetricMessagesValue.Text);
    }
}
