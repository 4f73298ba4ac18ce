/*
 * Builds the Zprávy page from the shared index: it filters by date range and search words, lists
 * matches newest first, and shows the selected message's attachments and text in one of three
 * previews. A selection change runs ShowSelectedMessageAsync, which fills the attachment list and
 * switches previews through SetVisiblePreview; RefreshMessageList rebuilds the rows and calls it
 * again. Server actions find the message's account with GetAccountForRecord; a move rewrites the
 * record and saves the index, while a server delete leaves the record in place. The move menu
 * offers the folder lists cached on the settings by the Nastavení folder buttons.
 */
using System.Collections.Specialized;
using System.Net;
using System.Text.RegularExpressions;

namespace MailDeskHelper;

/// <summary>
/// Zprávy page: the message list, preview, attachments and the server actions.
/// </summary>
public sealed partial class MainForm
{
    /// <summary>
    /// Set after the first WebView2 failure, so later selections go straight to the RichTextBox and
    /// the warning is logged once.
    /// </summary>
    private bool _webViewUnavailable;
    /// <summary>
    /// Kept so the previous menu can be disposed when a new one is built.
    /// </summary>
    private ContextMenuStrip? _moveMenu;

    private void InitializeMessagesPage()
    {
        var page = messagesPage;
        // A non-empty start-up filter replaces the saved preset filter.
        page.txtSearchMessages.Text = _startupFilter.Length > 0 ? _startupFilter : _settings.PresetMessageFilter;
        // Without a saved FromDate the range starts one year before today.
        page.dtMessagesFrom.Value = _settings.FromDate ?? DateTime.Today.AddYears(-1);
        page.dtMessagesTo.Value = DateTime.Today;
        // Each change to a date or the search text rebuilds the list.
        page.dtMessagesFrom.ValueChanged += (_, _) => RefreshMessageList();
        page.dtMessagesTo.ValueChanged += (_, _) => RefreshMessageList();
        page.txtSearchMessages.TextChanged += (_, _) => RefreshMessageList();
        page.lvMessages.SelectedIndexChanged += async (_, _) => await ShowSelectedMessageAsync();
        page.btnOpenAttachment.Click += (_, _) => OpenChosenAttachments();
        page.btnCopyAttachments.Click += (_, _) => CopyChosenAttachments();
        page.btnMoveServerMessage.Click += (_, _) => ShowMoveMenu();
        page.btnDeleteServerMessage.Click += async (_, _) =>
        {
            // Does nothing without a selection; the confirmation names the subject.
            if (SelectedMessage is { } email &&
                MessageBox.Show(this, $"Smazat zprávu „{email.Subject}“ ze serveru? Lokální kopie zůstane.", "Smazat ze serveru",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                await DeleteSelectedMessageOnServerAsync();
            }
        };
        // Mono raises no SelectionChanged, and TextBox has none: mouse and key releases cover
        // a selection made by the user.
        page.rtbSafePreview.SelectionChanged += (_, _) => UpdateSendSelectedTextButton();
        // Both text previews update the button on mouse and key release.
        foreach (var preview in new TextBoxBase[] { page.rtbSafePreview, page.txtFallbackPreview })
        {
            preview.MouseUp += (_, _) => UpdateSendSelectedTextButton();
            preview.KeyUp += (_, _) => UpdateSendSelectedTextButton();
        }
        RefreshMessageList();
    }

    /// <summary>
    /// The first selected row's Tag, set to its EmailRecord by RefreshMessageList; null when
    /// nothing is selected.
    /// </summary>
    internal EmailRecord? SelectedMessage =>
        messagesPage.lvMessages.SelectedItems.Count > 0 ? messagesPage.lvMessages.SelectedItems[0].Tag as EmailRecord : null;

    /// <summary>
    /// A message matches when any word of the search (e.g. the preset "a@b.cz c@d.cz") occurs,
    /// ignoring case, in its subject, sender, recipients, text or attachment names.
    /// </summary>
    private static bool MatchesSearch(EmailRecord email, string[] words) =>
        words.Length == 0 || words.Any(word =>
            new[] { email.Subject, email.From, email.To, email.TextBody.Length > 0 ? email.TextBody : email.HtmlBody }
                .Concat(email.Attachments.Select(x => x.FileName))
                .Any(text => text.Contains(word, StringComparison.CurrentCultureIgnoreCase)));

    internal void RefreshMessageList()
    {
        var page = messagesPage;
        // The end bound is midnight after the last day and is compared with <, so the whole last
        // day counts: 1.3.–5.3. keeps messages up to 5.3. 23:59.
        var from = page.dtMessagesFrom.Value.Date;
        var to = page.dtMessagesTo.Value.Date.AddDays(1);
        // A null separator array splits on whitespace and empty entries are dropped, so a blank
        // box gives no words and every message matches.
        var words = page.txtSearchMessages.Text.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
        // The record date is compared in local time, like the pickers.
        var messages = _index
            .Where(x => x.Date.LocalDateTime >= from && x.Date.LocalDateTime < to && MatchesSearch(x, words))
            .OrderByDescending(x => x.Date)
            .ToList();

        // BeginUpdate and EndUpdate keep the list from repainting after every added row.
        page.lvMessages.BeginUpdate();
        page.lvMessages.Items.Clear();
        foreach (var email in messages)
        {
            // Columns: a paperclip when any non-inline attachment exists, local date, sender,
            // subject.
            var item = new ListViewItem(new[]
            {
                email.Attachments.Any(x => !x.IsInline) ? "📎" : string.Empty,
                email.Date.LocalDateTime.ToString("dd.MM.yyyy HH:mm"),
                email.From,
                email.Subject
            }) { Tag = email };
            if (!email.IsRead)
            {
                // Unread messages are shown in bold.
                item.Font = new Font(page.lvMessages.Font, FontStyle.Bold);
            }

            page.lvMessages.Items.Add(item);
        }

        page.lvMessages.EndUpdate();
        // Distinct folders ignoring case, in order of first appearance in the newest-first list.
        var folders = messages.Select(x => x.Folder).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        page.lblDisplayedFolders.Text = folders.Count == 0
            ? "Žádné zprávy k zobrazení."
            : $"Zobrazeno {messages.Count} zpráv ze složek: {string.Join(", ", folders)}";
        // Clearing the items also cleared the selection, so this resets the preview and
        // attachments; the task is not awaited.
        _ = ShowSelectedMessageAsync();
    }

    /// <summary>
    /// Shows the selected message in the chosen MessagePreviewMode; where WebView2 cannot start,
    /// the reason is logged once and the RichTextBox preview is used.
    /// </summary>
    internal async Task ShowSelectedMessageAsync()
    {
        var page = messagesPage;
        var email = SelectedMessage;
        // Attachments are filled first in every mode; a null message empties the list.
        FillAttachments(email);
        var mode = _settings.MessagePreviewMode;
        // WebView2 is tried only with a message and before any failure; otherwise the code falls
        // through to the text previews.
        if (mode == MessagePreviewMode.WebView2 && email != null && !_webViewUnavailable)
        {
            try
            {
                await page.webPreview.EnsureCoreWebView2Async();
                // An HTML body goes in as is; a text-only body is HTML-encoded inside pre so it
                // shows literally with its line breaks.
                page.webPreview.NavigateToString(email.HtmlBody.Length > 0
                    ? email.HtmlBody
                    : "<pre>" + WebUtility.HtmlEncode(email.TextBody) + "</pre>");
                SetVisiblePreview(page.webPreview);
                return;
            }
            catch (Exception ex)
            {
                // After this the mode is still WebView2, so the code below shows the RichTextBox.
                _webViewUnavailable = true;
                _log.Warning("WebView2 nelze spustit, náhled se zobrazí v RichTextBox: " + ex.Message);
            }
        }

        // With no message both text previews are cleared; in WebView2 mode the RichTextBox is then
        // the visible one.
        if (email == null)
        {
            page.rtbSafePreview.Clear();
            page.txtFallbackPreview.Clear();
        }
        else if (mode == MessagePreviewMode.PlainText)
        {
            // Header lines, a blank line, then the body.
            page.txtFallbackPreview.Text = string.Join(Environment.NewLine, GetHeaderLines(email).Append(string.Empty).Append(GetBodyText(email)));
        }
        else
        {
            var rtb = page.rtbSafePreview;
            rtb.Clear();
            foreach (var line in GetHeaderLines(email))
            {
                // SelectionFont applies to the text appended next, so each header line comes out
                // bold.
                rtb.SelectionFont = new Font(rtb.Font, FontStyle.Bold);
                rtb.AppendText(line + "\n");
            }

            // Back to the normal font for the body.
            rtb.SelectionFont = rtb.Font;
            // CRLF becomes \n to match the header lines.
            rtb.AppendText("\n" + GetBodyText(email).Replace("\r\n", "\n"));
            // Caret to the start with no selection, so the send button is disabled when
            // SetVisiblePreview checks it.
            rtb.Select(0, 0);
        }

        // Any mode but PlainText, including WebView2 after a failure, shows the RichTextBox.
        SetVisiblePreview(mode == MessagePreviewMode.PlainText ? page.txtFallbackPreview : page.rtbSafePreview);
    }

    private void SetVisiblePreview(Control preview)
    {
        foreach (var control in new Control[] { messagesPage.webPreview, messagesPage.rtbSafePreview, messagesPage.txtFallbackPreview })
        {
            // Exactly one of the three previews ends up visible.
            control.Visible = ReferenceEquals(control, preview);
        }

        // The button follows the selection of the preview just shown.
        UpdateSendSelectedTextButton();
    }

    private static IEnumerable<string> GetHeaderLines(EmailRecord email) => new[]
    {
        "Od: " + email.From,
        "Komu: " + email.To,
        "Datum: " + email.Date.LocalDateTime.ToString("dd.MM.yyyy HH:mm"),
        "Předmět: " + email.Subject
    };

    /// <summary>
    /// The text part, else the HTML part as plain text (tags dropped, entities decoded).
    /// </summary>
    private static string GetBodyText(EmailRecord email)
    {
        // The text part wins; with no HTML part the text part is returned even when empty.
        if (email.TextBody.Length > 0 || email.HtmlBody.Length == 0)
        {
            return email.TextBody;
        }

        // Script, style and head elements go first with their content, matched lazily across
        // lines, so their text does not appear.
        var text = Regex.Replace(email.HtmlBody, @"(?is)<(script|style|head)\b.*?</\1>", string.Empty);
        // Line-breaking tags become newlines before all other tags are dropped.
        text = Regex.Replace(text, @"(?i)<br\s*/?>|</p>|</div>|</tr>|</li>", "\n");
        // Example: "<p>A&amp;B</p><br>C" becomes "A&B", a blank line, then "C".
        text = Regex.Replace(text, "<[^>]*>", string.Empty);
        return WebUtility.HtmlDecode(text).Trim();
    }

    /// <summary>
    /// The selection of whichever text preview is visible; with the WebView2 preview shown this is
    /// empty.
    /// </summary>
    internal string SelectedPreviewText =>
        messagesPage.rtbSafePreview.Visible ? messagesPage.rtbSafePreview.SelectedText
        : messagesPage.txtFallbackPreview.Visible ? messagesPage.txtFallbackPreview.SelectedText
        : string.Empty;

    private void UpdateSendSelectedTextButton()
    {
        // A selection of only whitespace leaves the button disabled.
        messagesPage.btnSendSelectedTextToDentistPlus.Enabled = SelectedPreviewText.Trim().Length > 0;
    }

    private void FillAttachments(EmailRecord? email)
    {
        var list = messagesPage.lvAttachments;
        list.BeginUpdate();
        list.Items.Clear();
        foreach (var attachment in email?.Attachments ?? new List<AttachmentRecord>())
        {
            // The Tag holds the record that ChosenAttachments reads back.
            list.Items.Add(new ListViewItem(new[] { attachment.FileName, FormatSize(attachment.SizeBytes) }) { Tag = attachment });
        }

        list.EndUpdate();
    }

    /// <summary>
    /// The checked attachments, else the selected ones.
    /// </summary>
    internal List<AttachmentRecord> ChosenAttachments
    {
        get
        {
            var list = messagesPage.lvAttachments;
            // Checked boxes take precedence over the row selection.
            var items = list.CheckedItems.Count > 0 ? list.CheckedItems.Cast<ListViewItem>() : list.SelectedItems.Cast<ListViewItem>();
            return items.Select(x => (AttachmentRecord)x.Tag).ToList();
        }
    }

    /// <summary>
    /// Tells the user which chosen files are missing on disk and returns the ones that exist.
    /// </summary>
    private List<AttachmentRecord> GetExistingAttachments(List<AttachmentRecord> chosen)
    {
        var missing = LocalMessageFileService.GetMissingAttachments(chosen);
        if (missing.Count > 0)
        {
            var names = string.Join(Environment.NewLine, missing.Select(x => x.FileName));
            _log.Warning("Chybějící soubory příloh: " + string.Join(", ", missing.Select(x => x.FileName)));
            MessageBox.Show(this, "Tyto přílohy nejsou na disku (stáhni zprávy znovu):" + Environment.NewLine + names,
                "Chybějící přílohy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // Except yields distinct items, so duplicates are dropped as well.
        return chosen.Except(missing).ToList();
    }

    private void OpenChosenAttachments()
    {
        foreach (var attachment in GetExistingAttachments(ChosenAttachments))
        {
            // Each existing file is opened on its own; after a missing-file warning the rest still
            // open.
            OpenWithShell(attachment.FilePath);
        }
    }

    private void CopyChosenAttachments()
    {
        var existing = GetExistingAttachments(ChosenAttachments);
        // With nothing chosen, or all chosen files missing, the clipboard is left unchanged.
        if (existing.Count == 0)
        {
            return;
        }

        var files = new StringCollection();
        files.AddRange(existing.Select(x => x.FilePath).ToArray());
        // A file-drop list, so the files can be pasted as files elsewhere.
        Clipboard.SetFileDropList(files);
        _log.Info($"Do schránky zkopírováno příloh: {files.Count}.");
    }

    private void ShowMoveMenu()
    {
        if (SelectedMessage is not { } email)
        {
            return;
        }

        // Target folders come from the account owning this message, without its current folder
        // (compared ignoring case).
        var folders = _settings.GetAccountForRecord(email).CachedServerFolders
            .Where(x => !string.Equals(x, email.Folder, StringComparison.OrdinalIgnoreCase))
            .ToList();
        // Empty when the list was never loaded or holds only the current folder.
        if (folders.Count == 0)
        {
            MessageBox.Show(this, "Seznam složek účtu není načtený. Načti ho na stránce Nastavení (Složky 1. účtu / Složky 2. účtu).",
                "Přesunout", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The previous menu is disposed before a new one replaces it.
        _moveMenu?.Dispose();
        _moveMenu = new ContextMenuStrip();
        foreach (var folder in folders)
        {
            // Each item captures its own folder name for the move.
            _moveMenu.Items.Add(folder, null, async (_, _) => await MoveSelectedMessageAsync(folder));
        }

        // Opens just below the button.
        _moveMenu.Show(messagesPage.btnMoveServerMessage, new Point(0, messagesPage.btnMoveServerMessage.Height));
    }

    internal ContextMenuStrip? MoveMenu => _moveMenu;

    /// <summary>
    /// Moves the selected message on the server; its record's Folder and Uid follow and the index
    /// is saved.
    /// </summary>
    internal async Task MoveSelectedMessageAsync(string targetFolder)
    {
        if (SelectedMessage is not { } email)
        {
            return;
        }

        try
        {
            var newUid = await ImapService.MoveMessageAsync(_settings.GetAccountForRecord(email), email, targetFolder, CancellationToken.None);
            _log.Info($"Zpráva „{email.Subject}“ přesunuta ze složky {email.Folder} do {targetFolder}.");
            email.Folder = targetFolder;
            // A null new Uid keeps the old one.
            email.Uid = newUid ?? email.Uid;
            // Id is account, folder and Uid: account acc, folder Archiv and Uid 42 give
            // "acc:Archiv:42".
            email.Id = $"{email.AccountId}:{email.Folder}:{email.Uid}";
            // Saved so the new folder and Uid survive a restart.
            JsonStore.Save(AppPaths.IndexFile, _index);
            RefreshMessageList();
        }
        catch (Exception ex)
        {
            AppExceptionHandler.Show(this, _log, "Přesun zprávy selhal", ex);
        }
    }

    /// <summary>
    /// Deletes the selected message on the server (flag deleted, expunge); the local copy stays.
    /// </summary>
    internal async Task DeleteSelectedMessageOnServerAsync()
    {
        if (SelectedMessage is not { } email)
        {
            return;
        }

        try
        {
            // The record stays in _index and the list is not rebuilt.
            await ImapService.DeleteMessageAsync(_settings.GetAccountForRecord(email), email, CancellationToken.None);
            _log.Info($"Zpráva „{email.Subject}“ smazána ze serveru (složka {email.Folder}); lokální kopie zůstává.");
        }
        catch (Exception ex)
        {
            AppExceptionHandler.Show(this, _log, "Smazání zprávy ze serveru selhalo", ex);
        }
    }
}
