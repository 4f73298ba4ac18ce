/*
 * Data shapes for one stored email and its attachments. An email is identified by its account,
 * folder and IMAP UID, and carries its headers, text and HTML bodies, and the path of its saved
 * .eml file. Each attachment records its file details. Every string and list property starts
 * non-null.
 */
namespace MailDeskHelper;

public sealed class EmailRecord
{
    public string Id { get; set; } = string.Empty;

    /// <summary>
    /// Identifikátor účtu, ze kterého byl e-mail stažen. Hodnota "primary" zachovává kompatibilitu se starším indexem.
    /// </summary>
    public string AccountId { get; set; } = "primary";

    /// <summary>
    /// AccountName is stored next to AccountId, but AppSettings.GetAccountForRecord matches only
    /// AccountId.
    /// </summary>
    public string AccountName { get; set; } = string.Empty;

    public uint Uid { get; set; }
    public string Folder { get; set; } = "INBOX";
    public string Subject { get; set; } = string.Empty;
    public string From { get; set; } = string.Empty;
    public string To { get; set; } = string.Empty;
    public DateTimeOffset Date { get; set; }
    public string TextBody { get; set; } = string.Empty;
    public string HtmlBody { get; set; } = string.Empty;
    public string EmlPath { get; set; } = string.Empty;
    /// <summary>
    /// IsRead starts as true, so a record whose JSON lacks the field counts as read.
    /// </summary>
    public bool IsRead { get; set; } = true;
    public List<AttachmentRecord> Attachments { get; set; } = new();
}

public sealed class AttachmentRecord
{
    public string FileName { get; set; } = string.Empty;
    public string ContentType { get; set; } = string.Empty;
    public long SizeBytes { get; set; }
    public string FilePath { get; set; } = string.Empty;
    public bool IsInline { get; set; }
    public string ContentId { get; set; } = string.Empty;
}
