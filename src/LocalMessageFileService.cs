/*
 * Checks on disk whether an email's saved .eml file and, when asked, each of its attachment files
 * still exist.
 */
using System.IO;

namespace MailDeskHelper;

public static class LocalMessageFileService
{
    public static List<AttachmentRecord> GetMissingAttachments(IEnumerable<AttachmentRecord> attachments) =>
        attachments.Where(attachment => !File.Exists(attachment.FilePath)).ToList();

    /// <summary>
    /// With includeAttachments false, only the .eml file is checked.
    /// </summary>
    public static bool HasRequiredFiles(EmailRecord email, bool includeAttachments) =>
        File.Exists(email.EmlPath) && (!includeAttachments || GetMissingAttachments(email.Attachments).Count == 0);
}
