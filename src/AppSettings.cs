/*
 * Holds the user's settings as they go to and from settings.json: the primary IMAP account stored
 * inline, one secondary account, download options, the preview mode, window placement and other
 * options. The password is kept in memory in Password and written only in encrypted form as
 * PasswordEncrypted. An old plain "Password" JSON key is read into LegacyPlainPassword and
 * converted on load. NormalizeAfterLoad and PrepareForSave, called by JsonStore, repair the enums,
 * the folders and the secondary account. GetConfiguredAccounts and GetAccountForRecord return the
 * primary account as a separate ImapAccountSettings copy.
 */
using System.Text.Json.Serialization;

namespace MailDeskHelper;

public sealed class AppSettings
{
    public string Email { get; set; } = string.Empty;

    /// <summary>
    /// Password is never serialized; it only exists in memory after NormalizeAfterLoad decrypts it.
    /// </summary>
    [JsonIgnore]
    public string Password { get; set; } = string.Empty;
    public string PasswordEncrypted { get; set; } = string.Empty;

    /// <summary>
    /// The old plain-text JSON key "Password" is read into this property. It is written only when
    /// non-null, and both normalize methods set it to null.
    /// </summary>
    [JsonPropertyName("Password")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LegacyPlainPassword { get; set; }

    public string Host { get; set; } = string.Empty;
    public int Port { get; set; } = 993;
    public bool UseSsl { get; set; } = true;
    public bool CheckCertificateRevocation { get; set; } = true;

    public ImapAccountSettings SecondaryAccount { get; set; } = CreateEmptySecondaryAccount();

    public string SavePath { get; set; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
        "IMAP Stahovac");

    /// <summary>
    /// The defaults are taken when the object is created: FromDate is 1 January of the current year
    /// and ToDate is today.
    /// </summary>
    public DateTime? FromDate { get; set; } = new DateTime(DateTime.Today.Year, 1, 1);
    public DateTime? ToDate { get; set; } = DateTime.Today;
    public bool DownloadAttachments { get; set; } = true;
    public bool SkipDuplicates { get; set; } = true;
    public string PresetMessageFilter { get; set; } = string.Empty;
    public string ThemeId { get; set; } = "light";
    /// <summary>
    /// Typ renderéru pro hodnotu v ComboBoxu Zobrazení zprávy.
    /// Pole UseFormattedMessagePreview zůstává kvůli čitelnosti staršího kódu jen jako odvozený pomocný příznak.
    /// </summary>
    public MessagePreviewMode MessagePreviewMode { get; set; } = MessagePreviewMode.RichTextBox;

    /// <summary>
    /// Both flags are recomputed from MessagePreviewMode on every load and save, so any value
    /// stored for them is overwritten.
    /// </summary>
    public bool UseFormattedMessagePreview { get; set; } = true;

    public bool UseWebView2HtmlPreview { get; set; } = false;

    public string DentistPlusConnectionString { get; set; } = string.Empty;
    public DentistPlusPatientSelectionMode DentistPlusDefaultPatientSelectionMode { get; set; } = DentistPlusPatientSelectionMode.TodayActions;
    public List<string> Folders { get; set; } = new() { "INBOX" };
    public List<string> CachedServerFolders { get; set; } = new();

    public int? WindowLeft { get; set; }
    public int? WindowTop { get; set; }
    public int? WindowWidth { get; set; }
    public int? WindowHeight { get; set; }
    public bool WindowMaximized { get; set; }

    public void NormalizeAfterLoad()
    {
        // The encrypted value wins over a legacy one. If decryption fails, Unprotect returns an
        // empty string, so Password ends up empty.
        if (!string.IsNullOrWhiteSpace(PasswordEncrypted))
        {
            Password = ProtectedSettingsValue.Unprotect(PasswordEncrypted);
        }
        else if (!string.IsNullOrEmpty(LegacyPlainPassword))
        {
            Password = LegacyPlainPassword;
            // A legacy plain-text password is encrypted at once, and LegacyPlainPassword is nulled
            // below, so the next save writes only the encrypted form.
            PasswordEncrypted = ProtectedSettingsValue.Protect(Password);
        }

        LegacyPlainPassword = null;
        NormalizeDentistPlusDefaults();
        NormalizeMessagePreviewMode();
        NormalizeFolders();
        // A JSON null for SecondaryAccount would leave the property null despite its initializer,
        // so it is rebuilt here before use.
        SecondaryAccount ??= CreateEmptySecondaryAccount();
        EnsureSecondaryAccountDefaults();
        SecondaryAccount.NormalizeAfterLoad();
    }

    public void PrepareForSave()
    {
        PasswordEncrypted = ProtectedSettingsValue.Protect(Password);
        LegacyPlainPassword = null;
        NormalizeDentistPlusDefaults();
        NormalizeMessagePreviewMode();
        NormalizeFolders();
        SecondaryAccount ??= CreateEmptySecondaryAccount();
        EnsureSecondaryAccountDefaults();
        SecondaryAccount.PrepareForSave();
    }

    /// <summary>
    /// Lists are copied with ToList, so changes made through the snapshot never reach these
    /// settings; changes to its other fields are not written back either.
    /// </summary>
    public ImapAccountSettings CreatePrimaryAccountSnapshot()
    {
        return new ImapAccountSettings
        {
            Id = "primary",
            DisplayName = string.IsNullOrWhiteSpace(Email) ? "Hlavní účet" : Email,
            Email = Email,
            Password = Password,
            Host = Host,
            Port = Port,
            UseSsl = UseSsl,
            CheckCertificateRevocation = CheckCertificateRevocation,
            Folders = Folders.ToList(),
            CachedServerFolders = CachedServerFolders.ToList()
        };
    }

    /// <summary>
    /// This is a lazy iterator: the secondary account is repaired only when enumeration gets past
    /// the primary one.
    /// </summary>
    public IEnumerable<ImapAccountSettings> GetConfiguredAccounts()
    {
        var primary = CreatePrimaryAccountSnapshot();
        if (primary.IsConfigured)
        {
            yield return primary;
        }

        SecondaryAccount ??= CreateEmptySecondaryAccount();
        EnsureSecondaryAccountDefaults();
        if (SecondaryAccount.IsConfigured)
        {
            yield return SecondaryAccount;
        }
    }

    public ImapAccountSettings GetAccountForRecord(EmailRecord email)
    {
        var secondary = SecondaryAccount;
        // Only a match with the secondary Id selects it. Any other AccountId, including "primary"
        // or an unknown value, resolves to the primary snapshot.
        if (secondary != null && string.Equals(email.AccountId, secondary.Id, StringComparison.OrdinalIgnoreCase))
        {
            return secondary;
        }

        return CreatePrimaryAccountSnapshot();
    }

    private void NormalizeDentistPlusDefaults()
    {
        // Enum.IsDefined catches numbers read from JSON that have no named member; such a value
        // falls back to TodayActions.
        if (!Enum.IsDefined(typeof(DentistPlusPatientSelectionMode), DentistPlusDefaultPatientSelectionMode))
        {
            DentistPlusDefaultPatientSelectionMode = DentistPlusPatientSelectionMode.TodayActions;
        }
    }

    private void NormalizeMessagePreviewMode()
    {
        if (!Enum.IsDefined(typeof(MessagePreviewMode), MessagePreviewMode))
        {
            MessagePreviewMode = MessagePreviewMode.RichTextBox;
        }

        // WebView2 makes both flags true, RichTextBox makes formatted true and WebView2 false, and
        // PlainText makes both false.
        UseFormattedMessagePreview = MessagePreviewMode != MessagePreviewMode.PlainText;
        UseWebView2HtmlPreview = MessagePreviewMode == MessagePreviewMode.WebView2;
    }

    private void NormalizeFolders()
    {
        // Trims, drops blanks and removes case-insensitive duplicates, keeping the first spelling:
        // [" INBOX ", "inbox", ""] becomes ["INBOX"], and an empty result gets INBOX added.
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

    private void EnsureSecondaryAccountDefaults()
    {
        // These defaults fill gaps left by hand-edited or older JSON. An Id of "secondary" is what
        // GetAccountForRecord matches against EmailRecord.AccountId.
        if (string.IsNullOrWhiteSpace(SecondaryAccount.Id))
        {
            SecondaryAccount.Id = "secondary";
        }

        if (string.IsNullOrWhiteSpace(SecondaryAccount.DisplayName))
        {
            SecondaryAccount.DisplayName = "Druhý účet";
        }

        if (SecondaryAccount.Port <= 0)
        {
            SecondaryAccount.Port = 993;
        }
    }

    private static ImapAccountSettings CreateEmptySecondaryAccount()
    {
        return new ImapAccountSettings
        {
            Id = "secondary",
            DisplayName = "Druhý účet",
            Port = 993,
            UseSsl = true,
            CheckCertificateRevocation = true,
            Folders = new List<string> { "INBOX" }
        };
    }
}
