/*
 * Exercises the messages page against a mailbox on a test IMAP server. A download through one main
 * window fills the index, and a second window then lists, filters, previews, opens attachments of,
 * moves and deletes those messages. The helpers seed the mailbox, select a row by subject and pump
 * the UI until async work ends, so every check runs after the page has settled. The subject is
 * read from the fourth list column, and the first column holds the attachment marker.
 */
using MailKit;

namespace MailDeskHelper.Tests;

public class MessagesPageTests
{
    /// <summary>
    /// A mailbox downloaded through the main window: an unread invoice with an attachment, a read
    /// HTML-only order and an older note.
    /// </summary>
    private static MainForm OpenDownloaded(out string user, string filter = "")
    {
        // The user is passed out so the move and delete tests can query the same server mailbox
        // after acting.
        user = ImapTestServer.NewUser();
        ImapTestServer.Append(user, "INBOX", seen: false,
            ImapTestServer.Message("Faktura za leden", new DateTime(2025, 2, 3, 9, 0, 0), "Platba do 15 dnů", "FAKTURA-01.pdf"));
        // The order is built by hand with an HTML-only body and a named sender; the search by
        // sender name and the entity decoding in the preview rely on both.
        var html = new MimeKit.MimeMessage { Subject = "Objednávka", Date = new DateTime(2025, 3, 4, 9, 0, 0), Body = new MimeKit.TextPart("html") { Text = "<p>Prosím o <b>termín</b> &amp; potvrzení</p>" } };
        html.From.Add(new MimeKit.MailboxAddress("Klientka", "klientka@example.cz"));
        ImapTestServer.Append(user, "INBOX", seen: true, html);
        ImapTestServer.Append(user, "Archiv", seen: true, ImapTestServer.Message("Stará poznámka", new DateTime(2025, 1, 10, 9, 0, 0)));
        var settings = ImapTestServer.Settings(user, "INBOX", "Archiv");
        // OpenMainForm clears the settings and index files and writes these settings. The download
        // then runs in a window that is disposed, so the second window shows only what the first
        // one stored.
        using (var first = Ui.OpenMainForm(settings: settings))
        {
            Ui.Await(first.StartDownloadAsync());
            // The folder list fetched here for the primary account is needed for the move menu
            // used later.
            Ui.Await(first.ListServerFoldersAsync(secondary: false));
        }

        // Built with new so the settings and index just written are kept; the filter argument
        // preloads the search box.
        var form = new MainForm(filter);
        form.Show();
        form.btnNavMessages.PerformClick();
        return form;
    }

    private static string[] Subjects(MainForm form) =>
        form.messagesPage.lvMessages.Items.Cast<ListViewItem>().Select(x => x.SubItems[3].Text).ToArray();

    private static void Select(MainForm form, string subject)
    {
        foreach (ListViewItem item in form.messagesPage.lvMessages.Items)
        {
            // Every item is set: true only on a match, so earlier selections are cleared before
            // the preview loads.
            item.Selected = item.SubItems[3].Text == subject;
        }

        // The preview is loaded asynchronously, so the UI is pumped until that task ends.
        Ui.Await(form.ShowSelectedMessageAsync());
    }

    /// <summary>
    /// The user lets go of the mouse after selecting text.
    /// </summary>
    private static void ReleaseMouse(Control control) =>
        typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
            .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

    [Fact]
    public void ListShowsTheIndexNewestFirstAndFilters()
    {
        using var form = OpenDownloaded(out _);
        var page = form.messagesPage;
        // Newest first across both folders: 4 March, then 3 February, then 10 January.
        Assert.Equal(new[] { "Objednávka", "Faktura za leden", "Stará poznámka" }, Subjects(form));
        var invoice = page.lvMessages.Items[1];
        // The unread invoice with an attachment gets the paperclip and a bold font; the read order
        // without attachments gets neither.
        Assert.Equal(("📎", true), (invoice.SubItems[0].Text, invoice.Font.Bold));
        Assert.Equal(("", false), (page.lvMessages.Items[0].SubItems[0].Text, page.lvMessages.Items[0].Font.Bold));
        Assert.Equal("Zobrazeno 3 zpráv ze složek: INBOX, Archiv", page.lblDisplayedFolders.Text);

        // The range 1 Feb to 3 Feb keeps the invoice dated 3 Feb at 9:00, so the To date counts
        // its whole day.
        page.dtMessagesFrom.Value = new DateTime(2025, 2, 1);
        page.dtMessagesTo.Value = new DateTime(2025, 2, 3);
        Assert.Equal(new[] { "Faktura za leden" }, Subjects(form));
        // The end date is reset to today so the searches below see all three messages.
        page.dtMessagesTo.Value = DateTime.Today;

        // The search matches the attachment file name regardless of case.
        page.txtSearchMessages.Text = "faktura-01";
        Assert.Equal(new[] { "Faktura za leden" }, Subjects(form));
        // The two words match different parts of one message (sender name in upper case, a body
        // word), so each word is matched on its own.
        page.txtSearchMessages.Text = "KLIENTKA potvrzení";
        Assert.Equal(new[] { "Objednávka" }, Subjects(form));
        page.txtSearchMessages.Text = "nic takového";
        Assert.Empty(Subjects(form));
        // With no match, the folder label changes to the empty-list text.
        Assert.Equal("Žádné zprávy k zobrazení.", page.lblDisplayedFolders.Text);
    }

