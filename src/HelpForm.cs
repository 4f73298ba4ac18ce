/*
 * Shows a fixed-size help dialog that explains what is needed to set up mail download over IMAP.
 * It holds a static text and three links that open provider help pages in the default browser. The
 * constructor builds the controls, stores a URL in each link's Tag, fills the text and then runs
 * the shared theme pass. The lines after that pass set the text box border, its background and the
 * link colours, so they are the final values.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MailDeskHelper;

public sealed class HelpForm : Form
{
    /// <summary>
    /// These are the targets of the three links. Each is stored in its link's Tag and read back by
    /// OpenHelpLink.
    /// </summary>
    private const string SeznamHelpUrl = "https://o-seznam.cz/napoveda/email/mohlo-by-se-hodit/postovni-programy-a-aplikace/";
    private const string GoogleHelpUrl = "https://developers.google.com/workspace/gmail/imap/imap-smtp";
    private const string GoogleHelpPassAppUrl = "https://myaccount.google.com/apppasswords";

    private System.ComponentModel.IContainer? components = null;
    private CardPanel cardHelp = null!;
    private Label labelTitle = null!;
    private Label labelSubtitle = null!;
    private RichTextBox richTextBoxHelp = null!;
    private Label labelLinksTitle = null!;
    private LinkLabel linkSeznam = null!;
    private LinkLabel linkGoogle = null!;
    private AppButton btnClose = null!;
    private LinkLabel linkGooglePasswordApp = null!;

    public HelpForm(Icon? icon = null)
    {
        InitializeComponent();

        // The default icon is replaced only when one is passed.
        if (icon is not null)
        {
            Icon = icon;
        }

        btnClose.Kind = AppButtonKind.Primary;
        // This handler closes the form even when it is shown modeless. When it is shown modally,
        // the button's DialogResult of OK would close it anyway.
        btnClose.Click += (_, _) => Close();

        // Each link carries its own URL, so a single handler serves all three.
        linkSeznam.Tag = SeznamHelpUrl;
        linkGoogle.Tag = GoogleHelpUrl;
        linkGooglePasswordApp.Tag = GoogleHelpPassAppUrl;
        linkSeznam.LinkClicked += OpenHelpLink;
        linkGoogle.LinkClicked += OpenHelpLink;
        linkGooglePasswordApp.LinkClicked += OpenHelpLink;

        richTextBoxHelp.Text = BuildHelpText();
        // This clears the selection and puts the caret at the start of the text.
        richTextBoxHelp.Select(0, 0);

        AppTheme.ApplyVisuals(this);
        richTextBoxHelp.BorderStyle = BorderStyle.None;
        richTextBoxHelp.BackColor = AppTheme.Surface;
        ApplyLinkTheme();
    }

    /// <summary>
    /// The help is plain text with blank lines between sections. The numbers and bullet marks are
    /// literal characters, not list formatting.
    /// </summary>
    private static string BuildHelpText()
    {
        return "IMAP je způsob, jak poštovní program pracuje se schránkou přímo na mailovém serveru. Zprávy zůstávají na serveru a aplikace si je podle nastavení stáhne nebo zobrazí.\n\n" +
               "Co je potřeba zjistit od uživatele nebo správce e-mailu:\n\n" +
               "1. E-mailovou adresu a přihlašovací jméno. U většiny poskytovatelů je přihlašovací jméno celé e-mailové adresa.\n" +
               "2. Heslo ke schránce.\n" +
               "3. Adresu IMAP serveru, port a typ zabezpečení. Nejčastěji se používá port 993 a SSL/TLS.\n" +
               "4. Složky, ze kterých se mají zprávy stahovat. Název složky musí přesně odpovídat tomu, jak ho vrací server.\n\n" +
               "Doporučený postup:\n\n" +
               "• Nejdřív vyzkoušet přihlášení v nastavení připojení.\n" +
               "• Potom načíst seznam složek ze serveru (v logu jsou jejich přesné názvy).\n" +
               "• Vybrat složky pro stahování a uložit nastavení.\n" +
               "• Nakonec spustit stažení zpráv za menší období a ověřit výsledek.\n\n" +
               "Typické problémy:\n\n" +
               "• Chybné heslo.\n" +
               "• IMAP není u schránky povolený.\n" +
               "• Gmail chce připojení přes App Password.\n" +
               "• Špatný port nebo vypnuté SSL/TLS.\n" +
               "• Složka má jiný název, než uživatel vidí ve webmailu.";
    }

    private void OpenHelpLink(object? sender, LinkLabelLinkClickedEventArgs e)
    {
        // Nothing happens when the sender is not a link or its Tag holds no string.
        if (sender is not LinkLabel link || link.Tag is not string url)
        {
            return;
        }

        try
        {
            // The link is marked visited before the process starts, so it turns the muted colour
            // even if opening fails.
            link.LinkVisited = true;
            // UseShellExecute is needed to open a URL, because without it Process.Start would try
            // to run the string as a program.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            // A failure to open the link is shown to the user instead of being thrown, with the
            // exception message added after the fixed text.
            AppExceptionHandler.Show(this, null, "Otevření odkazu nápovědy selhalo", ex, "Odkaz se nepodařilo otevřít.\n\n" + ex.Message);
        }
    }

    /// <summary>
    /// Each link uses the accent colour normally and while being clicked, and the muted colour once
    /// visited.
    /// </summary>
    private void ApplyLinkTheme()
    {
        linkSeznam.LinkColor = AppTheme.Accent;
        linkSeznam.ActiveLinkColor = AppTheme.Accent;
        linkSeznam.VisitedLinkColor = AppTheme.Muted;

        linkGoogle.LinkColor = AppTheme.Accent;
        linkGoogle.ActiveLinkColor = AppTheme.Accent;
        linkGoogle.VisitedLinkColor = AppTheme.Muted;

        linkGooglePasswordApp.LinkColor = AppTheme.Accent;
        linkGooglePasswordApp.ActiveLinkColor = AppTheme.Accent;
        linkGooglePasswordApp.VisitedLinkColor = AppTheme.Muted;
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
        cardHelp = new CardPanel();
        labelTitle = new Label();
        labelSubtitle = new Label();
        richTextBoxHelp = new RichTextBox();
        labelLinksTitle = new Label();
        linkSeznam = new LinkLabel();
        linkGoogle = new LinkLabel();
        btnClose = new AppButton();
        linkGooglePasswordApp = new LinkLabel();
        cardHelp.SuspendLayout();
        SuspendLayout();
        //
        // cardHelp
        //
        cardHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        cardHelp.BackColor = Color.White;
        cardHelp.Controls.Add(linkGooglePasswordApp);
        cardHelp.Controls.Add(labelTitle);
        cardHelp.Controls.Add(labelSubtitle);
        cardHelp.Controls.Add(richTextBoxHelp);
        cardHelp.Controls.Add(labelLinksTitle);
        cardHelp.Controls.Add(linkSeznam);
        cardHelp.Controls.Add(linkGoogle);
        cardHelp.Controls.Add(btnClose);
        cardHelp.Location = new Point(14, 14);
        cardHelp.Name = "cardHelp";
        cardHelp.Padding = new Padding(20);
        cardHelp.Size = new Size(748, 524);
        cardHelp.TabIndex = 0;
        //
        // labelTitle
        //
        labelTitle.AutoSize = true;
        labelTitle.Font = new Font("Segoe UI Semibold", 16F);
        labelTitle.Location = new Point(22, 20);
        labelTitle.Name = "labelTitle";
        labelTitle.Size = new Size(192, 30);
        labelTitle.TabIndex = 0;
        labelTitle.Text = "Nápověda k IMAP";
        //
        // labelSubtitle
        //
        labelSubtitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        labelSubtitle.ForeColor = Color.FromArgb(91, 105, 129);
        labelSubtitle.Location = new Point(24, 58);
        labelSubtitle.Name = "labelSubtitle";
        labelSubtitle.Size = new Size(697, 38);
        labelSubtitle.TabIndex = 1;
        labelSubtitle.Text = "Stručné vysvětlení, co je potřeba pro nastavení stahování e-mailů přes IMAP a kde hledat oficiální návody poskytovatelů.";
        //
        // richTextBoxHelp
        //
        richTextBoxHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        richTextBoxHelp.BackColor = Color.White;
        richTextBoxHelp.BorderStyle = BorderStyle.None;
        richTextBoxHelp.Location = new Point(24, 108);
        richTextBoxHelp.Name = "richTextBoxHelp";
        richTextBoxHelp.ReadOnly = true;
        richTextBoxHelp.ScrollBars = RichTextBoxScrollBars.Vertical;
        richTextBoxHelp.Size = new Size(697, 282);
        richTextBoxHelp.TabIndex = 2;
        richTextBoxHelp.Text = "";
        //
        // labelLinksTitle
        //
        labelLinksTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelLinksTitle.AutoSize = true;
        labelLinksTitle.Font = new Font("Segoe UI Semibold", 9.5F);
        labelLinksTitle.Location = new Point(24, 407);
        labelLinksTitle.Name = "labelLinksTitle";
        labelLinksTitle.Size = new Size(106, 17);
        labelLinksTitle.TabIndex = 3;
        labelLinksTitle.Text = "Užitečné odkazy";
        //
        // linkSeznam
        //
        linkSeznam.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        linkSeznam.LinkBehavior = LinkBehavior.HoverUnderline;
        linkSeznam.Location = new Point(24, 430);
        linkSeznam.Name = "linkSeznam";
        linkSeznam.Size = new Size(697, 20);
        linkSeznam.TabIndex = 4;
        linkSeznam.TabStop = true;
        linkSeznam.Text = "Seznam.cz – nastavení poštovních programů a aplikací";
        //
        // linkGoogle
        //
        linkGoogle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        linkGoogle.LinkBehavior = LinkBehavior.HoverUnderline;
        linkGoogle.Location = new Point(24, 454);
        linkGoogle.Name = "linkGoogle";
        linkGoogle.Size = new Size(697, 20);
        linkGoogle.TabIndex = 5;
        linkGoogle.TabStop = true;
        linkGoogle.Text = "Google / Gmail – oficiální údaje pro IMAP a SMTP";
        //
        // btnClose
        //
        btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnClose.BackColor = Color.White;
        btnClose.DialogResult = DialogResult.OK;
        btnClose.FlatAppearance.BorderSize = 0;
        btnClose.FlatStyle = FlatStyle.Flat;
        btnClose.Font = new Font("Segoe UI", 9.5F);
        btnClose.ForeColor = Color.FromArgb(22, 33, 55);
        btnClose.Location = new Point(591, 475);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(130, 36);
        btnClose.TabIndex = 6;
        btnClose.Text = "Zavřít";
        btnClose.UseVisualStyleBackColor = false;
        //
        // linkGooglePasswordApp
        //
        linkGooglePasswordApp.AutoSize = true;
        linkGooglePasswordApp.Location = new Point(24, 475);
        linkGooglePasswordApp.Name = "linkGooglePasswordApp";
        linkGooglePasswordApp.Size = new Size(177, 17);
        linkGooglePasswordApp.TabIndex = 7;
        linkGooglePasswordApp.TabStop = true;
        linkGooglePasswordApp.Text = "Gmail Password pro aplikace";
        //
        // HelpForm
        //
        AcceptButton = btnClose;
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(247, 249, 252);
        CancelButton = btnClose;
        ClientSize = new Size(776, 552);
        Controls.Add(cardHelp);
        Font = new Font("Segoe UI", 9.5F);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new Size(720, 500);
        Name = "HelpForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Nápověda";
        cardHelp.ResumeLayout(false);
        cardHelp.PerformLayout();
        ResumeLayout(false);
    }
}
