/*
 * Mutable progress data for a download run: message counts by outcome, the total bytes, and the
 * folder and message currently being processed.
 */
namespace MailDeskHelper;

public sealed class DownloadStats
{
    public int Total { get; set; }
    public int Downloaded { get; set; }
    public int Skipped { get; set; }
    public int Errors { get; set; }
    public long Bytes { get; set; }
    public string CurrentFolder { get; set; } = string.Empty;
    public string CurrentMessage { get; set; } = string.Empty;
}
