/*
 * Shows a modal picker that loads DENTIST+ patient rows either from today's actions (narrowed by
 * the filter combo) or from a card-index search, lists them in the grid and returns the chosen row
 * through SelectedPatient with DialogResult.OK. All loading goes through LoadPatientsAsync, which
 * runs one load at a time and repeats itself while a pending flag is set, so requests that arrive
 * during a load, or inputs changed while it awaited, are picked up by the same loop. Typing in the
 * search box restarts a 250 ms debounce timer: in card-index mode its tick queries the server
 * again, in today mode it only refilters the already loaded list. The _isInitializing flag
 * silences event handlers while the constructor and the automatic mode switch change controls in
 * code. Arrow keys move from the search box into the grid, printable keys typed in the grid go
 * back into the search box, and Enter or a double click confirms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MailDeskHelper;

public sealed partial class DentistPlusPatientSelectForm : Form
{
    /// <summary>
    /// Passed to the integration service in both modes; the designer constructor leaves it empty.
    /// </summary>
    private readonly string _connectionString;
    /// <summary>
    /// Used only for the today-actions load and as the fallback connection description.
    /// </summary>
    private readonly string _userName;
    private readonly string _connectionDescription;
    /// <summary>
    /// One token source for the whole form lifetime; once OnFormClosed cancels it,
    /// LoadPatientsAsync returns at once and an in-flight load ends in a swallowed
    /// OperationCanceledException.
    /// </summary>
    private readonly CancellationTokenSource _loadCts = new();
    /// <summary>
    /// Every text change restarts it and its Tick stops it, so it fires once per 250 ms pause in
    /// typing.
    /// </summary>
    private readonly System.Windows.Forms.Timer _searchTimer = new() { Interval = 250 };
    /// <summary>
    /// Owned by the form: assigned to last-name cells in CellFormatting and disposed in
    /// OnFormClosed.
    /// </summary>
    private readonly Font _lastNameFont = AppTheme.CreateFont(AppTheme.FontSizeDefault, FontStyle.Bold);
    /// <summary>
    /// Caps the rows shown in card-index mode; BuildStatusText compares the loaded count, not the
    /// filtered count, against it.
    /// </summary>
    private const int MaxDisplayedCardIndexRows = 300;
    /// <summary>
    /// Last loaded list; the grid shows the subset that matches the search tokens.
    /// </summary>
    private List<DentistPlusPatientRow> _patients = [];
    /// <summary>
    /// Set while the load loop runs; a second call meanwhile only sets _reloadPatientsPending.
    /// </summary>
    private bool _isLoadingPatients;
    /// <summary>
    /// Keeps the do-while in LoadPatientsAsync going; set by overlapping calls, by stale results
    /// and by the empty-today fallback.
    /// </summary>
    private bool _reloadPatientsPending;
    /// <summary>
    /// While true, handlers return early, so code that sets SelectedIndex or a radio button does
    /// not start loads.
    /// </summary>
    private bool _isInitializing;

    /// <summary>
    /// Set only by ConfirmSelection, from the Tag of the selected grid row.
    /// </summary>
    public DentistPlusPatientRow? SelectedPatient { get; private set; }

    public DentistPlusPatientSelectionMode SelectedMode => CurrentMode;

    /// <summary>
    /// Used by the designer; with empty connection and user, OnLoad and ApplyTheme bail out through
    /// IsDesignerHosted.
    /// </summary>
    public DentistPlusPatientSelectForm()
        : this(string.Empty, string.Empty, "Náhled ve Visual Studio Designeru")
    {
    }

    public DentistPlusPatientSelectForm(
        string connectionString,
        string userName,
        string connectionDescription,
        DentistPlusPatientSelectionMode initialMode = DentistPlusPatientSelectionMode.TodayActions)
    {
        _connectionString = connectionString;
        _userName = userName;
        // A blank description falls back to the user name, so a blank description and user "abc"
        // give "uživatel: abc".
        _connectionDescription = string.IsNullOrWhiteSpace(connectionDescription)
            ? "uživatel: " + _userName
            : connectionDescription.Trim();

        // InitializeComponent wires the handlers, and setting SelectedIndex and the radios below
        // raises them; the flag keeps them from loading before OnLoad.
        _isInitializing = true;
        InitializeComponent();
        ApplyTheme();
        UpdateSubtitle();
        cmbFilter.SelectedIndex = 0;
        SetInitialMode(initialMode);

        // Card-index mode asks the server with the new search text; today mode only refilters the
        // list already in memory.
        _searchTimer.Tick += async (_, _) =>
        {
            _searchTimer.Stop();
            if (IsDesignerHosted)
            {
                return;
            }

            if (CurrentMode == DentistPlusPatientSelectionMode.PatientCardIndex)
            {
                await LoadPatientsAsync();
            }
            else
            {
                FillPatientList();
            }
        };

        // The CheckedChanged handlers skipped this during SetInitialMode, so the controls are
        // matched to the initial mode here.
        UpdateModeControls();
        _isInitializing = false;
    }

    /// <summary>
    /// Either the license manager reports design time or the hosting process is named devenv; the
    /// process name is read on each evaluation.
    /// </summary>
    private static bool IsDesignerHosted =>
        LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
        Process.GetCurrentProcess().ProcessName.Equals("devenv", StringComparison.OrdinalIgnoreCase);

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (IsDesignerHosted)
        {
            return;
        }

        FocusSearchBox();
        // Fire-and-forget: LoadPatientsAsync catches its own failures and reports them.
        _ = LoadPatientsAsync();
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        if (!IsDesignerHosted)
        {
            // Focus is requested again once the window is visible, since FocusSearchBox gives up
            // while the text box cannot take focus.
            FocusSearchBox();
        }
    }

    /// <summary>
    /// Handled at form level so Ctrl+D and Ctrl+F work whatever control has focus; returning true
    /// stops the key from going further.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == (Keys.Control | Keys.D))
        {
            SelectPatientMode(DentistPlusPatientSelectionMode.TodayActions);
            return true;
        }

        if (keyData == (Keys.Control | Keys.F))
        {
            SelectPatientMode(DentistPlusPatientSelectionMode.PatientCardIndex);
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        // Timer stopped before disposal so no Tick runs afterwards; cancelling the token makes a
        // running load exit without touching the UI.
        _searchTimer.Stop();
        _searchTimer.Dispose();
        _lastNameFont.Dispose();
        _loadCts.Cancel();
        _loadCts.Dispose();
        base.OnFormClosed(e);
    }

    private void ApplyTheme()
    {
        if (IsDesignerHosted)
        {
            return;
        }

        BackColor = AppTheme.Current.WindowBackColor;
        ForeColor = AppTheme.Current.TextColor;
        AppTheme.ApplyVisuals(this);
        AppTheme.StyleButton(btnRefresh, AppButtonStyle.Secondary);
        AppTheme.StyleButton(btnOk, AppButtonStyle.Primary);
        AppTheme.StyleButton(btnCancel, AppButtonStyle.Secondary);
        ApplyPatientsGridTheme();
    }

    private void ApplyPatientsGridTheme()
    {
        // Settings are set again after the shared grid styling; sorting is disabled so row order
        // stays as loaded and row 0 is always the first listed patient.
        AppTheme.StyleDataGridView(dgvPatients);
        dgvPatients.MultiSelect = false;
        dgvPatients.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvPatients.RowTemplate.Height = 34;
        colPatientStatus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        colPatientInsuranceNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        colPatientLastVisitDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        colPatientId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        colPatientGuid.Visible = false;

        foreach (DataGridViewColumn column in dgvPatients.Columns)
        {
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

    private void UpdateSubtitle()
    {
        // Replaces the designer text with the actual connection description.
        lblPopisek.Text =
            "Vyber pacienta z dnešních akcí DENTIST+ nebo z celé kartotéky. " +
            "Připojení: " + _connectionDescription + ".";
    }

    private DentistPlusPatientSelectionMode CurrentMode =>
        rbPatientCardIndex.Checked
            ? DentistPlusPatientSelectionMode.PatientCardIndex
            : DentistPlusPatientSelectionMode.TodayActions;

    /// <summary>
    /// Indexes follow the order of cmbFilter items; -1 or any other value falls back to "všichni".
    /// </summary>
    private string CurrentFilterDescription => cmbFilter.SelectedIndex switch
    {
        1 => "stále otevření",
        2 => "dnes otevření",
        3 => "dnes zavření",
        _ => "všichni"
    };

    /// <summary>
    /// Same index mapping as CurrentFilterDescription; unknown indexes mean All.
    /// </summary>
    private DentistPlusPatientFilter CurrentFilter => cmbFilter.SelectedIndex switch
    {
        1 => DentistPlusPatientFilter.StillOpen,
        2 => DentistPlusPatientFilter.OpenedToday,
        3 => DentistPlusPatientFilter.ClosedToday,
        _ => DentistPlusPatientFilter.All
    };

    private async Task LoadPatientsAsync()
    {
        // After construction flags, disposal or close, no load is started.
        if (_isInitializing || IsDesignerHosted || IsDisposed || _loadCts.IsCancellationRequested)
        {
            return;
        }

        if (_isLoadingPatients)
        {
            _reloadPatientsPending = true;
            return;
        }

        // Token captured once; every iteration of the loop uses it.
        var cancellationToken = _loadCts.Token;
        try
        {
            _isLoadingPatients = true;
            // Controls are disabled for the whole loop, including repeats.
            SetLoadingState(
                true,
                CurrentMode == DentistPlusPatientSelectionMode.PatientCardIndex
                    ? "Načítám kartotéku pacientů z DENTIST+…"
                    : "Načítám pacienty z dnešních akcí DENTIST+…");

            do
            {
                _reloadPatientsPending = false;
                // This iteration reads the current search text itself, so a pending debounce tick
                // would only repeat it.
                _searchTimer.Stop();

                // Inputs are snapshotted before the await so the check after it can tell whether
                // they changed meanwhile.
                var mode = CurrentMode;
                var filter = CurrentFilter;
                var searchText = txtSearch.Text;

                // The card index ignores the filter and the today load ignores the search text,
                // which is applied locally in FillPatientList.
                var patients = mode == DentistPlusPatientSelectionMode.PatientCardIndex
                    ? await DentistPlusIntegrationService.SearchPatientCardIndexAsync(
                        _connectionString,
                        searchText,
                        cancellationToken)
                    : await DentistPlusIntegrationService.LoadPatientsAsync(
                        _connectionString,
                        _userName,
                        filter,
                        cancellationToken);

                // If the form closed during the await, no UI update happens.
                cancellationToken.ThrowIfCancellationRequested();

                // Stale results are discarded: if the user moves the filter from index 0 to 2
                // during the await, the loop runs again with filter 2. Search text only counts in
                // card-index mode, since today mode filters locally.
                if (mode != CurrentMode ||
                    filter != CurrentFilter ||
                    (mode == DentistPlusPatientSelectionMode.PatientCardIndex &&
                     searchText != txtSearch.Text))
                {
                    _reloadPatientsPending = true;
                }

                // ApplyLoadedPatients may itself set the pending flag (empty today result), which
                // makes the loop run again.
                if (!_reloadPatientsPending)
                {
                    ApplyLoadedPatients(mode, patients);
                }
            }
            while (_reloadPatientsPending);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            // On failure the grid is emptied and the error dialog shown; the status message set
            // here survives the finally block.
            _patients = [];
            FillPatientList();
            lblStatus.Text = "Načtení pacientů se nezdařilo.";
            AppExceptionHandler.Show(
                this,
                null,
                "Načtení pacientů z DENTIST+ selhalo",
                ex);
        }
        finally
        {
            _isLoadingPatients = false;
            if (!IsDisposed && !_loadCts.IsCancellationRequested)
            {
                // Controls are re-enabled but the current status text is kept.
                SetLoadingState(false, lblStatus.Text);
            }
        }
    }

    private void ApplyLoadedPatients(
        DentistPlusPatientSelectionMode mode,
        List<DentistPlusPatientRow> patients)
    {
        // An empty today-actions result switches the form to card-index mode automatically.
        if (mode == DentistPlusPatientSelectionMode.TodayActions && patients.Count == 0)
        {
            // Suppresses rbPatientCardIndex_CheckedChanged so the switch is handled inside the
            // running loop rather than by a new load request.
            _isInitializing = true;
            try
            {
                SetInitialMode(DentistPlusPatientSelectionMode.PatientCardIndex);
            }
            finally
            {
                _isInitializing = false;
            }

            // The while condition sees this flag and runs another iteration, now in card-index
            // mode with the current search text.
            _reloadPatientsPending = true;
            UpdateModeControls();
            SetLoadingState(
                true,
                "Nenalezen žádný dnešní pacient. Hledám v kartotéce DENTIST+…");
            txtSearch.Focus();
            return;
        }

        _patients = patients;
        FillPatientList();
    }

    private string BuildStatusText()
    {
        if (CurrentMode == DentistPlusPatientSelectionMode.PatientCardIndex)
        {
            var search = txtSearch.Text.Trim();
            // With 300 or more loaded rows the note asks for a narrower search.
            var limitNote = _patients.Count >= MaxDisplayedCardIndexRows
                ? $" Zobrazeno prvních {MaxDisplayedCardIndexRows:N0} výsledků, zpřesni hledání."
                : string.Empty;
            var searchNote = string.IsNullOrWhiteSpace(search)
                ? "bez zadaného hledání"
                : "hledání: " + search;
            return $"Kartotéka: nalezeno a zobrazeno {_patients.Count:N0} pacientů ({searchNote}).{limitNote}";
        }

        return _patients.Count == 0
            ? "Nenalezen žádný pacient s dnešní návštěvou pro filtr: " + CurrentFilterDescription + "."
            : $"Načteno pacientů s dnešní návštěvou: {_patients.Count} / filtr: {CurrentFilterDescription}.";
    }

    private IEnumerable<DentistPlusPatientRow> QueryFilteredPatients()
    {
        var search = txtSearch.Text.Trim();
        var query = _patients.AsEnumerable();
        if (!string.IsNullOrWhiteSpace(search))
        {
            // A null separator splits on whitespace; every token must match at least one field, so
            // "nov 85" keeps a patient whose last name contains "nov" and insurance number
            // contains "85".
            var tokens = search.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
            query = query.Where(patient => tokens.All(token =>
                Contains(patient.InsuranceNumber, token) ||
                Contains(patient.FirstName, token) ||
                Contains(patient.LastName, token)));
        }

        return query;
    }

    private int CountFilteredPatients()
    {
        return QueryFilteredPatients().Count();
    }

    private List<DentistPlusPatientRow> GetDisplayedPatients()
    {
        var query = QueryFilteredPatients();
        if (CurrentMode == DentistPlusPatientSelectionMode.PatientCardIndex)
        {
            // Only card-index mode is capped, at the first 300 matches in loaded order.
            query = query.Take(MaxDisplayedCardIndexRows);
        }

        return query.ToList();
    }

    private static bool Contains(string value, string token)
    {
        // Case-insensitive substring match using the current culture.
        return value.Contains(token, StringComparison.CurrentCultureIgnoreCase);
    }

    private void FillPatientList()
    {
        var displayedPatients = GetDisplayedPatients();

        dgvPatients.SuspendLayout();
        try
        {
            dgvPatients.Rows.Clear();

            foreach (var patient in displayedPatients)
            {
                // Card-index rows all show the fixed "Kartotéka" status instead of the row's own
                // status.
                var statusText = CurrentMode == DentistPlusPatientSelectionMode.PatientCardIndex
                    ? "Kartotéka"
                    : patient.StatusText;

                // Cell texts are for display only; ConfirmSelection reads the patient object from
                // the row Tag set below.
                var rowIndex = dgvPatients.Rows.Add(
                    statusText,
                    patient.LastName,
                    patient.FirstName,
                    patient.InsuranceNumber,
                    patient.LastVisitDateText,
                    patient.Id.ToString(),
                    patient.Guid.ToString("D"));

                dgvPatients.Rows[rowIndex].Tag = patient;
            }
        }
        finally
        {
            dgvPatients.ResumeLayout();
        }

        // After each refill the first row is selected, then the status text and OK button follow
        // the new contents.
        SelectFirstPatientRow();
        lblStatus.Text = BuildStatusText();
        UpdateOkButtonState();
    }

    private void SelectFirstPatientRow()
    {
        if (dgvPatients.IsDisposed)
        {
            return;
        }

        dgvPatients.ClearSelection();
        // With no rows the current cell is cleared so GetSelectedPatientRow returns null and OK is
        // disabled.
        if (dgvPatients.Rows.Count == 0)
        {
            dgvPatients.CurrentCell = null;
            UpdateOkButtonState();
            return;
        }

        SelectPatientRow(0);
    }

    private void SetLoadingState(bool isLoading, string message)
    {
        rbTodayActions.Enabled = !isLoading;
        rbPatientCardIndex.Enabled = !isLoading;
        cmbFilter.Enabled = !isLoading && CurrentMode == DentistPlusPatientSelectionMode.TodayActions;
        // The search box stays usable during loads; typing restarts the timer and the stale check
        // in the load loop catches the change.
        txtSearch.Enabled = true;
        btnRefresh.Enabled = !isLoading;
        // A disabled grid also disables OK through UpdateOkButtonState.
        dgvPatients.Enabled = !isLoading;
        lblStatus.Text = message;
        Cursor = isLoading ? Cursors.WaitCursor : Cursors.Default;
        UpdateOkButtonState();
    }

    private void UpdateModeControls()
    {
        cmbFilter.Enabled = CurrentMode == DentistPlusPatientSelectionMode.TodayActions && !_isLoadingPatients;
        txtSearch.Visible = true;
        lblSearch.Visible = true;
        txtSearch.PlaceholderText = CurrentMode == DentistPlusPatientSelectionMode.PatientCardIndex
            ? "Hledat v kartotéce podle čísla pojištěnce, jména nebo příjmení"
            : "Filtrovat zobrazené pacienty podle čísla pojištěnce, jména nebo příjmení";
    }

    private void SetInitialMode(DentistPlusPatientSelectionMode mode)
    {
        // The radio to check is set first; each change raises CheckedChanged unless the caller has
        // set _isInitializing.
        if (mode == DentistPlusPatientSelectionMode.PatientCardIndex)
        {
            rbPatientCardIndex.Checked = true;
            rbTodayActions.Checked = false;
        }
        else
        {
            rbTodayActions.Checked = true;
            rbPatientCardIndex.Checked = false;
        }
    }

    private void SelectPatientMode(DentistPlusPatientSelectionMode mode)
    {
        if (_isInitializing || IsDesignerHosted)
        {
            return;
        }

        // Checking a radio lets its CheckedChanged handler switch modes and reload; when the mode
        // is already active only the search box is refocused.
        if (mode == DentistPlusPatientSelectionMode.TodayActions)
        {
            if (!rbTodayActions.Checked)
            {
                rbTodayActions.Checked = true;
            }
            else
            {
                FocusSearchBox();
            }

            return;
        }

        if (!rbPatientCardIndex.Checked)
        {
            rbPatientCardIndex.Checked = true;
        }
        else
        {
            FocusSearchBox();
        }
    }

    private void FocusSearchBox(bool selectAll = true)
    {
        if (IsDesignerHosted || txtSearch.IsDisposed || !txtSearch.CanFocus)
        {
            return;
        }

        // Deferred with BeginInvoke so focus lands after the current event finishes; the state is
        // checked again because the box may be disabled or disposed by then. By default all text
        // is selected so typing replaces the previous search.
        BeginInvoke(new Action(() =>
        {
            if (txtSearch.IsDisposed || !txtSearch.Visible || !txtSearch.Enabled)
            {
                return;
            }

            txtSearch.Focus();
            if (selectAll)
            {
                txtSearch.SelectAll();
            }
            else
            {
                txtSearch.SelectionStart = txtSearch.TextLength;
            }
        }));
    }

    private void UpdateOkButtonState()
    {
        // Keeps OK disabled during loads, since SetLoadingState disables the grid.
        btnOk.Enabled = GetSelectedPatientRow() is not null && dgvPatients.Enabled;
    }

    private DataGridViewRow? GetSelectedPatientRow()
    {
        if (dgvPatients.IsDisposed || dgvPatients.Rows.Count == 0)
        {
            return null;
        }

        // Prefers the selected row and falls back to the current row.
        return dgvPatients.SelectedRows.Count > 0
            ? dgvPatients.SelectedRows[0]
            : dgvPatients.CurrentRow;
    }

    private void ConfirmSelection()
    {
        // Text typed within the debounce window has not filtered the grid yet, so the pending
        // search runs first. A card index search starts a load, and the check below then drops
        // this confirmation.
        if (_searchTimer.Enabled)
        {
            _searchTimer.Stop();
            if (CurrentMode == DentistPlusPatientSelectionMode.PatientCardIndex)
            {
                _ = LoadPatientsAsync();
            }
            else
            {
                FillPatientList();
            }
        }

        if (_isLoadingPatients)
        {
            return;
        }

        var selectedRow = GetSelectedPatientRow();
        if (selectedRow is null)
        {
            return;
        }

        // A row without a patient Tag leaves the dialog open.
        SelectedPatient = selectedRow.Tag as DentistPlusPatientRow;
        if (SelectedPatient is null)
        {
            return;
        }

        DialogResult = DialogResult.OK;
        Close();
    }

    private async void cmbFilter_SelectedIndexChanged(object? sender, EventArgs e)
    {
        if (_isInitializing || IsDesignerHosted)
        {
            return;
        }

        // In card-index mode the combo is disabled and has no effect on the query.
        if (CurrentMode == DentistPlusPatientSelectionMode.TodayActions)
        {
            await LoadPatientsAsync();
        }
    }

    private async void btnRefresh_Click(object? sender, EventArgs e)
    {
        if (_isInitializing || IsDesignerHosted)
        {
            return;
        }

        await LoadPatientsAsync();
    }

    private async void rbTodayActions_CheckedChanged(object? sender, EventArgs e)
    {
        // Unchecking also raises CheckedChanged, so only the radio that became checked acts.
        if (_isInitializing || IsDesignerHosted || !rbTodayActions.Checked)
        {
            return;
        }

        UpdateModeControls();
        FocusSearchBox();
        await LoadPatientsAsync();
    }

    private async void rbPatientCardIndex_CheckedChanged(object? sender, EventArgs e)
    {
        if (_isInitializing || IsDesignerHosted || !rbPatientCardIndex.Checked)
        {
            return;
        }

        UpdateModeControls();
        FocusSearchBox();
        await LoadPatientsAsync();
    }

    private void txtSearch_TextChanged(object? sender, EventArgs e)
    {
        if (_isInitializing || IsDesignerHosted)
        {
            return;
        }

        // Restarting gives the debounce: typing "nov" quickly produces one Tick, 250 ms after the
        // last key.
        _searchTimer.Stop();
        _searchTimer.Start();
    }

    private void txtSearch_KeyDown(object? sender, KeyEventArgs e)
    {
        var hasModifier = e.Control || e.Alt || e.Shift;
        if (!hasModifier && e.KeyCode is Keys.Down or Keys.Up)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            // Plain Up or Down moves into the grid instead of moving the caret.
            FocusGridAndMoveSelection(e.KeyCode == Keys.Down ? 1 : -1);
            return;
        }

        if (e.KeyCode != Keys.Enter || e.Control || e.Alt || e.Shift)
        {
            return;
        }

        // Enter with no selected row first selects row 0; with an empty grid it does nothing.
        if (GetSelectedPatientRow() is null)
        {
            SelectFirstPatientRow();
        }

        if (GetSelectedPatientRow() is null)
        {
            return;
        }

        e.Handled = true;
        e.SuppressKeyPress = true;
        ConfirmSelection();
    }

    private void FocusGridAndMoveSelection(int direction)
    {
        if (dgvPatients.IsDisposed || dgvPatients.Rows.Count == 0 || !dgvPatients.Enabled)
        {
            return;
        }

        // With no selection, row 0 is selected first and the move starts from there, so Down lands
        // on row 1.
        if (GetSelectedPatientRow() is null)
        {
            SelectFirstPatientRow();
        }

        var currentRowIndex = dgvPatients.CurrentRow?.Index ?? 0;
        // Clamped to the grid: Up on row 0 gives clamp(-1, 0, n-1) = 0, and Down on the last row
        // stays there.
        var nextRowIndex = Math.Clamp(
            currentRowIndex + direction,
            0,
            dgvPatients.Rows.Count - 1);

        SelectPatientRow(nextRowIndex);
        dgvPatients.Focus();
    }

    private void SelectPatientRow(int rowIndex)
    {
        if (dgvPatients.IsDisposed || rowIndex < 0 || rowIndex >= dgvPatients.Rows.Count)
        {
            return;
        }

        dgvPatients.ClearSelection();
        var row = dgvPatients.Rows[rowIndex];
        row.Selected = true;
        // The current cell must follow the selection, because GetSelectedPatientRow may fall back
        // to CurrentRow.
        dgvPatients.CurrentCell = row.Cells[0];
        if (!row.Displayed)
        {
            // Scrolls only when the row is off screen.
            dgvPatients.FirstDisplayedScrollingRowIndex = rowIndex;
        }

        UpdateOkButtonState();
    }

    private void MoveTypedCharacterToSearch(char character)
    {
        if (char.IsControl(character) || txtSearch.IsDisposed || !txtSearch.Enabled || !txtSearch.Visible)
        {
            return;
        }

        txtSearch.Focus();
        var start = txtSearch.SelectionStart;
        var length = txtSearch.SelectionLength;
        // The typed character replaces the selected text: "nov" fully selected plus "k" gives "k".
        // Setting Text raises TextChanged and so restarts the search timer.
        txtSearch.Text = txtSearch.Text
            .Remove(start, length)
            .Insert(start, character.ToString());
        txtSearch.SelectionStart = start + 1;
        txtSearch.SelectionLength = 0;
    }

    private void btnOk_Click(object? sender, EventArgs e)
    {
        ConfirmSelection();
    }

    private void btnCancel_Click(object? sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void dgvPatients_SelectionChanged(object? sender, EventArgs e)
    {
        UpdateOkButtonState();
    }

    private void dgvPatients_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex < 0 ||
            e.ColumnIndex < 0 ||
            e.RowIndex >= dgvPatients.Rows.Count)
        {
            // Header cells (index -1) and out-of-range rows are skipped.
            return;
        }

        if (dgvPatients.Columns[e.ColumnIndex] == colPatientLastName)
        {
            e.CellStyle.Font = _lastNameFont;
        }
    }

    private void dgvPatients_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
    {
        // Double clicks on the header row do not confirm.
        if (e.RowIndex < 0)
        {
            return;
        }

        ConfirmSelection();
    }

    private void dgvPatients_KeyDown(object? sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Enter || e.Control || e.Alt || e.Shift)
        {
            return;
        }

        e.Handled = true;
        // Suppressing the key stops the grid from moving to the next row before confirming.
        e.SuppressKeyPress = true;
        ConfirmSelection();
    }

    private void dgvPatients_KeyPress(object? sender, KeyPressEventArgs e)
    {
        // Enter and other control characters stay with the grid; printable characters are moved
        // into the search box.
        if (e.KeyChar == '\r' || char.IsControl(e.KeyChar))
        {
            return;
        }

        e.Handled = true;
        MoveTypedCharacterToSearch(e.KeyChar);
    }
}
