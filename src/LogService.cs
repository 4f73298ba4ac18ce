/*
 * Appends timestamped, level-tagged lines to the application log file after masking password
 * values. It raises an event with each written line and can read the whole log back.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace MailDeskHelper;

public sealed class LogService
{
    public event Action<string>? EntryWritten;

    public void Info(string message) => Write("INFO", message);

    public void Warning(string message) => Write("WARN", message);

    public void Error(string message) => Write("ERROR", message);

    private void Write(string level, string message)
    {
        AppPaths.Ensure();
        // Redaction is case-insensitive, and each value ends at a semicolon or line break. For
        // example, "Pwd: x;y" becomes "Pwd: ***;y" and "password=abc" becomes "password=***".
        var sanitized = RedactSensitiveData(message);
        var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {sanitized}";
        File.AppendAllText(AppPaths.LogFile, line + Environment.NewLine);
        // Subscribers are notified only after the append succeeds, and they receive the same
        // redacted line that was written to the file.
        EntryWritten?.Invoke(line);
    }

    private static string RedactSensitiveData(string? message)
    {
        if (string.IsNullOrEmpty(message))
        {
            return string.Empty;
        }

        var redacted = Regex.Replace(
            message,
            @"(?i)(password|pwd)\s*=\s*([^;\r\n]+)",
            "$1=***");

        return Regex.Replace(
            redacted,
            @"(?i)(password|pwd)\s*:\s*([^;\r\n]+)",
            "$1: ***");
    }

    public string ReadAll()
    {
        AppPaths.Ensure();
        // A missing log file yields an empty string instead of an exception.
        return File.Exists(AppPaths.LogFile) ? File.ReadAllText(AppPaths.LogFile) : string.Empty;
    }
}
