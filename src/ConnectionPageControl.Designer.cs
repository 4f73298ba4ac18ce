namespace MailDeskHelper
{
    partial class ConnectionPageControl
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel_pageConnection;

        internal System.Windows.Forms.Label lblConnectionTitle;
        internal System.Windows.Forms.Label lblConnection;

        internal CardPanel cardLogin;
        internal System.Windows.Forms.Label lblLoginTitle;
        internal System.Windows.Forms.Label lblEmail;
        internal AppTextBox txtEmail;
        internal System.Windows.Forms.Label lblPassword;
        internal AppTextBox txtPassword;
        internal System.Windows.Forms.Label lblHost;
        internal AppTextBox txtHost;
        internal System.Windows.Forms.Label lblPort;
        internal AppNumericUpDown numPort;
        internal System.Windows.Forms.CheckBox chkSsl;
        internal System.Windows.Forms.CheckBox chkCheckCertificateRevocation;

        internal System.Windows.Forms.Label lblSecondaryLoginTitle;
        internal System.Windows.Forms.Label lblSecondaryEmail;
        internal AppTextBox txtSecondaryEmail;
        internal System.Windows.Forms.Label lblSecondaryPassword;
        internal AppTextBox txtSecondaryPassword;
        internal System.Windows.Forms.Label lblSecondaryHost;
        internal AppTextBox txtSecondaryHost;
        internal System.Windows.Forms.Label lblSecondaryPort;
        internal AppNumericUpDown numSecondaryPort;
        internal System.Windows.Forms.CheckBox chkSecondarySsl;
        internal System.Windows.Forms.CheckBox chkSecondaryCheckCertificateRevocation;

        internal AppButton btnTestConnection;
        internal AppButton btnListServerFolders;

        internal CardPanel cardFolders;
        internal System.Windows.Forms.Label lblFoldersTitle;
        internal System.Windows.Forms.Label lblFoldersHelp;
        internal AppTextBox txtFolders;
        internal System.Windows.Forms.Label lblPrimaryFolders;
        internal AppButton btnListSecondaryServerFolders;
        internal System.Windows.Forms.Label lblSecondaryFolders;
        internal AppTextBox txtSecondaryFolders;

        internal CardPanel cardStorage;
        internal System.Windows.Forms.Label lblStorageTitle;
        internal System.Windows.Forms.Label lblSavePath;
        internal AppTextBox txtSavePath;
        internal AppButton btnBrowseSavePath;
        internal System.Windows.Forms.Label lblFrom;
        internal AppDateTimePicker dtFrom;
        internal System.Windows.Forms.Label lblTo;
        internal AppDateTimePicker dtTo;
        internal System.Windows.Forms.CheckBox chkDownloadAttachments;
        internal System.Windows.Forms.CheckBox chkSkipDuplicates;
        internal System.Windows.Forms.Label lblPresetMessageFilter;
        internal AppTextBox txtPresetMessageFilter;

        internal CardPanel cardConnectionActions;
        internal System.Windows.Forms.Label lblConnectionActionsTitle;

        internal AppButton btnSaveAndConnect;
        internal AppButton btnSaveAndStart;
        internal AppButton btnOpenConfigFolder;

        internal CardPanel cardDentistPlus;
        internal System.Windows.Forms.Label lblDentistPlusTitle;
        internal System.Windows.Forms.Label lblDentistPlusStatusIcon;
        internal System.Windows.Forms.Label lblDentistPlusStatus;
        internal System.Windows.Forms.Label lblDentistPlusServerCaption;
        internal System.Windows.Forms.Label lblDentistPlusServer;
        internal System.Windows.Forms.Label lblDentistPlusDatabaseCaption;
        internal System.Windows.Forms.Label lblDentistPlusDatabase;
        internal System.Windows.Forms.Label lblDentistPlusAuthCaption;
        internal System.Windows.Forms.Label lblDentistPlusAuth;
        internal System.Windows.Forms.Label lblDentistPlusUserCaption;
        internal System.Windows.Forms.Label lblDentistPlusUser;
        internal AppButton btnRefreshDentistPlusConnection;
        private AppButton btnHelp;

        private void btnHelp_Click(object sender, System.EventArgs e) { using (HelpForm form = new HelpForm(FindForm()?.Icon)) { form.ShowDialog(this); } }

        internal CardPanel cardSettings;
        internal System.Windows.Forms.Label lblSettingsCardTitle;
        internal System.Windows.Forms.Label lblTheme;
        internal System.Windows.Forms.ComboBox cmbTheme;
        internal System.Windows.Forms.Label lblMessagePreviewMode;
        internal System.Windows.Forms.ComboBox cmbMessagePreviewMode;
        internal System.Windows.Forms.Label lblSettingsInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel_pageConnection = new System.Windows.Forms.TableLayoutPanel();
            cardDentistPlus = new CardPanel();
            lblDentistPlusTitle = new System.Windows.Forms.Label();
            lblDentistPlusStatusIcon = new System.Windows.Forms.Label();
            lblDentistPlusStatus = new System.Windows.Forms.Label();
            lblDentistPlusServerCaption = new System.Windows.Forms.Label();
            lblDentistPlusServer = new System.Windows.Forms.Label();
            lblDentistPlusDatabaseCaption = new System.Windows.Forms.Label();
            lblDentistPlusDatabase = new System.Windows.Forms.Label();
            lblDentistPlusAuthCaption = new System.Windows.Forms.Label();
            lblDentistPlusAuth = new System.Windows.Forms.Label();
            lblDentistPlusUserCaption = new System.Windows.Forms.Label();
            lblDentistPlusUser = new System.Windows.Forms.Label();
            btnRefreshDentistPlusConnection = new AppButton();
            lblConnectionTitle = new System.Windows.Forms.Label();
            lblConnection = new System.Windows.Forms.Label();
            cardLogin = new CardPanel();
            btnHelp = new AppButton();
            lblLoginTitle = new System.Windows.Forms.Label();
            lblEmail = new System.Windows.Forms.Label();
            txtEmail = new AppTextBox();
            lblPassword = new System.Windows.Forms.Label();
            txtPassword = new AppTextBox();
            lblHost = new System.Windows.Forms.Label();
            txtHost = new AppTextBox();
            lblPort = new System.Windows.Forms.Label();
            numPort = new AppNumericUpDown();
            chkSsl = new System.Windows.Forms.CheckBox();
            chkCheckCertificateRevocation = new System.Windows.Forms.CheckBox();
            lblSecondaryLoginTitle = new System.Windows.Forms.Label();
            lblSecondaryEmail = new System.Windows.Forms.Label();
            txtSecondaryEmail = new AppTextBox();
            lblSecondaryPassword = new System.Windows.Forms.Label();
            txtSecondaryPassword = new AppTextBox();
            lblSecondaryHost = new System.Windows.Forms.Label();
            txtSecondaryHost = new AppTextBox();
            lblSecondaryPort = new System.Windows.Forms.Label();
            numSecondaryPort = new AppNumericUpDown();
            chkSecondarySsl = new System.Windows.Forms.CheckBox();
            chkSecondaryCheckCertificateRevocation = new System.Windows.Forms.CheckBox();
            btnTestConnection = new AppButton();
            cardFolders = new CardPanel();
            lblFoldersTitle = new System.Windows.Forms.Label();
            lblFoldersHelp = new System.Windows.Forms.Label();
            btnListServerFolders = new AppButton();
            btnListSecondaryServerFolders = new AppButton();
            lblPrimaryFolders = new System.Windows.Forms.Label();
            txtFolders = new AppTextBox();
            lblSecondaryFolders = new System.Windows.Forms.Label();
            txtSecondaryFolders = new AppTextBox();
            cardStorage = new CardPanel();
            lblStorageTitle = new System.Windows.Forms.Label();
            lblSavePath = new System.Windows.Forms.Label();
            txtSavePath = new AppTextBox();
            btnBrowseSavePath = new AppButton();
            lblFrom = new System.Windows.Forms.Label();
            dtFrom = new AppDateTimePicker();
            lblTo = new System.Windows.Forms.Label();
            dtTo = new AppDateTimePicker();
            chkDownloadAttachments = new System.Windows.Forms.CheckBox();
            chkSkipDuplicates = new System.Windows.Forms.CheckBox();
            lblPresetMessageFilter = new System.Windows.Forms.Label();
            txtPresetMessageFilter = new AppTextBox();
            cardConnectionActions = new CardPanel();
            lblConnectionActionsTitle = new System.Windows.Forms.Label();
            btnSaveAndConnect = new AppButton();
            btnSaveAndStart = new AppButton();
            btnOpenConfigFolder = new AppButton();
            cardSettings = new CardPanel();
            lblSettingsCardTitle = new System.Windows.Forms.Label();
            lblTheme = new System.Windows.Forms.Label();
            cmbTheme = new System.Windows.Forms.ComboBox();
            lblMessagePreviewMode = new System.Windows.Forms.Label();
            cmbMessagePreviewMode = new System.Windows.Forms.ComboBox();
            lblSettingsInfo = new System.Windows.Forms.Label();
            tableLayoutPanel_pageConnection.SuspendLayout();
            cardDentistPlus.SuspendLayout();
            cardLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSecondaryPort).BeginInit();
            cardFolders.SuspendLayout();
            cardStorage.SuspendLayout();
            cardConnectionActions.SuspendLayout();
            cardSettings.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel_pageConnection
            // 
            tableLayoutPanel_pageConnection.ColumnCount = 10;
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel_pageConnection.Controls.Add(cardSettings, 6, 2);
            tableLayoutPanel_pageConnection.Controls.Add(cardDentistPlus, 2, 4);
            tableLayoutPanel_pageConnection.Controls.Add(lblConnectionTitle, 0, 0);
            tableLayoutPanel_pageConnection.Controls.Add(lblConnection, 2, 0);
            tableLayoutPanel_pageConnection.Controls.Add(cardLogin, 0, 1);
            tableLayoutPanel_pageConnection.Controls.Add(cardFolders, 6, 1);
            tableLayoutPanel_pageConnection.Controls.Add(cardStorage, 0, 2);
            tableLayoutPanel_pageConnection.Controls.Add(cardConnectionActions, 0, 4);
            tableLayoutPanel_pageConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_pageConnection.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_pageConnection.Name = "tableLayoutPanel_pageConnection";
            tableLayoutPanel_pageConnection.Padding = new System.Windows.Forms.Padding(8);
            tableLayoutPanel_pageConnection.RowCount = 6;
            tableLayoutPanel_pageConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel_pageConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 430F));
            tableLayoutPanel_pageConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            tableLayoutPanel_pageConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            tableLayoutPanel_pageConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            tableLayoutPanel_pageConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_pageConnection.Size = new System.Drawing.Size(960, 1040);
            tableLayoutPanel_pageConnection.TabIndex = 10;
            // 
            // cardDentistPlus
            // 
            cardDentistPlus.BackColor = System.Drawing.Color.White;
            tableLayoutPanel_pageConnection.SetColumnSpan(cardDentistPlus, 4);
            cardDentistPlus.Controls.Add(lblDentistPlusTitle);
            cardDentistPlus.Controls.Add(lblDentistPlusStatusIcon);
            cardDentistPlus.Controls.Add(lblDentistPlusStatus);
            cardDentistPlus.Controls.Add(lblDentistPlusServerCaption);
            cardDentistPlus.Controls.Add(lblDentistPlusServer);
            cardDentistPlus.Controls.Add(lblDentistPlusDatabaseCaption);
            cardDentistPlus.Controls.Add(lblDentistPlusDatabase);
            cardDentistPlus.Controls.Add(lblDentistPlusAuthCaption);
            cardDentistPlus.Controls.Add(lblDentistPlusAuth);
            cardDentistPlus.Controls.Add(lblDentistPlusUserCaption);
            cardDentistPlus.Controls.Add(lblDentistPlusUser);
            cardDentistPlus.Controls.Add(btnRefreshDentistPlusConnection);
            cardDentistPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            cardDentistPlus.Location = new System.Drawing.Point(199, 786);
            cardDentistPlus.Name = "cardDentistPlus";
            cardDentistPlus.Padding = new System.Windows.Forms.Padding(18);
            cardDentistPlus.Size = new System.Drawing.Size(370, 214);
            cardDentistPlus.TabIndex = 8;
            // 
            // lblDentistPlusTitle
            // 
            lblDentistPlusTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            lblDentistPlusTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblDentistPlusTitle.Location = new System.Drawing.Point(18, 16);
            lblDentistPlusTitle.Name = "lblDentistPlusTitle";
            lblDentistPlusTitle.Size = new System.Drawing.Size(166, 24);
            lblDentistPlusTitle.TabIndex = 0;
            lblDentistPlusTitle.Text = "Spojení na DENTIST+";
            // 
            // lblDentistPlusStatusIcon
            // 
            lblDentistPlusStatusIcon.Font = new System.Drawing.Font("Segoe UI Semibold", 18F);
            lblDentistPlusStatusIcon.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblDentistPlusStatusIcon.Location = new System.Drawing.Point(18, 43);
            lblDentistPlusStatusIcon.Name = "lblDentistPlusStatusIcon";
            lblDentistPlusStatusIcon.Size = new System.Drawing.Size(36, 34);
            lblDentistPlusStatusIcon.TabIndex = 2;
            lblDentistPlusStatusIcon.Text = "?";
            lblDentistPlusStatusIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDentistPlusStatus
            // 
            lblDentistPlusStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblDentistPlusStatus.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblDentistPlusStatus.Location = new System.Drawing.Point(60, 49);
            lblDentistPlusStatus.Name = "lblDentistPlusStatus";
            lblDentistPlusStatus.Size = new System.Drawing.Size(302, 28);
            lblDentistPlusStatus.TabIndex = 3;
            lblDentistPlusStatus.Text = "ConnectionString zatím nebyl načten.";
            // 
            // lblDentistPlusServerCaption
            // 
            lblDentistPlusServerCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblDentistPlusServerCaption.Location = new System.Drawing.Point(21, 77);
            lblDentistPlusServerCaption.Name = "lblDentistPlusServerCaption";
            lblDentistPlusServerCaption.Size = new System.Drawing.Size(95, 20);
            lblDentistPlusServerCaption.TabIndex = 4;
            lblDentistPlusServerCaption.Text = "Server";
            // 
            // lblDentistPlusServer
            // 
            lblDentistPlusServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblDentistPlusServer.Location = new System.Drawing.Point(121, 77);
            lblDentistPlusServer.Name = "lblDentistPlusServer";
            lblDentistPlusServer.Size = new System.Drawing.Size(246, 20);
            lblDentistPlusServer.TabIndex = 5;
            lblDentistPlusServer.Text = "-";
            // 
            // lblDentistPlusDatabaseCaption
            // 
            lblDentistPlusDatabaseCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblDentistPlusDatabaseCaption.Location = new System.Drawing.Point(21, 100);
            lblDentistPlusDatabaseCaption.Name = "lblDentistPlusDatabaseCaption";
            lblDentistPlusDatabaseCaption.Size = new System.Drawing.Size(95, 20);
            lblDentistPlusDatabaseCaption.TabIndex = 6;
            lblDentistPlusDatabaseCaption.Text = "Databáze";
            // 
            // lblDentistPlusDatabase
            // 
            lblDentistPlusDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblDentistPlusDatabase.Location = new System.Drawing.Point(121, 100);
            lblDentistPlusDatabase.Name = "lblDentistPlusDatabase";
            lblDentistPlusDatabase.Size = new System.Drawing.Size(246, 20);
            lblDentistPlusDatabase.TabIndex = 7;
            lblDentistPlusDatabase.Text = "-";
            // 
            // lblDentistPlusAuthCaption
            // 
            lblDentistPlusAuthCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblDentistPlusAuthCaption.Location = new System.Drawing.Point(21, 123);
            lblDentistPlusAuthCaption.Name = "lblDentistPlusAuthCaption";
            lblDentistPlusAuthCaption.Size = new System.Drawing.Size(95, 20);
            lblDentistPlusAuthCaption.TabIndex = 8;
            lblDentistPlusAuthCaption.Text = "Ověření";
            // 
            // lblDentistPlusAuth
            // 
            lblDentistPlusAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblDentistPlusAuth.Location = new System.Drawing.Point(121, 123);
            lblDentistPlusAuth.Name = "lblDentistPlusAuth";
            lblDentistPlusAuth.Size = new System.Drawing.Size(246, 20);
            lblDentistPlusAuth.TabIndex = 9;
            lblDentistPlusAuth.Text = "-";
            // 
            // lblDentistPlusUserCaption
            // 
            lblDentistPlusUserCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblDentistPlusUserCaption.Location = new System.Drawing.Point(21, 146);
            lblDentistPlusUserCaption.Name = "lblDentistPlusUserCaption";
            lblDentistPlusUserCaption.Size = new System.Drawing.Size(95, 20);
            lblDentistPlusUserCaption.TabIndex = 10;
            lblDentistPlusUserCaption.Text = "Uživatel";
            // 
            // lblDentistPlusUser
            // 
            lblDentistPlusUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblDentistPlusUser.Location = new System.Drawing.Point(122, 146);
            lblDentistPlusUser.Name = "lblDentistPlusUser";
            lblDentistPlusUser.Size = new System.Drawing.Size(246, 20);
            lblDentistPlusUser.TabIndex = 11;
            lblDentistPlusUser.Text = "-";
            // 
            // btnRefreshDentistPlusConnection
            // 
            btnRefreshDentistPlusConnection.BackColor = System.Drawing.Color.White;
            btnRefreshDentistPlusConnection.Cursor = System.Windows.Forms.Cursors.Hand;
            btnRefreshDentistPlusConnection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 229, 239);
            btnRefreshDentistPlusConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRefreshDentistPlusConnection.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnRefreshDentistPlusConnection.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnRefreshDentistPlusConnection.Location = new System.Drawing.Point(21, 169);
            btnRefreshDentistPlusConnection.Name = "btnRefreshDentistPlusConnection";
            btnRefreshDentistPlusConnection.Size = new System.Drawing.Size(142, 32);
            btnRefreshDentistPlusConnection.TabIndex = 12;
            btnRefreshDentistPlusConnection.Text = "Načíst a otestovat";
            btnRefreshDentistPlusConnection.UseVisualStyleBackColor = false;
            // 
            // lblConnectionTitle
            // 
            tableLayoutPanel_pageConnection.SetColumnSpan(lblConnectionTitle, 2);
            lblConnectionTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 15F);
            lblConnectionTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblConnectionTitle.Location = new System.Drawing.Point(16, 10);
            lblConnectionTitle.Margin = new System.Windows.Forms.Padding(8, 2, 8, 8);
            lblConnectionTitle.Name = "lblConnectionTitle";
            lblConnectionTitle.Size = new System.Drawing.Size(172, 28);
            lblConnectionTitle.TabIndex = 1;
            lblConnectionTitle.Text = "Nastavení";
            // 
            // lblConnection
            // 
            tableLayoutPanel_pageConnection.SetColumnSpan(lblConnection, 8);
            lblConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            lblConnection.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblConnection.Location = new System.Drawing.Point(204, 16);
            lblConnection.Margin = new System.Windows.Forms.Padding(8);
            lblConnection.Name = "lblConnection";
            lblConnection.Size = new System.Drawing.Size(740, 29);
            lblConnection.TabIndex = 0;
            lblConnection.Text = "Připojení k IMAP serveru, složky, úložiště a technické nastavení aplikace.";
            // 
            // cardLogin
            // 
            cardLogin.BackColor = System.Drawing.Color.White;
            tableLayoutPanel_pageConnection.SetColumnSpan(cardLogin, 6);
            cardLogin.Controls.Add(btnHelp);
            cardLogin.Controls.Add(lblLoginTitle);
            cardLogin.Controls.Add(lblEmail);
            cardLogin.Controls.Add(txtEmail);
            cardLogin.Controls.Add(lblPassword);
            cardLogin.Controls.Add(txtPassword);
            cardLogin.Controls.Add(lblHost);
            cardLogin.Controls.Add(txtHost);
            cardLogin.Controls.Add(lblPort);
            cardLogin.Controls.Add(numPort);
            cardLogin.Controls.Add(chkSsl);
            cardLogin.Controls.Add(chkCheckCertificateRevocation);
            cardLogin.Controls.Add(lblSecondaryLoginTitle);
            cardLogin.Controls.Add(lblSecondaryEmail);
            cardLogin.Controls.Add(txtSecondaryEmail);
            cardLogin.Controls.Add(lblSecondaryPassword);
            cardLogin.Controls.Add(txtSecondaryPassword);
            cardLogin.Controls.Add(lblSecondaryHost);
            cardLogin.Controls.Add(txtSecondaryHost);
            cardLogin.Controls.Add(lblSecondaryPort);
            cardLogin.Controls.Add(numSecondaryPort);
            cardLogin.Controls.Add(chkSecondarySsl);
            cardLogin.Controls.Add(chkSecondaryCheckCertificateRevocation);
            cardLogin.Controls.Add(btnTestConnection);
            cardLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            cardLogin.Location = new System.Drawing.Point(11, 56);
            cardLogin.Name = "cardLogin";
            cardLogin.Padding = new System.Windows.Forms.Padding(18);
            cardLogin.Size = new System.Drawing.Size(558, 424);
            cardLogin.TabIndex = 2;
            // 
            // btnHelp
            // 
            btnHelp.BackColor = System.Drawing.Color.White;
            btnHelp.FlatAppearance.BorderSize = 0;
            btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHelp.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnHelp.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnHelp.Location = new System.Drawing.Point(374, 192);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(172, 36);
            btnHelp.TabIndex = 12;
            btnHelp.Text = "Nápověda";
            btnHelp.UseVisualStyleBackColor = false;
            btnHelp.Click += btnHelp_Click;
            // 
            // lblLoginTitle
            // 
            lblLoginTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            lblLoginTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblLoginTitle.Location = new System.Drawing.Point(18, 16);
            lblLoginTitle.Name = "lblLoginTitle";
            lblLoginTitle.Size = new System.Drawing.Size(360, 24);
            lblLoginTitle.TabIndex = 0;
            lblLoginTitle.Text = "Hlavní IMAP účet";
            // 
            // lblEmail
            // 
            lblEmail.Location = new System.Drawing.Point(22, 48);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(180, 22);
            lblEmail.TabIndex = 1;
            lblEmail.Text = "E-mailová adresa";
            // 
            // txtEmail
            // 
            txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtEmail.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtEmail.Location = new System.Drawing.Point(22, 70);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(240, 24);
            txtEmail.TabIndex = 2;
            // 
            // lblPassword
            // 
            lblPassword.Location = new System.Drawing.Point(286, 48);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(166, 22);
            lblPassword.TabIndex = 3;
            lblPassword.Text = "Heslo";
            // 
            // txtPassword
            // 
            txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtPassword.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtPassword.Location = new System.Drawing.Point(286, 70);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new System.Drawing.Size(172, 24);
            txtPassword.TabIndex = 4;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // lblHost
            // 
            lblHost.Location = new System.Drawing.Point(22, 104);
            lblHost.Name = "lblHost";
            lblHost.Size = new System.Drawing.Size(180, 22);
            lblHost.TabIndex = 5;
            lblHost.Text = "IMAP server";
            // 
            // txtHost
            // 
            txtHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtHost.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtHost.Location = new System.Drawing.Point(22, 126);
            txtHost.Name = "txtHost";
            txtHost.Size = new System.Drawing.Size(240, 24);
            txtHost.TabIndex = 6;
            // 
            // lblPort
            // 
            lblPort.Location = new System.Drawing.Point(286, 104);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(172, 22);
            lblPort.TabIndex = 7;
            lblPort.Text = "Port";
            // 
            // numPort
            // 
            numPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numPort.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            numPort.Location = new System.Drawing.Point(286, 126);
            numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numPort.Name = "numPort";
            numPort.Size = new System.Drawing.Size(110, 24);
            numPort.TabIndex = 8;
            numPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkSsl
            // 
            chkSsl.Location = new System.Drawing.Point(22, 158);
            chkSsl.Name = "chkSsl";
            chkSsl.Size = new System.Drawing.Size(130, 28);
            chkSsl.TabIndex = 9;
            chkSsl.Text = "Použít SSL/TLS";
            // 
            // chkCheckCertificateRevocation
            // 
            chkCheckCertificateRevocation.Location = new System.Drawing.Point(160, 158);
            chkCheckCertificateRevocation.Name = "chkCheckCertificateRevocation";
            chkCheckCertificateRevocation.Size = new System.Drawing.Size(260, 28);
            chkCheckCertificateRevocation.TabIndex = 10;
            chkCheckCertificateRevocation.Text = "Kontrolovat odvolání certifikátu";
            chkCheckCertificateRevocation.UseVisualStyleBackColor = true;
            // 
            // lblSecondaryLoginTitle
            // 
            lblSecondaryLoginTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            lblSecondaryLoginTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblSecondaryLoginTitle.Location = new System.Drawing.Point(18, 242);
            lblSecondaryLoginTitle.Name = "lblSecondaryLoginTitle";
            lblSecondaryLoginTitle.Size = new System.Drawing.Size(360, 24);
            lblSecondaryLoginTitle.TabIndex = 20;
            lblSecondaryLoginTitle.Text = "Druhý IMAP účet";
            // 
            // lblSecondaryEmail
            // 
            lblSecondaryEmail.Location = new System.Drawing.Point(22, 276);
            lblSecondaryEmail.Name = "lblSecondaryEmail";
            lblSecondaryEmail.Size = new System.Drawing.Size(180, 22);
            lblSecondaryEmail.TabIndex = 21;
            lblSecondaryEmail.Text = "E-mailová adresa";
            // 
            // txtSecondaryEmail
            // 
            txtSecondaryEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSecondaryEmail.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtSecondaryEmail.Location = new System.Drawing.Point(22, 298);
            txtSecondaryEmail.Name = "txtSecondaryEmail";
            txtSecondaryEmail.Size = new System.Drawing.Size(240, 24);
            txtSecondaryEmail.TabIndex = 22;
            // 
            // lblSecondaryPassword
            // 
            lblSecondaryPassword.Location = new System.Drawing.Point(286, 276);
            lblSecondaryPassword.Name = "lblSecondaryPassword";
            lblSecondaryPassword.Size = new System.Drawing.Size(166, 22);
            lblSecondaryPassword.TabIndex = 23;
            lblSecondaryPassword.Text = "Heslo";
            // 
            // txtSecondaryPassword
            // 
            txtSecondaryPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSecondaryPassword.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtSecondaryPassword.Location = new System.Drawing.Point(286, 298);
            txtSecondaryPassword.Name = "txtSecondaryPassword";
            txtSecondaryPassword.Size = new System.Drawing.Size(172, 24);
            txtSecondaryPassword.TabIndex = 24;
            txtSecondaryPassword.UseSystemPasswordChar = true;
            // 
            // lblSecondaryHost
            // 
            lblSecondaryHost.Location = new System.Drawing.Point(22, 332);
            lblSecondaryHost.Name = "lblSecondaryHost";
            lblSecondaryHost.Size = new System.Drawing.Size(180, 22);
            lblSecondaryHost.TabIndex = 25;
            lblSecondaryHost.Text = "IMAP server";
            // 
            // txtSecondaryHost
            // 
            txtSecondaryHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSecondaryHost.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtSecondaryHost.Location = new System.Drawing.Point(22, 354);
            txtSecondaryHost.Name = "txtSecondaryHost";
            txtSecondaryHost.Size = new System.Drawing.Size(240, 24);
            txtSecondaryHost.TabIndex = 26;
            // 
            // lblSecondaryPort
            // 
            lblSecondaryPort.Location = new System.Drawing.Point(286, 332);
            lblSecondaryPort.Name = "lblSecondaryPort";
            lblSecondaryPort.Size = new System.Drawing.Size(172, 22);
            lblSecondaryPort.TabIndex = 27;
            lblSecondaryPort.Text = "Port";
            // 
            // numSecondaryPort
            // 
            numSecondaryPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numSecondaryPort.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            numSecondaryPort.Location = new System.Drawing.Point(286, 354);
            numSecondaryPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numSecondaryPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numSecondaryPort.Name = "numSecondaryPort";
            numSecondaryPort.Size = new System.Drawing.Size(110, 24);
            numSecondaryPort.TabIndex = 28;
            numSecondaryPort.Value = new decimal(new int[] { 993, 0, 0, 0 });
            // 
            // chkSecondarySsl
            // 
            chkSecondarySsl.Location = new System.Drawing.Point(22, 386);
            chkSecondarySsl.Name = "chkSecondarySsl";
            chkSecondarySsl.Size = new System.Drawing.Size(130, 28);
            chkSecondarySsl.TabIndex = 29;
            chkSecondarySsl.Text = "Použít SSL/TLS";
            chkSecondarySsl.UseVisualStyleBackColor = true;
            // 
            // chkSecondaryCheckCertificateRevocation
            // 
            chkSecondaryCheckCertificateRevocation.Location = new System.Drawing.Point(160, 386);
            chkSecondaryCheckCertificateRevocation.Name = "chkSecondaryCheckCertificateRevocation";
            chkSecondaryCheckCertificateRevocation.Size = new System.Drawing.Size(260, 28);
            chkSecondaryCheckCertificateRevocation.TabIndex = 30;
            chkSecondaryCheckCertificateRevocation.Text = "Kontrolovat odvolání certifikátu";
            chkSecondaryCheckCertificateRevocation.UseVisualStyleBackColor = true;
            // 
            // btnTestConnection
            // 
            btnTestConnection.BackColor = System.Drawing.Color.White;
            btnTestConnection.Cursor = System.Windows.Forms.Cursors.Hand;
            btnTestConnection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 229, 239);
            btnTestConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTestConnection.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnTestConnection.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnTestConnection.Location = new System.Drawing.Point(193, 192);
            btnTestConnection.Name = "btnTestConnection";
            btnTestConnection.Size = new System.Drawing.Size(172, 36);
            btnTestConnection.TabIndex = 11;
            btnTestConnection.Text = "Test připojení";
            btnTestConnection.UseVisualStyleBackColor = false;
            // 
            // cardFolders
            // 
            cardFolders.BackColor = System.Drawing.Color.White;
            tableLayoutPanel_pageConnection.SetColumnSpan(cardFolders, 4);
            cardFolders.Controls.Add(lblFoldersTitle);
            cardFolders.Controls.Add(lblFoldersHelp);
            cardFolders.Controls.Add(btnListServerFolders);
            cardFolders.Controls.Add(btnListSecondaryServerFolders);
            cardFolders.Controls.Add(lblPrimaryFolders);
            cardFolders.Controls.Add(txtFolders);
            cardFolders.Controls.Add(lblSecondaryFolders);
            cardFolders.Controls.Add(txtSecondaryFolders);
            cardFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            cardFolders.Location = new System.Drawing.Point(575, 56);
            cardFolders.Name = "cardFolders";
            cardFolders.Padding = new System.Windows.Forms.Padding(18);
            cardFolders.Size = new System.Drawing.Size(374, 424);
            cardFolders.TabIndex = 3;
            // 
            // lblFoldersTitle
            // 
            lblFoldersTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            lblFoldersTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblFoldersTitle.Location = new System.Drawing.Point(18, 16);
            lblFoldersTitle.Name = "lblFoldersTitle";
            lblFoldersTitle.Size = new System.Drawing.Size(335, 24);
            lblFoldersTitle.TabIndex = 0;
            lblFoldersTitle.Text = "Složky ke stažení";
            // 
            // lblFoldersHelp
            // 
            lblFoldersHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblFoldersHelp.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblFoldersHelp.Location = new System.Drawing.Point(22, 48);
            lblFoldersHelp.Name = "lblFoldersHelp";
            lblFoldersHelp.Size = new System.Drawing.Size(330, 43);
            lblFoldersHelp.TabIndex = 1;
            lblFoldersHelp.Text = "Složky pro každý účet na samostatný řádek. Přesné názvy zjistíš tlačítkem níže.";
            // 
            // btnListServerFolders
            // 
            btnListServerFolders.BackColor = System.Drawing.Color.White;
            btnListServerFolders.Cursor = System.Windows.Forms.Cursors.Hand;
            btnListServerFolders.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 229, 239);
            btnListServerFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnListServerFolders.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnListServerFolders.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnListServerFolders.Location = new System.Drawing.Point(22, 94);
            btnListServerFolders.Name = "btnListServerFolders";
            btnListServerFolders.Size = new System.Drawing.Size(154, 34);
            btnListServerFolders.TabIndex = 2;
            btnListServerFolders.Text = "Složky 1. účtu";
            btnListServerFolders.UseVisualStyleBackColor = false;
            // 
            // btnListSecondaryServerFolders
            // 
            btnListSecondaryServerFolders.BackColor = System.Drawing.Color.White;
            btnListSecondaryServerFolders.Cursor = System.Windows.Forms.Cursors.Hand;
            btnListSecondaryServerFolders.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 229, 239);
            btnListSecondaryServerFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnListSecondaryServerFolders.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnListSecondaryServerFolders.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnListSecondaryServerFolders.Location = new System.Drawing.Point(190, 94);
            btnListSecondaryServerFolders.Name = "btnListSecondaryServerFolders";
            btnListSecondaryServerFolders.Size = new System.Drawing.Size(154, 34);
            btnListSecondaryServerFolders.TabIndex = 11;
            btnListSecondaryServerFolders.Text = "Složky 2. účtu";
            btnListSecondaryServerFolders.UseVisualStyleBackColor = false;
            // 
            // lblPrimaryFolders
            // 
            lblPrimaryFolders.Location = new System.Drawing.Point(22, 140);
            lblPrimaryFolders.Name = "lblPrimaryFolders";
            lblPrimaryFolders.Size = new System.Drawing.Size(300, 22);
            lblPrimaryFolders.TabIndex = 10;
            lblPrimaryFolders.Text = "Složky hlavního účtu";
            // 
            // txtFolders
            // 
            txtFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtFolders.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtFolders.Location = new System.Drawing.Point(22, 166);
            txtFolders.Multiline = true;
            txtFolders.Name = "txtFolders";
            txtFolders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtFolders.Size = new System.Drawing.Size(330, 94);
            txtFolders.TabIndex = 3;
            // 
            // lblSecondaryFolders
            // 
            lblSecondaryFolders.Location = new System.Drawing.Point(22, 274);
            lblSecondaryFolders.Name = "lblSecondaryFolders";
            lblSecondaryFolders.Size = new System.Drawing.Size(300, 22);
            lblSecondaryFolders.TabIndex = 12;
            lblSecondaryFolders.Text = "Složky druhého účtu";
            // 
            // txtSecondaryFolders
            // 
            txtSecondaryFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtSecondaryFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSecondaryFolders.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtSecondaryFolders.Location = new System.Drawing.Point(22, 300);
            txtSecondaryFolders.Multiline = true;
            txtSecondaryFolders.Name = "txtSecondaryFolders";
            txtSecondaryFolders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtSecondaryFolders.Size = new System.Drawing.Size(330, 94);
            txtSecondaryFolders.TabIndex = 13;
            // 
            // cardStorage
            // 
            cardStorage.BackColor = System.Drawing.Color.White;
            tableLayoutPanel_pageConnection.SetColumnSpan(cardStorage, 6);
            cardStorage.Controls.Add(lblStorageTitle);
            cardStorage.Controls.Add(lblSavePath);
            cardStorage.Controls.Add(txtSavePath);
            cardStorage.Controls.Add(btnBrowseSavePath);
            cardStorage.Controls.Add(lblFrom);
            cardStorage.Controls.Add(dtFrom);
            cardStorage.Controls.Add(lblTo);
            cardStorage.Controls.Add(dtTo);
            cardStorage.Controls.Add(chkDownloadAttachments);
            cardStorage.Controls.Add(chkSkipDuplicates);
            cardStorage.Controls.Add(lblPresetMessageFilter);
            cardStorage.Controls.Add(txtPresetMessageFilter);
            cardStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            cardStorage.Location = new System.Drawing.Point(11, 486);
            cardStorage.Name = "cardStorage";
            tableLayoutPanel_pageConnection.SetRowSpan(cardStorage, 2);
            cardStorage.Padding = new System.Windows.Forms.Padding(18);
            cardStorage.Size = new System.Drawing.Size(558, 294);
            cardStorage.TabIndex = 4;
            // 
            // lblStorageTitle
            // 
            lblStorageTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            lblStorageTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblStorageTitle.Location = new System.Drawing.Point(18, 16);
            lblStorageTitle.Name = "lblStorageTitle";
            lblStorageTitle.Size = new System.Drawing.Size(360, 24);
            lblStorageTitle.TabIndex = 0;
            lblStorageTitle.Text = "Nastavení a filtry";
            // 
            // lblSavePath
            // 
            lblSavePath.Location = new System.Drawing.Point(22, 58);
            lblSavePath.Name = "lblSavePath";
            lblSavePath.Size = new System.Drawing.Size(180, 22);
            lblSavePath.TabIndex = 1;
            lblSavePath.Text = "Kam ukládat";
            // 
            // txtSavePath
            // 
            txtSavePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSavePath.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtSavePath.Location = new System.Drawing.Point(22, 82);
            txtSavePath.Name = "txtSavePath";
            txtSavePath.Size = new System.Drawing.Size(430, 24);
            txtSavePath.TabIndex = 2;
            // 
            // btnBrowseSavePath
            // 
            btnBrowseSavePath.BackColor = System.Drawing.Color.White;
            btnBrowseSavePath.Cursor = System.Windows.Forms.Cursors.Hand;
            btnBrowseSavePath.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 229, 239);
            btnBrowseSavePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBrowseSavePath.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnBrowseSavePath.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnBrowseSavePath.Location = new System.Drawing.Point(468, 82);
            btnBrowseSavePath.Name = "btnBrowseSavePath";
            btnBrowseSavePath.Size = new System.Drawing.Size(48, 30);
            btnBrowseSavePath.TabIndex = 3;
            btnBrowseSavePath.Text = "…";
            btnBrowseSavePath.UseVisualStyleBackColor = false;
            // 
            // lblFrom
            // 
            lblFrom.Location = new System.Drawing.Point(22, 126);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(120, 22);
            lblFrom.TabIndex = 4;
            lblFrom.Text = "Od";
            // 
            // dtFrom
            // 
            dtFrom.CalendarFont = new System.Drawing.Font("Segoe UI", 9.5F);
            dtFrom.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtFrom.Location = new System.Drawing.Point(22, 150);
            dtFrom.Name = "dtFrom";
            dtFrom.Size = new System.Drawing.Size(200, 24);
            dtFrom.TabIndex = 5;
            // 
            // lblTo
            // 
            lblTo.Location = new System.Drawing.Point(258, 126);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(120, 22);
            lblTo.TabIndex = 6;
            lblTo.Text = "Do";
            // 
            // dtTo
            // 
            dtTo.CalendarFont = new System.Drawing.Font("Segoe UI", 9.5F);
            dtTo.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtTo.Location = new System.Drawing.Point(258, 150);
            dtTo.Name = "dtTo";
            dtTo.Size = new System.Drawing.Size(194, 24);
            dtTo.TabIndex = 7;
            // 
            // chkDownloadAttachments
            // 
            chkDownloadAttachments.Location = new System.Drawing.Point(22, 190);
            chkDownloadAttachments.Name = "chkDownloadAttachments";
            chkDownloadAttachments.Size = new System.Drawing.Size(180, 28);
            chkDownloadAttachments.TabIndex = 8;
            chkDownloadAttachments.Text = "Stáhnout přílohy";
            // 
            // chkSkipDuplicates
            // 
            chkSkipDuplicates.Location = new System.Drawing.Point(258, 190);
            chkSkipDuplicates.Name = "chkSkipDuplicates";
            chkSkipDuplicates.Size = new System.Drawing.Size(200, 28);
            chkSkipDuplicates.TabIndex = 9;
            chkSkipDuplicates.Text = "Přeskakovat duplicitní zprávy";
            chkSkipDuplicates.UseVisualStyleBackColor = true;
            // 
            // lblPresetMessageFilter
            // 
            lblPresetMessageFilter.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPresetMessageFilter.Location = new System.Drawing.Point(22, 220);
            lblPresetMessageFilter.Name = "lblPresetMessageFilter";
            lblPresetMessageFilter.Size = new System.Drawing.Size(180, 22);
            lblPresetMessageFilter.TabIndex = 10;
            lblPresetMessageFilter.Text = "Přednastavený filtr";
            // 
            // txtPresetMessageFilter
            // 
            txtPresetMessageFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtPresetMessageFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtPresetMessageFilter.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            txtPresetMessageFilter.Location = new System.Drawing.Point(22, 244);
            txtPresetMessageFilter.Name = "txtPresetMessageFilter";
            txtPresetMessageFilter.PlaceholderText = "např. a@b.cz aaa@b.cz";
            txtPresetMessageFilter.Size = new System.Drawing.Size(524, 24);
            txtPresetMessageFilter.TabIndex = 11;
            // 
            // cardConnectionActions
            // 
            cardConnectionActions.BackColor = System.Drawing.Color.White;
            tableLayoutPanel_pageConnection.SetColumnSpan(cardConnectionActions, 2);
            cardConnectionActions.Controls.Add(lblConnectionActionsTitle);
            cardConnectionActions.Controls.Add(btnSaveAndConnect);
            cardConnectionActions.Controls.Add(btnSaveAndStart);
            cardConnectionActions.Controls.Add(btnOpenConfigFolder);
            cardConnectionActions.Dock = System.Windows.Forms.DockStyle.Fill;
            cardConnectionActions.Location = new System.Drawing.Point(11, 786);
            cardConnectionActions.Name = "cardConnectionActions";
            cardConnectionActions.Padding = new System.Windows.Forms.Padding(18);
            cardConnectionActions.Size = new System.Drawing.Size(182, 214);
            cardConnectionActions.TabIndex = 5;
            // 
            // lblConnectionActionsTitle
            // 
            lblConnectionActionsTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            lblConnectionActionsTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblConnectionActionsTitle.Location = new System.Drawing.Point(18, 16);
            lblConnectionActionsTitle.Name = "lblConnectionActionsTitle";
            lblConnectionActionsTitle.Size = new System.Drawing.Size(159, 24);
            lblConnectionActionsTitle.TabIndex = 0;
            lblConnectionActionsTitle.Text = "Akce";
            // 
            // btnSaveAndConnect
            // 
            btnSaveAndConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            btnSaveAndConnect.BackColor = System.Drawing.Color.FromArgb(19, 105, 235);
            btnSaveAndConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSaveAndConnect.FlatAppearance.BorderSize = 0;
            btnSaveAndConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSaveAndConnect.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnSaveAndConnect.ForeColor = System.Drawing.Color.White;
            btnSaveAndConnect.Location = new System.Drawing.Point(22, 43);
            btnSaveAndConnect.Name = "btnSaveAndConnect";
            btnSaveAndConnect.Size = new System.Drawing.Size(139, 42);
            btnSaveAndConnect.TabIndex = 1;
            btnSaveAndConnect.Text = "Uložit a připojit";
            btnSaveAndConnect.UseVisualStyleBackColor = false;
            // 
            // btnSaveAndStart
            // 
            btnSaveAndStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            btnSaveAndStart.BackColor = System.Drawing.Color.White;
            btnSaveAndStart.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSaveAndStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 229, 239);
            btnSaveAndStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSaveAndStart.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnSaveAndStart.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnSaveAndStart.Location = new System.Drawing.Point(22, 91);
            btnSaveAndStart.Name = "btnSaveAndStart";
            btnSaveAndStart.Size = new System.Drawing.Size(139, 42);
            btnSaveAndStart.TabIndex = 2;
            btnSaveAndStart.Text = "Uložit a spustit stahování";
            btnSaveAndStart.UseVisualStyleBackColor = false;
            // 
            // btnOpenConfigFolder
            // 
            btnOpenConfigFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            btnOpenConfigFolder.BackColor = System.Drawing.Color.White;
            btnOpenConfigFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOpenConfigFolder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 229, 239);
            btnOpenConfigFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOpenConfigFolder.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            btnOpenConfigFolder.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            btnOpenConfigFolder.Location = new System.Drawing.Point(22, 139);
            btnOpenConfigFolder.Name = "btnOpenConfigFolder";
            btnOpenConfigFolder.Size = new System.Drawing.Size(139, 42);
            btnOpenConfigFolder.TabIndex = 2;
            btnOpenConfigFolder.Text = "Otevřít konfigurační složku";
            btnOpenConfigFolder.UseVisualStyleBackColor = false;
            // 
            // cardSettings
            // 
            cardSettings.BackColor = System.Drawing.Color.White;
            tableLayoutPanel_pageConnection.SetColumnSpan(cardSettings, 4);
            cardSettings.Controls.Add(lblSettingsCardTitle);
            cardSettings.Controls.Add(lblTheme);
            cardSettings.Controls.Add(cmbTheme);
            cardSettings.Controls.Add(lblMessagePreviewMode);
            cardSettings.Controls.Add(cmbMessagePreviewMode);
            cardSettings.Controls.Add(lblSettingsInfo);
            cardSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            cardSettings.Location = new System.Drawing.Point(575, 486);
            cardSettings.Name = "cardSettings";
            cardSettings.Padding = new System.Windows.Forms.Padding(18);
            tableLayoutPanel_pageConnection.SetRowSpan(cardSettings, 3);
            cardSettings.Size = new System.Drawing.Size(374, 514);
            cardSettings.TabIndex = 10;
            // 
            // lblSettingsCardTitle
            // 
            lblSettingsCardTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F);
            lblSettingsCardTitle.ForeColor = System.Drawing.Color.FromArgb(22, 33, 55);
            lblSettingsCardTitle.Location = new System.Drawing.Point(18, 16);
            lblSettingsCardTitle.Name = "lblSettingsCardTitle";
            lblSettingsCardTitle.Size = new System.Drawing.Size(335, 24);
            lblSettingsCardTitle.TabIndex = 0;
            lblSettingsCardTitle.Text = "Aplikace";
            // 
            // lblTheme
            // 
            lblTheme.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTheme.Location = new System.Drawing.Point(22, 46);
            lblTheme.Name = "lblTheme";
            lblTheme.Size = new System.Drawing.Size(73, 20);
            lblTheme.TabIndex = 3;
            lblTheme.Text = "Vzhled";
            // 
            // cmbTheme
            // 
            cmbTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTheme.FormattingEnabled = true;
            cmbTheme.Location = new System.Drawing.Point(101, 43);
            cmbTheme.Name = "cmbTheme";
            cmbTheme.Size = new System.Drawing.Size(220, 23);
            cmbTheme.TabIndex = 4;
            // 
            // lblMessagePreviewMode
            // 
            lblMessagePreviewMode.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMessagePreviewMode.Location = new System.Drawing.Point(22, 79);
            lblMessagePreviewMode.Name = "lblMessagePreviewMode";
            lblMessagePreviewMode.Size = new System.Drawing.Size(73, 20);
            lblMessagePreviewMode.TabIndex = 5;
            lblMessagePreviewMode.Text = "Náhled";
            // 
            // cmbMessagePreviewMode
            // 
            cmbMessagePreviewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMessagePreviewMode.FormattingEnabled = true;
            cmbMessagePreviewMode.Location = new System.Drawing.Point(101, 76);
            cmbMessagePreviewMode.Name = "cmbMessagePreviewMode";
            cmbMessagePreviewMode.Size = new System.Drawing.Size(220, 23);
            cmbMessagePreviewMode.TabIndex = 6;
            // 
            // lblSettingsInfo
            // 
            lblSettingsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblSettingsInfo.ForeColor = System.Drawing.Color.FromArgb(91, 105, 129);
            lblSettingsInfo.Location = new System.Drawing.Point(18, 112);
            lblSettingsInfo.Name = "lblSettingsInfo";
            lblSettingsInfo.Size = new System.Drawing.Size(334, 264);
            lblSettingsInfo.TabIndex = 1;
            lblSettingsInfo.Text = "Konfigurace a lokální data jsou uložená v profilu uživatele.\r\n\r\nNáhled RichTextBox je bezpečný výchozí režim bez WebView2. WebView2 zapínej jen pokud potřebuješ plný HTML náhled.";
            // 
            // ConnectionPageControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            AutoScrollMinSize = new System.Drawing.Size(960, 1040);
            BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            Controls.Add(tableLayoutPanel_pageConnection);
            Name = "ConnectionPageControl";
            Size = new System.Drawing.Size(960, 1040);
            tableLayoutPanel_pageConnection.ResumeLayout(false);
            cardDentistPlus.ResumeLayout(false);
            cardLogin.ResumeLayout(false);
            cardLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)numSecondaryPort).EndInit();
            cardFolders.ResumeLayout(false);
            cardFolders.PerformLayout();
            cardStorage.ResumeLayout(false);
            cardStorage.PerformLayout();
            cardConnectionActions.ResumeLayout(false);
            cardSettings.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
