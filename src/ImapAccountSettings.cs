/*
 * One IMAP account's connection settings, password and folder list, stored in the same JSON shape
 * that AppSettings uses for its primary account. The password is encrypted into PasswordEncrypted
 * for storage, and an old plain "Password" key is converted on load. NormalizeFolders trims and
 * deduplicates the folder list and falls back to INBOX. IsConfigured requires an email, a host and
 * a positive port.
 */
using System.Text.Json.Serialization;

namespace MailDeskHelper;

public sealed class ImapAccountSettings
{
    public string Id { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;

    [JsonIgnore]
    public string Password { get; set; } = string.Empty;
    public string PasswordEncrypted { get; set; } = string.Empty;

    [JsonPropertyName("Password")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LegacyPlainPassword { get; set; }

    public string Host { get; set; } = string.Empty;
    public int Port { get; set; } = 993;
    public bool UseSsl { get; set; } = true;
    public bool CheckCertificateRevocation { get; set; } = true;
    public List<string> Folders { get; set; } = new() { "INBOX" };
    public List<string> CachedServerFolders { get; set; } = new();

    /// <summary>
    /// IsConfigured is computed from other fields and is not stored. AppSettings uses it to decide
    /// which accounts GetConfiguredAccounts returns.
    /// </summary>
    [JsonIgnore]
    public bool IsConfigured =>
        !string.IsNullOrWhiteSpace(Email) &&
        !string.IsNullOrWhiteSpace(Host) &&
        Port > 0;

    public void NormalizeAfterLoad()
    {
        if (!string.IsNullOrWhiteSpace(PasswordEncrypted))
        {
            Password = ProtectedSettingsValue.Unprotect(PasswordEncrypted);
        }
        else if (!string.IsNullOrEmpty(LegacyPlainPassword))
        {
            Password = LegacyPlainPassword;
            PasswordEncrypted = ProtectedSettingsValue.Protect(Password);
        }

        LegacyPlainPassword = null;
        NormalizeFolders();
    }

    public void PrepareForSave()
    {
        // Protect turns an empty password into an empty string, so PasswordEncrypted is then also
        // empty.
        PasswordEncrypted = ProtectedSettingsValue.Protect(Password);
        LegacyPlainPassword = null;
        NormalizeFolders();
    }

    public void NormalizeFolders()
    {
        Folders = Folders
            .Select(x => x.Trim())
            .Where(x => x.Length > 0)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToList();

        if (Folders.Count == 0)
        {
            Folders.Add("INBOX");
        }
    }
}
