using System;
using System.Drawing;
using System.Windows.Forms;

namespace MailDeskHelper;

partial class DentistPlusPatientSelectForm
{
    private System.ComponentModel.IContainer? components = null;

    private TableLayoutPanel tableLayoutPanel = null!;
    private Label lblTitle = null!;
    private Label lblPopisek = null!;
    private FlowLayoutPanel modePanel = null!;
    private RadioButton rbTodayActions = null!;
    private RadioButton rbPatientCardIndex = null!;
    private Label lblFilter = null!;
    private ComboBox cmbFilter = null!;
    private AppButton btnRefresh = null!;
    private Label lblSearch = null!;
    private AppTextBox txtSearch = null!;
    private DataGridView dgvPatients = null!;
    private DataGridViewTextBoxColumn colPatientStatus = null!;
    private DataGridViewTextBoxColumn colPatientLastName = null!;
    private DataGridViewTextBoxColumn colPatientFirstName = null!;
    private DataGridViewTextBoxColumn colPatientInsuranceNumber = null!;
    private DataGridViewTextBoxColumn colPatientLastVisitDate = null!;
    private DataGridViewTextBoxColumn colPatientId = null!;
    private DataGridViewTextBoxColumn colPatientGuid = null!;
    private Label lblStatus = null!;
    private FlowLayoutPanel buttonPanel = null!;
    private AppButton btnOk = null!;
    private AppButton btnCancel = null!;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components is not null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(DentistPlusPatientSelectForm));
        tableLayoutPanel = new TableLayoutPanel();
        lblTitle = new Label();
        lblPopisek = new Label();
        modePanel = new FlowLayoutPanel();
        rbTodayActions = new RadioButton();
        rbPatientCardIndex = new RadioButton();
        lblFilter = new Label();
        cmbFilter = new ComboBox();
        btnRefresh = new AppButton();
        lblSearch = new Label();
        txtSearch = new AppTextBox();
        dgvPatients = new DataGridView();
        colPatientStatus = new DataGridViewTextBoxColumn();
        colPatientLastName = new DataGridViewTextBoxColumn();
        colPatientFirstName = new DataGridViewTextBoxColumn();
        colPatientInsuranceNumber = new DataGridViewTextBoxColumn();
        colPatientLastVisitDate = new DataGridViewTextBoxColumn();
        colPatientId = new DataGridViewTextBoxColumn();
        colPatientGuid = new DataGridViewTextBoxColumn();
        lblStatus = new Label();
        buttonPanel = new FlowLayoutPanel();
        btnCancel = new AppButton();
        btnOk = new AppButton();
        tableLayoutPanel.SuspendLayout();
        modePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dgvPatients).BeginInit();
        buttonPanel.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        tableLayoutPanel.ColumnCount = 3;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
        tableLayoutPanel.Controls.Add(lblTitle, 0, 0);
        tableLayoutPanel.Controls.Add(lblPopisek, 0, 1);
        tableLayoutPanel.Controls.Add(modePanel, 0, 2);
        tableLayoutPanel.Controls.Add(lblFilter, 0, 3);
        tableLayoutPanel.Controls.Add(cmbFilter, 1, 3);
        tableLayoutPanel.Controls.Add(btnRefresh, 2, 3);
        tableLayoutPanel.Controls.Add(lblSearch, 0, 4);
        tableLayoutPanel.Controls.Add(txtSearch, 1, 4);
        tableLayoutPanel.Controls.Add(dgvPatients, 0, 5);
        tableLayoutPanel.Controls.Add(lblStatus, 0, 6);
        tableLayoutPanel.Controls.Add(buttonPanel, 0, 7);
        tableLayoutPanel.Dock = DockStyle.Fill;
        tableLayoutPanel.Location = new Point(0, 0);
        tableLayoutPanel.Name = "tableLayoutPanel";
        tableLayoutPanel.Padding = new Padding(18);
        tableLayoutPanel.RowCount = 8;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        tableLayoutPanel.Size = new Size(980, 570);
        tableLayoutPanel.TabIndex = 0;
        // 
        // lblTitle
        // 
        tableLayoutPanel.SetColumnSpan(lblTitle, 3);
        lblTitle.Dock = DockStyle.Fill;
        lblTitle.Font = new Font("Segoe UI Semibold", 13F);
        lblTitle.Location = new Point(21, 18);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(938, 34);
        lblTitle.TabIndex = 0;
        lblTitle.Text = "Vybrat pacienta z DENTIST+";
        lblTitle.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblPopisek
        // 
        lblPopisek.AutoEllipsis = true;
        tableLayoutPanel.SetColumnSpan(lblPopisek, 3);
        lblPopisek.Dock = DockStyle.Fill;
        lblPopisek.Location = new Point(21, 52);
        lblPopisek.Name = "lblPopisek";
        lblPopisek.Size = new Size(938, 52);
        lblPopisek.TabIndex = 1;
        lblPopisek.Text = "Vyber pacienta z dnešních akcí DENTIST+ nebo z celé kartotéky. Uživatel se bere z nastaveného připojení DENTIST+.";
        lblPopisek.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // modePanel
        // 
        tableLayoutPanel.SetColumnSpan(modePanel, 3);
        modePanel.Controls.Add(rbTodayActions);
        modePanel.Controls.Add(rbPatientCardIndex);
        modePanel.Dock = DockStyle.Fill;
        modePanel.Location = new Point(21, 107);
        modePanel.Name = "modePanel";
        modePanel.Size = new Size(938, 32);
        modePanel.TabIndex = 2;
        modePanel.WrapContents = false;
        // 
        // rbTodayActions
        // 
        rbTodayActions.AutoSize = true;
        rbTodayActions.Checked = true;
        rbTodayActions.Location = new Point(3, 6);
        rbTodayActions.Margin = new Padding(3, 6, 28, 3);
        rbTodayActions.Name = "rbTodayActions";
        rbTodayActions.Size = new Size(230, 19);
        rbTodayActions.TabIndex = 0;
        rbTodayActions.TabStop = true;
        rbTodayActions.Text = "&Dnešní otevření / zavření karet (Ctrl+D)";
        rbTodayActions.UseVisualStyleBackColor = true;
        rbTodayActions.CheckedChanged += rbTodayActions_CheckedChanged;
        // 
        // rbPatientCardIndex
        // 
        rbPatientCardIndex.AutoSize = true;
        rbPatientCardIndex.Location = new Point(264, 6);
        rbPatientCardIndex.Margin = new Padding(3, 6, 3, 3);
        rbPatientCardIndex.Name = "rbPatientCardIndex";
        rbPatientCardIndex.Size = new Size(168, 19);
        rbPatientCardIndex.TabIndex = 1;
        rbPatientCardIndex.Text = "Pacient z &kartotéky (Ctrl+F)";
        rbPatientCardIndex.UseVisualStyleBackColor = true;
        rbPatientCardIndex.CheckedChanged += rbPatientCardIndex_CheckedChanged;
        // 
        // lblFilter
        // 
        lblFilter.Dock = DockStyle.Fill;
        lblFilter.Location = new Point(21, 142);
        lblFilter.Name = "lblFilter";
        lblFilter.Size = new Size(129, 42);
        lblFilter.TabIndex = 3;
        lblFilter.Text = "Filtr:";
        lblFilter.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cmbFilter
        // 
        cmbFilter.Dock = DockStyle.Fill;
        cmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbFilter.FormattingEnabled = true;
        cmbFilter.Items.AddRange(new object[] { "Všichni", "Stále otevření", "Dnes otevření", "Dnes zavření" });
        cmbFilter.Location = new Point(156, 150);
        cmbFilter.Margin = new Padding(3, 8, 12, 3);
        cmbFilter.Name = "cmbFilter";
        cmbFilter.Size = new Size(644, 23);
        cmbFilter.TabIndex = 4;
        cmbFilter.SelectedIndexChanged += cmbFilter_SelectedIndexChanged;
        // 
        // btnRefresh
        // 
        btnRefresh.BackColor = Color.White;
        btnRefresh.Dock = DockStyle.Fill;
        btnRefresh.FlatStyle = FlatStyle.Flat;
        btnRefresh.Font = new Font("Segoe UI", 9.5F);
        btnRefresh.ForeColor = Color.FromArgb(22, 33, 55);
        btnRefresh.Location = new Point(815, 146);
        btnRefresh.Margin = new Padding(3, 4, 3, 5);
        btnRefresh.Name = "btnRefresh";
        btnRefresh.Size = new Size(144, 33);
        btnRefresh.TabIndex = 5;
        btnRefresh.Text = "Obnovit";
        btnRefresh.UseVisualStyleBackColor = true;
        btnRefresh.Click += btnRefresh_Click;
        // 
        // lblSearch
        // 
        lblSearch.Dock = DockStyle.Fill;
        lblSearch.Location = new Point(21, 184);
        lblSearch.Name = "lblSearch";
        lblSearch.Size = new Size(129, 42);
        lblSearch.TabIndex = 6;
        lblSearch.Text = "Hledat:";
        lblSearch.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // txtSearch
        // 
        txtSearch.BorderStyle = BorderStyle.FixedSingle;
        tableLayoutPanel.SetColumnSpan(txtSearch, 2);
        txtSearch.Dock = DockStyle.Fill;
        txtSearch.Font = new Font("Segoe UI", 9.5F);
        txtSearch.Location = new Point(156, 192);
        txtSearch.Margin = new Padding(3, 8, 3, 3);
        txtSearch.Name = "txtSearch";
        txtSearch.PlaceholderText = "Hledat podle čísla pojištěnce, jména nebo příjmení";
        txtSearch.Size = new Size(803, 24);
        txtSearch.TabIndex = 7;
        txtSearch.TextChanged += txtSearch_TextChanged;
        txtSearch.KeyDown += txtSearch_KeyDown;
        // 
        // dgvPatients
        // 
        dgvPatients.AllowUserToAddRows = false;
        dgvPatients.AllowUserToDeleteRows = false;
        dgvPatients.AllowUserToResizeRows = false;
        dgvPatients.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dgvPatients.BackgroundColor = Color.White;
        dgvPatients.BorderStyle = BorderStyle.None;
        dgvPatients.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
        dgvPatients.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dgvPatients.ColumnHeadersHeight = 38;
        dgvPatients.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        dgvPatients.Columns.AddRange(new DataGridViewColumn[] { colPatientStatus, colPatientLastName, colPatientFirstName, colPatientInsuranceNumber, colPatientLastVisitDate, colPatientId, colPatientGuid });
        tableLayoutPanel.SetColumnSpan(dgvPatients, 3);
        dgvPatients.Dock = DockStyle.Fill;
        dgvPatients.EditMode = DataGridViewEditMode.EditProgrammatically;
        dgvPatients.EnableHeadersVisualStyles = false;
        dgvPatients.GridColor = Color.FromArgb(223, 229, 239);
        dgvPatients.Location = new Point(21, 229);
        dgvPatients.MultiSelect = false;
        dgvPatients.Name = "dgvPatients";
        dgvPatients.ReadOnly = true;
        dgvPatients.RowHeadersVisible = false;
        dgvPatients.RowTemplate.Height = 34;
        dgvPatients.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvPatients.Size = new Size(938, 240);
        dgvPatients.StandardTab = true;
        dgvPatients.TabIndex = 8;
        dgvPatients.CellDoubleClick += dgvPatients_CellDoubleClick;
        dgvPatients.CellFormatting += dgvPatients_CellFormatting;
        dgvPatients.SelectionChanged += dgvPatients_SelectionChanged;
        dgvPatients.KeyDown += dgvPatients_KeyDown;
        dgvPatients.KeyPress += dgvPatients_KeyPress;
        // 
        // colPatientStatus
        // 
        colPatientStatus.FillWeight = 110F;
        colPatientStatus.HeaderText = "Stav";
        colPatientStatus.Name = "colPatientStatus";
        colPatientStatus.ReadOnly = true;
        // 
        // colPatientLastName
        // 
        colPatientLastName.FillWeight = 130F;
        colPatientLastName.HeaderText = "Příjmení";
        colPatientLastName.Name = "colPatientLastName";
        colPatientLastName.ReadOnly = true;
        // 
        // colPatientFirstName
        // 
        colPatientFirstName.FillWeight = 110F;
        colPatientFirstName.HeaderText = "Jméno";
        colPatientFirstName.Name = "colPatientFirstName";
        colPatientFirstName.ReadOnly = true;
        // 
        // colPatientInsuranceNumber
        // 
        colPatientInsuranceNumber.FillWeight = 105F;
        colPatientInsuranceNumber.HeaderText = "Číslo pojištěnce";
        colPatientInsuranceNumber.Name = "colPatientInsuranceNumber";
        colPatientInsuranceNumber.ReadOnly = true;
        // 
        // colPatientLastVisitDate
        // 
        colPatientLastVisitDate.FillWeight = 115F;
        colPatientLastVisitDate.HeaderText = "Poslední návštěva";
        colPatientLastVisitDate.Name = "colPatientLastVisitDate";
        colPatientLastVisitDate.ReadOnly = true;
        // 
        // colPatientId
        // 
        colPatientId.FillWeight = 55F;
        colPatientId.HeaderText = "ID";
        colPatientId.Name = "colPatientId";
        colPatientId.ReadOnly = true;
        // 
        // colPatientGuid
        // 
        colPatientGuid.FillWeight = 190F;
        colPatientGuid.HeaderText = "GUID";
        colPatientGuid.Name = "colPatientGuid";
        colPatientGuid.ReadOnly = true;
        colPatientGuid.Visible = false;
        // 
        // lblStatus
        // 
        tableLayoutPanel.SetColumnSpan(lblStatus, 3);
        lblStatus.Dock = DockStyle.Fill;
        lblStatus.Location = new Point(21, 472);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(938, 30);
        lblStatus.TabIndex = 9;
        lblStatus.Text = "Připraveno.";
        lblStatus.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // buttonPanel
        // 
        tableLayoutPanel.SetColumnSpan(buttonPanel, 3);
        buttonPanel.Controls.Add(btnCancel);
        buttonPanel.Controls.Add(btnOk);
        buttonPanel.Dock = DockStyle.Fill;
        buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        buttonPanel.Location = new Point(21, 505);
        buttonPanel.Name = "buttonPanel";
        buttonPanel.Size = new Size(938, 44);
        buttonPanel.TabIndex = 10;
        // 
        // btnCancel
        // 
        btnCancel.BackColor = Color.White;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.FlatStyle = FlatStyle.Flat;
        btnCancel.Font = new Font("Segoe UI", 9.5F);
        btnCancel.ForeColor = Color.FromArgb(22, 33, 55);
        btnCancel.Location = new Point(820, 3);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(115, 34);
        btnCancel.TabIndex = 0;
        btnCancel.Text = "Zrušit";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += btnCancel_Click;
        // 
        // btnOk
        // 
        btnOk.BackColor = Color.White;
        btnOk.Enabled = false;
        btnOk.FlatStyle = FlatStyle.Flat;
        btnOk.Font = new Font("Segoe UI", 9.5F);
        btnOk.ForeColor = Color.FromArgb(22, 33, 55);
        btnOk.Location = new Point(699, 3);
        btnOk.Name = "btnOk";
        btnOk.Size = new Size(115, 34);
        btnOk.TabIndex = 1;
        btnOk.Text = "Vybrat";
        btnOk.UseVisualStyleBackColor = true;
        btnOk.Click += btnOk_Click;
        // 
        // DentistPlusPatientSelectForm
        // 
        AcceptButton = btnOk;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new Size(980, 570);
        Controls.Add(tableLayoutPanel);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new Size(880, 540);
        Name = "DentistPlusPatientSelectForm";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Do DENTIST+";
        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        modePanel.ResumeLayout(false);
        modePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dgvPatients).EndInit();
        buttonPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
