/*
 * Shows a fixed-size dialog with the product title, the running assembly's version and a status
 * line, plus buttons to check for updates, import certificates or close. The caller supplies the
 * update check as a delegate; without one, the update button starts disabled. The certificate
 * import asks for confirmation, calls CertificateTrustService and reports its counts and messages.
 * Errors from either action are shown through AppExceptionHandler inside the handlers.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MailDeskHelper;

public sealed class AboutForm : Form
{
    private readonly Func<IWin32Window, Task>? _checkForUpdatesAsync;
    /// <summary>
    /// Guards against a second update check starting while one is still awaited; it is reset in the
    /// finally block.
    /// </summary>
    private bool _isCheckingForUpdates;
    private System.ComponentModel.IContainer? components = null;
    private Label lblTitle = null!;
    private Label lblVersion = null!;
    private Label lblDescription = null!;
    private Label lblUpdateStatus = null!;
    private AppButton btnUpdate = null!;
    private AppButton btnInstallCertificates = null!;
    private AppButton btnClose = null!;
    private Label label_Autor = null!;

    /// <summary>
    /// InitializeComponent must run first, because it creates the labels and buttons that the
    /// following lines configure.
    /// </summary>
    public AboutForm(Icon? icon = null, Func<IWin32Window, Task>? checkForUpdatesAsync = null)
    {
        _checkForUpdatesAsync = checkForUpdatesAsync;
        InitializeComponent();
        if (icon is not null) Icon = icon;
        var assembly = Assembly.GetExecutingAssembly();
        // Prefers the informational version, then the assembly version number, and falls back to
        // fixed text when neither exists.
        var version = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
                      ?? assembly.GetName().Version?.ToString()
                      ?? "neuvedeno";
        lblVersion.Text = "Verze: " + version;
        AppTheme.ApplyVisuals(this);
        btnUpdate.Kind = AppButtonKind.Secondary;
        btnInstallCertificates.Kind = AppButtonKind.Secondary;
        btnClose.Kind = AppButtonKind.Primary;
        btnUpdate.Enabled = _checkForUpdatesAsync is not null;
        // The async lambda does not rethrow, because CheckForUpdatesAsync catches failures from
        // the delegate itself.
        btnUpdate.Click += async (_, _) => await CheckForUpdatesAsync();
        btnInstallCertificates.Click += (_, _) => InstallCertificates();
    }

    private async Task CheckForUpdatesAsync()
    {
        // Returns quietly if there is no delegate, or if a check is already running.
        if (_checkForUpdatesAsync is null || _isCheckingForUpdates) return;

        try
        {
            _isCheckingForUpdates = true;
            btnUpdate.Enabled = false;
            btnUpdate.Text = "Kontroluji…";
            lblUpdateStatus.Text = "Kontroluji dostupnost aktualizace.";
            // The delegate receives this form as its IWin32Window argument.
            await _checkForUpdatesAsync(this);
            lblUpdateStatus.Text = "Kontrola aktualizace dokončena.";
        }
        catch (Exception exception)
        {
            lblUpdateStatus.Text = "Kontrola aktualizace selhala.";
            AppExceptionHandler.Show(this, null, "Kontrola aktualizace selhala", exception,
                "Kontrola aktualizace selhala.\n\n" + exception.Message);
        }
        finally
        {
            // This runs after both success and failure, so the button always becomes usable again
            // and gets its label back.
            _isCheckingForUpdates = false;
            btnUpdate.Enabled = true;
            btnUpdate.Text = "Aktualizovat";
        }
    }

    private void InstallCertificates()
    {
        var message =
            "Aplikace se pokusí načíst veřejné certifikáty přímo z podpisu spuštěného EXE a přidat je do úložiště aktuálního uživatele.\n\nPodpisový certifikát aplikace se vloží do Trusted Publishers.\nKořenová CA, pokud je v podpisu dostupná nebo jde o self-signed certifikát, se vloží do Trusted Root Certification Authorities.\nMezilehlé CA se vloží do Intermediate Certification Authorities.\n\nPokud vedle EXE existuje složka Certificates, importují se navíc i veřejné .cer/.crt certifikáty z této složky.\n\nImportujte pouze certifikáty, kterým opravdu důvěřujete. Pokračovat?";
        // Any answer other than Yes, including closing the box, cancels the import.
        if (MessageBox.Show(
                this,
                message,
                "Instalace certifikátů",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) != DialogResult.Yes)
        {
            return;
        }

        try
        {
            var result = CertificateTrustService.ImportTrustedCertificatesToCurrentUser();
            // When the service found no certificates, the counts are replaced by a single notice.
            var summary = result.HasAnyCertificate
                ? $"Import dokončen. Přidáno: {result.ImportedCount}, již existovalo: {result.SkippedCount}, chyb: {result.FailedCount}."
                : "Nebyly nalezeny žádné certifikáty k importu.";

            // The Information icon is used only when at least one certificate was imported and
            // none failed. For example, 0 imported and 3 skipped gives Warning.
            MessageBox.Show(
                this,
                summary + "\n\n" + string.Join("\n", result.Messages),
                "Instalace certifikátů",
                MessageBoxButtons.OK,
                result.ImportedCount > 0 && result.FailedCount == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
        catch (Exception exception)
        {
            AppExceptionHandler.Show(this, null, "Instalace certifikátů selhala", exception, null);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        lblTitle = new Label();
        lblVersion = new Label();
        lblDescription = new Label();
        lblUpdateStatus = new Label();
        btnUpdate = new AppButton();
        btnInstallCertificates = new AppButton();
        btnClose = new AppButton();
        label_Autor = new Label();
        SuspendLayout();
        // 
        // lblTitle
        // 
        lblTitle.Font = new Font("Segoe UI Semibold", 16F);
        lblTitle.Location = new Point(24, 24);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(580, 34);
        lblTitle.TabIndex = 0;
        lblTitle.Text = "MailDesk Helper";
        // 
        // lblVersion
        // 
        lblVersion.Location = new Point(26, 72);
        lblVersion.Name = "lblVersion";
        lblVersion.Size = new Size(580, 26);
        lblVersion.TabIndex = 1;
        lblVersion.Text = "Verze:";
        // 
        // lblDescription
        // 
        lblDescription.Location = new Point(26, 106);
        lblDescription.Name = "lblDescription";
        lblDescription.Size = new Size(580, 38);
        lblDescription.TabIndex = 2;
        lblDescription.Text = "Nástroj pro stahování, prohlížení a správu zpráv z IMAP serveru.";
        // 
        // lblUpdateStatus
        // 
        lblUpdateStatus.ForeColor = Color.FromArgb(91, 105, 129);
        lblUpdateStatus.Location = new Point(26, 151);
        lblUpdateStatus.Name = "lblUpdateStatus";
        lblUpdateStatus.Size = new Size(580, 22);
        lblUpdateStatus.TabIndex = 3;
        lblUpdateStatus.Text = "Aktualizaci lze zkontrolovat ručně.";
        // 
        // btnUpdate
        // 
        btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnUpdate.BackColor = Color.White;
        btnUpdate.FlatStyle = FlatStyle.Flat;
        btnUpdate.Font = new Font("Segoe UI", 11F);
        btnUpdate.ForeColor = Color.FromArgb(22, 33, 55);
        btnUpdate.Location = new Point(246, 190);
        btnUpdate.Name = "btnUpdate";
        btnUpdate.Size = new Size(128, 34);
        btnUpdate.TabIndex = 4;
        btnUpdate.Text = "Aktualizovat";
        btnUpdate.UseVisualStyleBackColor = false;
        // 
        // btnInstallCertificates
        // 
        btnInstallCertificates.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnInstallCertificates.BackColor = Color.White;
        btnInstallCertificates.FlatStyle = FlatStyle.Flat;
        btnInstallCertificates.Font = new Font("Segoe UI", 11F);
        btnInstallCertificates.ForeColor = Color.FromArgb(22, 33, 55);
        btnInstallCertificates.Location = new Point(382, 190);
        btnInstallCertificates.Name = "btnInstallCertificates";
        btnInstallCertificates.Size = new Size(132, 34);
        btnInstallCertificates.TabIndex = 5;
        btnInstallCertificates.Text = "Certifikáty";
        btnInstallCertificates.UseVisualStyleBackColor = false;
        // 
        // btnClose
        // 
        btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnClose.BackColor = Color.White;
        btnClose.DialogResult = DialogResult.OK;
        btnClose.FlatStyle = FlatStyle.Flat;
        btnClose.Font = new Font("Segoe UI", 11F);
        btnClose.ForeColor = Color.FromArgb(22, 33, 55);
        btnClose.Location = new Point(518, 190);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(96, 34);
        btnClose.TabIndex = 6;
        btnClose.Text = "Zavřít";
        btnClose.UseVisualStyleBackColor = false;
        // 
        // label_Autor
        // 
        label_Autor.AutoSize = true;
        label_Autor.Location = new Point(24, 202);
        label_Autor.Name = "label_Autor";
        label_Autor.Size = new Size(143, 17);
        label_Autor.TabIndex = 7;
        label_Autor.Text = "(c) 2026, Jana Example";
        // 
        // AboutForm
        // 
        AcceptButton = btnClose;
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(628, 236);
        Controls.Add(label_Autor);
        Controls.Add(btnUpdate);
        Controls.Add(btnInstallCertificates);
        Controls.Add(lblUpdateStatus);
        Controls.Add(lblTitle);
        Controls.Add(lblVersion);
        Controls.Add(lblDescription);
        Controls.Add(btnClose);
        Font = new Font("Segoe UI", 9.5F);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "AboutForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "O programu";
        ResumeLayout(false);
        PerformLayout();
    }
}
