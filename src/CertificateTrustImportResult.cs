/*
 * Result of a certificate trust import: counts of imported, skipped and failed certificates plus
 * messages. HasAnyCertificate is true when any count is above zero.
 */
namespace MailDeskHelper;

public sealed class CertificateTrustImportResult
{
    public List<string> Messages { get; } = new();

    public int ImportedCount { get; init; }

    public int SkippedCount { get; init; }

    public int FailedCount { get; init; }

    public bool HasAnyCertificate => ImportedCount > 0 || SkippedCount > 0 || FailedCount > 0;
}