    [Fact]
    public void FilterFromTheCommandLineOpensZpravyWithIt()
    {
        using (var form = OpenDownloaded(out _, "leden"))
        {
            Assert.Same(form.messagesPage, form.CurrentPage);
            Assert.Equal("leden", form.messagesPage.txtSearchMessages.Text);
            Assert.Equal(new[] { "Faktura za leden" }, Subjects(form));
        }

        // A preset filter stored in settings, unlike the constructor filter, leaves the window on
        // the download page but still filters the list.
        var settings = JsonStore.Load(AppPaths.SettingsFile, new AppSettings());
        settings.PresetMessageFilter = "poznámka";
        JsonStore.Save(AppPaths.SettingsFile, settings);
        using var preset = new MainForm();
        preset.Show();
        Assert.Same(preset.downloadPage, preset.CurrentPage);
        Assert.Equal(new[] { "Stará poznámka" }, Subjects(preset));
    }

    [Fact]
    public void PreviewFollowsTheChosenModeAndFallsBackFromWebView2()
    {
        using var form = OpenDownloaded(out _);
        var page = form.messagesPage;

        page.cmbDetailMessagePreviewMode.SelectedItem = MessagePreviewMode.PlainText;
        Select(form, "Faktura za leden");
        Assert.True(page.txtFallbackPreview.Visible && !page.rtbSafePreview.Visible);
        // In plain-text mode the preview begins with the sender header line and includes the body
        // text.
        Assert.StartsWith("Od: \"Pavel Odesílatel\" <pavel@example.cz>", page.txtFallbackPreview.Text);
        Assert.Contains("Platba do 15 dnů", page.txtFallbackPreview.Text);
        // Without a text selection the send button stays disabled.
        Assert.False(page.btnSendSelectedTextToDentistPlus.Enabled);

        page.cmbDetailMessagePreviewMode.SelectedItem = MessagePreviewMode.RichTextBox;
        Select(form, "Objednávka");
        Assert.True(page.rtbSafePreview.Visible && !page.txtFallbackPreview.Visible);
        // Choosing the mode on the messages page also sets the combo on the connection page.
        Assert.Equal(MessagePreviewMode.RichTextBox, form.connectionPage.cmbMessagePreviewMode.SelectedItem);
        Assert.Contains("Předmět: Objednávka", page.rtbSafePreview.Text);
        // The HTML entity is decoded and the tags are dropped, so the HTML-only body reads as
        // plain words.
        Assert.Contains("Prosím o termín & potvrzení", page.rtbSafePreview.Text);
        page.rtbSafePreview.Select(0, 3);
        Assert.Equal("Od:", page.rtbSafePreview.SelectedText);
        // The header label in the rich text preview is bold.
        Assert.True(page.rtbSafePreview.SelectionFont.Bold);
        ReleaseMouse(page.rtbSafePreview);
        // The send button is enabled only once the mouse is released over selected text.
        Assert.True(page.btnSendSelectedTextToDentistPlus.Enabled);

        page.cmbDetailMessagePreviewMode.SelectedItem = MessagePreviewMode.WebView2;
        Select(form, "Faktura za leden");
        // WebView2 does not start here, so the rich text box is shown instead and a warning is
        // logged, while the chosen mode is still saved.
        Assert.True(page.rtbSafePreview.Visible && !page.webPreview.Visible);
        Assert.Contains("Platba do 15 dnů", page.rtbSafePreview.Text);
        Assert.Contains("[WARN] WebView2 nelze spustit", form.logPage.txtLog.Text);
        Assert.Equal(MessagePreviewMode.WebView2, JsonStore.Load(AppPaths.SettingsFile, new AppSettings()).MessagePreviewMode);
    }

