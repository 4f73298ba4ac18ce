/*
 * Helpers for a local IMAP server on port 10143 without TLS: unique users, settings that point at
 * them, and test messages with text, HTML, an inline image and an optional attachment. Append
 * stores messages in a folder and returns their UIDs, and Subjects reads the subjects back.
 */
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;

namespace MailDeskHelper.Tests;

/// <summary>
/// The dovecot that tests/run.sh starts: every user name logs in with "heslo" and gets its own
/// empty mailbox, so each test takes a new user.
/// </summary>
internal static class ImapTestServer
{
    public const int Port = 10143;
    public const string Password = "heslo";

    /// <summary>
    /// "u" plus 12 hex digits of a new GUID gives a name no earlier test has used, so the mailbox
    /// starts empty.
    /// </summary>
    public static string NewUser() => "u" + Guid.NewGuid().ToString("N").Substring(0, 12) + "@example.cz";

    /// <summary>
    /// UseSsl = false matches the plain connection in Connect. The save path is per user under the
    /// temp folder, and the date range covers all of 2025.
    /// </summary>
    public static AppSettings Settings(string user, params string[] folders) => new()
    {
        Email = user,
        Password = Password,
        Host = "127.0.0.1",
        Port = Port,
        UseSsl = false,
        Folders = folders.ToList(),
        SavePath = Path.Combine(Path.GetTempPath(), "maildesk-test", user),
        FromDate = new DateTime(2025, 1, 1),
        ToDate = new DateTime(2025, 12, 31)
    };

    /// <summary>
    /// The caller owns the returned client and must dispose it.
    /// </summary>
    public static ImapClient Connect(string user)
    {
        var client = new ImapClient();
        client.Connect("127.0.0.1", Port, SecureSocketOptions.None);
        client.Authenticate(user, Password);
        return client;
    }

    public static MimeMessage Message(string subject, DateTime date, string text = "Dobrý den.", string? attachmentName = null)
    {
        // The HTML body refers to cid:logo, and the linked resource below carries that ContentId,
        // so every message has one inline part besides any attachment.
        var body = new BodyBuilder { TextBody = text, HtmlBody = $"<p><b>{text}</b><img src=\"cid:logo\"></p>" };
        body.LinkedResources.Add("logo.png", new byte[] { 137, 80, 78, 71 }).ContentId = "logo";
        if (attachmentName != null)
        {
            // The content is "obsah " followed by the name in UTF-8, so its size is known, e.g. 17
            // bytes for faktura.pdf.
            body.Attachments.Add(attachmentName, System.Text.Encoding.UTF8.GetBytes("obsah " + attachmentName));
        }

        var message = new MimeMessage
        {
            Subject = subject,
            Date = date,
            Body = body.ToMessageBody()
        };
        message.From.Add(new MailboxAddress("Pavel Odesílatel", "pavel@example.cz"));
        message.To.Add(new MailboxAddress("Recepce", "recepce@example.cz"));
        return message;
    }

    /// <summary>
    /// Creates the folder when needed and appends the messages; returns their UIDs.
    /// </summary>
    public static List<uint> Append(string user, string folderName, bool seen, params MimeMessage[] messages)
    {
        using var client = Connect(user);
        // INBOX is opened directly. Any other name is looked for among the top-level folders of
        // the first personal namespace and created when it is missing.
        var folder = folderName == "INBOX"
            ? client.Inbox
            : client.GetFolder(client.PersonalNamespaces[0]).GetSubfolders().FirstOrDefault(x => x.FullName == folderName)
              ?? client.GetFolder(client.PersonalNamespaces[0]).Create(folderName, true);
        // Relies on the server reporting the UID of each appended message.
        var uids = messages.Select(message => folder.Append(message, seen ? MessageFlags.Seen : MessageFlags.None)!.Value.Id).ToList();
        client.Disconnect(true);
        return uids;
    }

    public static List<string> Subjects(string user, string folderName)
    {
        using var client = Connect(user);
        var folder = client.GetFolder(folderName);
        folder.Open(FolderAccess.ReadOnly);
        // An empty folder returns an empty list without a fetch.
        var subjects = folder.Count == 0
            ? new List<string>()
            : folder.Fetch(0, -1, MessageSummaryItems.Envelope).Select(x => x.Envelope.Subject).ToList();
        client.Disconnect(true);
        return subjects;
    }
}
