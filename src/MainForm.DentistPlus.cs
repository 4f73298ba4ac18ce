using Microsoft.Data.SqlClient;

namespace MailDeskHelper;

/// <summary>
/// DENTIST+: the connection card on Nastavení and the two "Do DENTIST+" buttons of Zprávy.
/// </summary>
public sealed partial class MainForm
{
    private string _dentistPlusUser = string.Empty;
    private string _dentistPlusDescription = string.Empty;

    private void InitializeDentistPlus()
    {
        connectionPage.btnRefreshDentistPlusConnection.Click += async (_, _) => await RefreshDentistPlusConnectionAsync();
        messagesPage.btnSendToDentistPlus.Click += async (_, _) => await SendAttachmentsToDentistPlusAsync();
        messagesPage.btnSendSelectedTextToDentistPlus.Click += async (_, _) => await SendSelectedTextToDentistPlusAsync();
        DescribeDentistPlusConnection(_settings.DentistPlusConnectionString);
    }

    /// <summary>
    /// Fills the card's server, database, auth and user from the connection string (nothing is
    /// opened); false when it is empty or cannot be read.
    /// </summary>
    internal bool DescribeDentistPlusConnection(string connectionString)
    {
        var page = connectionPage;
        try
        {
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                throw new ArgumentException("ConnectionString není nastaven. Doplň DentistPlusConnectionString do souboru " + AppPaths.SettingsFile + ".");
            }

            var builder = new SqlConnectionStringBuilder(connectionString);
            var integrated = builder.IntegratedSecurity;
            _dentistPlusUser = integrated ? Environment.UserDomainName + "\\" + Environment.UserName : builder.UserID;
            page.lblDentistPlusServer.Text = builder.DataSource;
            page.lblDentistPlusDatabase.Text = builder.InitialCatalog;
            page.lblDentistPlusAuth.Text = integrated ? "Windows" : "SQL";
            page.lblDentistPlusUser.Text = _dentistPlusUser;
            _dentistPlusDescription = $"{builder.DataSource}, databáze {builder.InitialCatalog}, ověření {page.lblDentistPlusAuth.Text}, uživatel {_dentistPlusUser}";
            SetDentistPlusStatus("?", AppTheme.Muted, "ConnectionString načten, spojení zatím neověřeno.");
            return true;
        }
        catch (Exception ex) when (ex is ArgumentException or FormatException)
        {
            _dentistPlusUser = string.Empty;
            _dentistPlusDescription = string.Empty;
            page.lblDentistPlusServer.Text = page.lblDentistPlusDatabase.Text = page.lblDentistPlusAuth.Text = page.lblDentistPlusUser.Text = "-";
            SetDentistPlusStatus("!", AppTheme.Danger, ex.Message);
            return false;
        }
    }

    private void SetDentistPlusStatus(string icon, Color color, string text)
    {
        connectionPage.lblDentistPlusStatusIcon.Text = icon;
        connectionPage.lblDentistPlusStatusIcon.ForeColor = color;
        connectionPage.lblDentistPlusStatus.Text = text;
    }

    /// <summary>
    /// Re-reads the connection string from settings.json, describes it and tests the connection.
    /// </summary>
    internal async Task RefreshDentistPlusConnectionAsync()
    {
        _settings.DentistPlusConnectionString = JsonStore.Load(AppPaths.SettingsFile, new AppSettings()).DentistPlusConnectionString;
        if (!DescribeDentistPlusConnection(_settings.DentistPlusConnectionString))
        {
            return;
        }

        SetDentistPlusStatus("…", AppTheme.Muted, "Ověřuji spojení…");
        try
        {
            await DentistPlusIntegrationService.TestConnectionAsync(_settings.DentistPlusConnectionString, CancellationToken.None);
            SetDentistPlusStatus("✓", AppTheme.Success, "Spojení na DENTIST+ je v pořádku.");
            _log.Info("Spojení na DENTIST+ ověřeno: " + _dentistPlusDescription);
        }
        catch (Exception ex)
        {
            SetDentistPlusStatus("✗", AppTheme.Danger, "Spojení selhalo: " + ex.Message);
            _log.Error("Spojení na DENTIST+ selhalo: " + ex.Message);
        }
    }

    /// <summary>
    /// Shows the patient form; its mode becomes the new default. Null when the user cancelled or
    /// no connection string is set (the user is told).
    /// </summary>
    private DentistPlusPatientRow? ChooseDentistPlusPatient()
    {
        if (!DescribeDentistPlusConnection(_settings.DentistPlusConnectionString))
        {
            MessageBox.Show(this, connectionPage.lblDentistPlusStatus.Text, "Do DENTIST+", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }

        using var form = new DentistPlusPatientSelectForm(_settings.DentistPlusConnectionString, _dentistPlusUser,
            _dentistPlusDescription, _settings.DentistPlusDefaultPatientSelectionMode);
        var result = form.ShowDialog(this);
        _settings.DentistPlusDefaultPatientSelectionMode = form.SelectedMode;
        SaveSettingsFile();
        return result == DialogResult.OK ? form.SelectedPatient : null;
    }

    private async Task SendAttachmentsToDentistPlusAsync()
    {
        var email = SelectedMessage;
        var chosen = ChosenAttachments;
        if (email == null || chosen.Count == 0)
        {
            MessageBox.Show(this, "Zaškrtni nebo vyber přílohy, které chceš odeslat do DENTIST+.", "Do DENTIST+", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        var attachments = GetExistingAttachments(chosen);
        if (attachments.Count == 0 || ChooseDentistPlusPatient() is not { } patient)
        {
            return;
        }

        try
        {
            await DentistPlusIntegrationService.InsertDocumentsAsync(_settings.DentistPlusConnectionString, patient, attachments,
                $"E-mail od {email.From}: {email.Subject} ({email.Date.LocalDateTime:dd.MM.yyyy})", _dentistPlusUser, CancellationToken.None);
            _log.Info($"Do DENTIST+ odesláno příloh: {attachments.Count}, pacient {patient.DisplayName} ({patient.Id}).");
            MessageBox.Show(this, $"Přílohy ({attachments.Count}) byly uloženy k pacientovi {patient.DisplayName}.", "Do DENTIST+", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            AppExceptionHandler.Show(this, _log, "Odeslání příloh do DENTIST+ selhalo", ex);
        }
    }

    private async Task SendSelectedTextToDentistPlusAsync()
    {
        var text = SelectedPreviewText.Trim();
        if (text.Length == 0)
        {
            MessageBox.Show(this, "Označ v náhledu zprávy text, který chceš odeslat do DENTIST+.", "Do DENTIST+", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (ChooseDentistPlusPatient() is not { } patient)
        {
            return;
        }

        try
        {
            await DentistPlusIntegrationService.InsertNoteAsync(_settings.DentistPlusConnectionString, patient, text, _dentistPlusUser, CancellationToken.None);
            _log.Info($"Do DENTIST+ odeslán text ({text.Length} znaků), pacient {patient.DisplayName} ({patient.Id}).");
            MessageBox.Show(this, $"Text byl uložen k pacientovi {patient.DisplayName}.", "Do DENTIST+", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            AppExceptionHandler.Show(this, _log, "Odeslání textu do DENTIST+ selhalo", ex);
        }
    }
}