    [Fact]
    public void AttachmentsOpenAndCopyWithMissingFilesReported()
    {
        using var form = OpenDownloaded(out _);
        var page = form.messagesPage;
        Select(form, "Faktura za leden");
        // The invoice also carries logo.png. Names shorter than 9 characters sort first (logo.png
        // has 8), so the check does not depend on list order.
        Assert.Equal(new[] { "logo.png", "FAKTURA-01.pdf" }, page.lvAttachments.Items.Cast<ListViewItem>().Select(x => x.Text).OrderByDescending(x => x.Length < 9));
        var pdf = page.lvAttachments.Items.Cast<ListViewItem>().Single(x => x.Text == "FAKTURA-01.pdf");
        Assert.Equal("20 B", pdf.SubItems[1].Text);
        var logo = page.lvAttachments.Items.Cast<ListViewItem>().Single(x => x.Text == "logo.png");
        // The record behind each row sits in Tag. Deleting the logo's saved file makes it a
        // missing attachment.
        File.Delete(((AttachmentRecord)logo.Tag).FilePath);
        logo.Checked = true;
        pdf.Checked = true;

        // The watcher answers OK to each dialog so the missing-file warnings do not block the
        // test.
        using (var watcher = new DialogWatcher(DialogResult.OK))
        {
            page.btnCopyAttachments.PerformClick();
            // Copy puts only files that still exist on the clipboard, here just the PDF path.
            Assert.Equal(new[] { ((AttachmentRecord)pdf.Tag).FilePath }, Clipboard.GetFileDropList().Cast<string>());
            page.btnOpenAttachment.PerformClick();
            // Both copy and open report the missing logo in a dialog.
            Assert.Equal(new[] { "Chybějící přílohy", "Chybějící přílohy" }, watcher.Captions.Take(2));
        }

        Assert.Contains("[WARN] Chybějící soubory příloh: logo.png", form.logPage.txtLog.Text);
    }

    [Fact]
    public void MoveFollowsTheMessageToItsNewFolderAndUid()
    {
        using var form = OpenDownloaded(out var user);
        Select(form, "Faktura za leden");
        // The selected record object is kept so the test can watch it change in place after the
        // move.
        var email = form.SelectedMessage!;
        var oldUid = email.Uid;

        form.messagesPage.btnMoveServerMessage.PerformClick();
        // The move menu offers a single target, Archiv, and not the message's own INBOX.
        var target = form.MoveMenu!.Items.Cast<ToolStripItem>().Single();
        Assert.Equal("Archiv", target.Text);
        target.PerformClick();
        // The move runs asynchronously; the UI is pumped until the record's folder changes.
        Ui.PumpUntil(() => email.Folder == "Archiv");

        // IMAP UIDs belong to each mailbox, so the moved message gets a new UID and the record
        // takes it over.
        Assert.NotEqual(oldUid, email.Uid);
        // The index file on disk holds the new folder and UID as well.
        var saved = JsonStore.Load(AppPaths.IndexFile, new List<EmailRecord>()).Single(x => x.Subject == "Faktura za leden");
        Assert.Equal(("Archiv", email.Uid), (saved.Folder, saved.Uid));
        Assert.Contains("Faktura za leden", ImapTestServer.Subjects(user, "Archiv"));
        Assert.DoesNotContain("Faktura za leden", ImapTestServer.Subjects(user, "INBOX"));
    }

    [Fact]
    public void DeleteRemovesTheMessageFromTheServerOnly()
    {
        using var form = OpenDownloaded(out var user);
        Select(form, "Objednávka");
        var email = form.SelectedMessage!;

        // Yes confirms the delete dialog.
        using (new DialogWatcher(DialogResult.Yes))
        {
            form.messagesPage.btnDeleteServerMessage.PerformClick();
            Ui.PumpUntil(() => form.logPage.txtLog.Text.Contains("smazána ze serveru"));
        }

        Assert.Equal(new[] { "Faktura za leden" }, ImapTestServer.Subjects(user, "INBOX"));
        // The local .eml file and the index entry both remain, because deletion acts on the server
        // only.
        Assert.True(File.Exists(email.EmlPath));
        Assert.Contains(email, form.Index);
    }
}
