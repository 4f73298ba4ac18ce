namespace MailDeskHelper;

partial class MainForm
{
    private System.ComponentModel.IContainer? components = null;
    internal Panel sidebar = null!;
    internal Label lblLogo = null!;
    internal AppButton btnNavDownload = null!;
    internal AppButton btnNavMessages = null!;
    internal AppButton btnNavSettings = null!;
    internal AppButton btnNavLog = null!;
    internal AppButton btnNavAbout = null!;
    internal Panel contentPanel = null!;
    internal DownloadPageControl downloadPage = null!;
    internal MessagesPageControl messagesPage = null!;
    internal ConnectionPageControl connectionPage = null!;
    internal LogPageControl logPage = null!;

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
        sidebar = new Panel();
        lblLogo = new Label();
        btnNavDownload = new AppButton();
        btnNavMessages = new AppButton();
        btnNavSettings = new AppButton();
        btnNavLog = new AppButton();
        btnNavAbout = new AppButton();
        contentPanel = new Panel();
        downloadPage = new DownloadPageControl();
        messagesPage = new MessagesPageControl();
        connectionPage = new ConnectionPageControl();
        logPage = new LogPageControl();
        sidebar.SuspendLayout();
        contentPanel.SuspendLayout();
        SuspendLayout();
        // 
        // sidebar
        // 
        sidebar.Controls.Add(lblLogo);
        sidebar.Controls.Add(btnNavDownload);
        sidebar.Controls.Add(btnNavMessages);
        sidebar.Controls.Add(btnNavSettings);
        sidebar.Controls.Add(btnNavLog);
        sidebar.Controls.Add(btnNavAbout);
        sidebar.Dock = DockStyle.Left;
        sidebar.Location = new Point(0, 0);
        sidebar.Name = "sidebar";
        sidebar.Padding = new Padding(12);
        sidebar.Size = new Size(210, 680);
        sidebar.TabIndex = 0;
        // 
        // lblLogo
        // 
        lblLogo.Font = new Font("Segoe UI Semibold", 13F);
        lblLogo.Location = new Point(18, 18);
        lblLogo.Name = "lblLogo";
        lblLogo.Size = new Size(180, 32);
        lblLogo.TabIndex = 0;
        lblLogo.Text = "MailDesk Helper";
        // 
        // btnNavDownload
        // 
        btnNavDownload.Font = new Font("Segoe UI", 10.5F);
        btnNavDownload.Kind = AppButtonKind.Navigation;
        btnNavDownload.Location = new Point(12, 70);
        btnNavDownload.Name = "btnNavDownload";
        btnNavDownload.Size = new Size(186, 42);
        btnNavDownload.TabIndex = 1;
        btnNavDownload.Text = "Stahování";
        // 
        // btnNavMessages
        // 
        btnNavMessages.Font = new Font("Segoe UI", 10.5F);
        btnNavMessages.Kind = AppButtonKind.Navigation;
        btnNavMessages.Location = new Point(12, 118);
        btnNavMessages.Name = "btnNavMessages";
        btnNavMessages.Size = new Size(186, 42);
        btnNavMessages.TabIndex = 2;
        btnNavMessages.Text = "Zprávy";
        // 
        // btnNavSettings
        // 
        btnNavSettings.Font = new Font("Segoe UI", 10.5F);
        btnNavSettings.Kind = AppButtonKind.Navigation;
        btnNavSettings.Location = new Point(12, 166);
        btnNavSettings.Name = "btnNavSettings";
        btnNavSettings.Size = new Size(186, 42);
        btnNavSettings.TabIndex = 3;
        btnNavSettings.Text = "Nastavení";
        // 
        // btnNavLog
        // 
        btnNavLog.Font = new Font("Segoe UI", 10.5F);
        btnNavLog.Kind = AppButtonKind.Navigation;
        btnNavLog.Location = new Point(12, 214);
        btnNavLog.Name = "btnNavLog";
        btnNavLog.Size = new Size(186, 42);
        btnNavLog.TabIndex = 4;
        btnNavLog.Text = "Log";
        // 
        // btnNavAbout
        // 
        btnNavAbout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnNavAbout.Font = new Font("Segoe UI", 10.5F);
        btnNavAbout.Kind = AppButtonKind.Navigation;
        btnNavAbout.Location = new Point(12, 626);
        btnNavAbout.Name = "btnNavAbout";
        btnNavAbout.Size = new Size(186, 42);
        btnNavAbout.TabIndex = 5;
        btnNavAbout.Text = "O programu";
        // 
        // contentPanel
        // 
        contentPanel.Controls.Add(downloadPage);
        contentPanel.Controls.Add(messagesPage);
        contentPanel.Controls.Add(connectionPage);
        contentPanel.Controls.Add(logPage);
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.Location = new Point(210, 0);
        contentPanel.Name = "contentPanel";
        contentPanel.Size = new Size(970, 680);
        contentPanel.TabIndex = 1;
        // 
        // downloadPage
        // 
        downloadPage.Dock = DockStyle.Fill;
        downloadPage.Name = "downloadPage";
        downloadPage.TabIndex = 0;
        // 
        // messagesPage
        // 
        messagesPage.Dock = DockStyle.Fill;
        messagesPage.Name = "messagesPage";
        messagesPage.TabIndex = 1;
        messagesPage.Visible = false;
        // 
        // connectionPage
        // 
        connectionPage.Dock = DockStyle.Fill;
        connectionPage.Name = "connectionPage";
        connectionPage.TabIndex = 2;
        connectionPage.Visible = false;
        // 
        // logPage
        // 
        logPage.Dock = DockStyle.Fill;
        logPage.Name = "logPage";
        logPage.TabIndex = 3;
        logPage.Visible = false;
        // 
        // MainForm
        // 
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(1180, 680);
        Controls.Add(contentPanel);
        Controls.Add(sidebar);
        Font = new Font("Segoe UI", 9.5F);
        MinimumSize = new Size(1000, 600);
        Name = "MainForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "MailDesk Helper";
        sidebar.ResumeLayout(false);
        contentPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
