/*
 * Wires the Nastavení and Stahování buttons to connection tests, folder listing, a cancellable
 * download and deletion of local files, all around one in-memory message index loaded from the
 * index file at start. That index is shared with the Zprávy page: StartDownloadAsync hands it to
 * ImapService.DownloadAsync, and after each run or deletion the metrics and the message list are
 * rebuilt from it. _downloadCts doubles as the running flag, non-null only while a download runs,
 * which blocks a second start and picks the progress wording. _downloadStats is replaced per run
 * and read by UpdateDownloadProgress, which is also passed to the download.
 */
namespace MailDeskHelper;

/// <summary>
/// IMAP buttons of Nastavení and the Stahování page: connection test, folder lists, download and
/// the local store.
/// </summary>
public sealed partial class MainForm
{
    /// <summary>
    /// In-memory index of downloaded messages; Index exposes this same list, and
    /// DeleteLocalMessages empties it in place instead of replacing it.
    /// </summary>
    private List<EmailRecord> _index = new();
    /// <summary>
    /// Non-null exactly while StartDownloadAsync runs; the Stop button cancels it, and the null
    /// check serves as the is-running flag.
    /// </summary>
    private CancellationTokenSource? _downloadCts;
    /// <summary>
    /// Counters of the current or last run; a new instance per run, so the last run's numbers stay
    /// on screen after it ends.
    /// </summary>
    private DownloadStats _downloadStats = new();

    internal List<EmailRecord> Index => _index;

    internal DownloadStats LastDownloadStats => _downloadStats;

    private void InitializeDownloadPage()
    {
        // An empty list is passed to JsonStore.Load as the fallback value.
        _index = JsonStore.Load(AppPaths.IndexFile, new List<EmailRecord>());
        var page = connectionPage;
        // Tests the values as typed, through ReadPageSettings, without saving them.
        page.btnTestConnection.Click += async (_, _) => await TestConnectionsAsync(ReadPageSettings());
        page.btnSaveAndConnect.Click += async (_, _) =>
        {
            // Tests only after SaveSettings reports success, and then tests the saved _settings
            // rather than a page draft.
            if (SaveSettings())
            {
                await TestConnectionsAsync(_settings);
            }
        };
        // Both folder buttons share one method; the flag picks the second account.
        page.btnListServerFolders.Click += async (_, _) => await ListServerFoldersAsync(secondary: false);
        page.btnListSecondaryServerFolders.Click += async (_, _) => await ListServerFoldersAsync(secondary: true);
        page.btnSaveAndStart.Click += async (_, _) =>
        {
            if (SaveSettings())
            {
                // Switches to the Stahování page before awaiting, so progress is shown while the
                // download runs.
                ShowPage(downloadPage);
                await StartDownloadAsync();
            }
        };
        downloadPage.btnStartDownload.Click += async (_, _) => await StartDownloadAsync();
        // Refreshing the messages runs a full download; while one runs, the guard in
        // StartDownloadAsync makes this click do nothing.
        messagesPage.btnRefreshMessages.Click += async (_, _) => await StartDownloadAsync();
        // With no download running the field is null and there is nothing to cancel.
        downloadPage.btnStopDownload.Click += (_, _) => _downloadCts?.Cancel();
        downloadPage.btnOpenStorage.Click += (_, _) =>
        {
            // The folder is created first so the shell has something to open even before any
            // download.
            Directory.CreateDirectory(_settings.SavePath);
            OpenWithShell(_settings.SavePath);
        };
        downloadPage.btnDeleteLocalMessages.Click += (_, _) =>
        {
            if (MessageBox.Show(this, $"Smazat z disku všechny stažené zprávy a přílohy ({_index.Count} zpráv)? Zprávy na serveru zůstanou.",
                    "Smazat lokální zprávy", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DeleteLocalMessages();
            }
        };
        // No download runs yet, so Stop starts disabled.
        downloadPage.btnStopDownload.Enabled = false;
        // Fills the metrics from the loaded index and the empty stats.
        UpdateDownloadProgress();
    }

    /// <summary>
    /// The page's values as settings, unsaved, so a connection can be tried before Uložit.
    /// </summary>
    private AppSettings ReadPageSettings()
    {
        // A fresh AppSettings filled from the controls; _settings is left untouched.
        var settings = new AppSettings();
        ReadSettingsFromControls(settings);
        return settings;
    }

    internal async Task<bool> TestConnectionsAsync(AppSettings settings)
    {
        // Materialised once so the count check, the loop and the host list use the same accounts.
        var accounts = settings.GetConfiguredAccounts().ToList();
        if (accounts.Count == 0)
        {
            _log.Warning("Test připojení: není nastaven žádný účet (e-mail a server).");
            SetConnectionStatus("-", "není nastaven účet");
            return false;
        }

        SetConnectionStatus("…", "připojuji");
        // Every account is tried even after one fails; the result is true only when none failed.
        var failed = 0;
        foreach (var account in accounts)
        {
            try
            {
                // CancellationToken.None: a test cannot be stopped from the UI.
                await ImapService.TestConnectionAsync(account, CancellationToken.None);
                _log.Info($"Připojení k účtu {account.DisplayName} ({account.Host}:{account.Port}) je v pořádku.");
            }
            catch (Exception ex)
            {
                failed++;
                _log.Error($"Připojení k účtu {account.DisplayName} ({account.Host}:{account.Port}) selhalo: {ex.Message}");
            }
        }

        // Example: two accounts with one failing give Chyba, with both hosts joined by ", " as
        // detail.
        SetConnectionStatus(failed == 0 ? "OK" : "Chyba", string.Join(", ", accounts.Select(x => x.Host)));
        return failed == 0;
    }

    private void SetConnectionStatus(string value, string detail)
    {
        downloadPage.lblMetricStatusValue.Text = value;
        downloadPage.lblMetricStatusDetail.Text = detail;
    }

    /// <summary>
    /// Lists the account's folders (as typed on the page) into the log and into its
    /// CachedServerFolders, which are saved.
    /// </summary>
    internal async Task ListServerFoldersAsync(bool secondary)
    {
        var draft = ReadPageSettings();
        // The page draft decides both whether the account counts as configured and which server is
        // asked.
        var account = secondary ? draft.SecondaryAccount : draft.CreatePrimaryAccountSnapshot();
        if (!account.IsConfigured)
        {
            _log.Warning("Seznam složek: účet nemá vyplněný e-mail a server.");
            return;
        }

        try
        {
            var folders = await ImapService.ListFoldersAsync(account, CancellationToken.None);
            _log.Info($"Složky na serveru ({account.Email}): " + Environment.NewLine + string.Join(Environment.NewLine, folders));
            if (secondary)
            {
                // Stored on _settings, not on the draft, which is dropped when this method
                // returns.
                _settings.SecondaryAccount.CachedServerFolders = folders;
            }
            else
            {
                _settings.CachedServerFolders = folders;
            }

            SaveSettingsFile();
        }
        catch (Exception ex)
        {
            _log.Error($"Načtení složek ({account.Email}) selhalo: {ex.Message}");
            AppExceptionHandler.Show(this, _log, "Načtení složek selhalo", ex);
        }
    }

    internal async Task StartDownloadAsync()
    {
        // A second start while a run is active returns at once, whichever button triggered it.
        if (_downloadCts != null)
        {
            return;
        }

        // Uses the saved _settings, unlike the connection test, so unsaved page edits do not
        // affect a download.
        if (!_settings.GetConfiguredAccounts().Any())
        {
            _log.Warning("Stahování: není nastaven žádný účet. Vyplň ho na stránce Nastavení.");
            return;
        }

        _downloadCts = new CancellationTokenSource();
        _downloadStats = new DownloadStats();
        downloadPage.btnStartDownload.Enabled = false;
        downloadPage.btnStopDownload.Enabled = true;
        _log.Info("Stahování spuštěno.");
        try
        {
            // Passes the shared index, the stats and UpdateDownloadProgress to the service, with
            // the token that Stop cancels.
            await ImapService.DownloadAsync(_settings, _index, _downloadStats, UpdateDownloadProgress, _log, _downloadCts.Token);
            _log.Info($"Stahování dokončeno: staženo {_downloadStats.Downloaded}, přeskočeno {_downloadStats.Skipped}, chyb {_downloadStats.Errors}.");
            SetConnectionStatus("OK", string.Join(", ", _settings.GetConfiguredAccounts().Select(x => x.Host)));
        }
        catch (OperationCanceledException)
        {
            // Cancelling is logged as a warning only; the connection status is left as it was.
            _log.Warning($"Stahování přerušeno: staženo {_downloadStats.Downloaded}, přeskočeno {_downloadStats.Skipped}.");
        }
        catch (Exception ex)
        {
            SetConnectionStatus("Chyba", ex.Message);
            AppExceptionHandler.Show(this, _log, "Stahování selhalo", ex);
        }
        finally
        {
            // Done in finally so every outcome re-enables Start and lets the next run pass the
            // null guard; the empty CurrentFolder makes the label read Připraveno.
            _downloadCts.Dispose();
            _downloadCts = null;
            _downloadStats.CurrentFolder = string.Empty;
            downloadPage.btnStartDownload.Enabled = true;
            downloadPage.btnStopDownload.Enabled = false;
            // Runs after _downloadCts is null, so the text switches to the idle wording.
            UpdateDownloadProgress();
            RefreshMessageList();
        }
    }

    private void UpdateDownloadProgress()
    {
        var stats = _downloadStats;
        var page = downloadPage;
        // Each processed message counts once, as downloaded, skipped or failed.
        var done = stats.Downloaded + stats.Skipped + stats.Errors;
        // Maximum is at least 1 so a zero Total still gives a valid bar; Value is clamped because
        // setting it above Maximum throws.
        page.progressDownload.Maximum = Math.Max(1, stats.Total);
        page.progressDownload.Value = Math.Min(done, page.progressDownload.Maximum);
        page.lblCurrentFolder.Text = string.IsNullOrEmpty(stats.CurrentFolder) ? "Připraveno" : stats.CurrentFolder;
        page.lblProgressDescription.Text = _downloadCts == null
            ? $"Stahování neběží. Naposledy staženo {stats.Downloaded}, přeskočeno {stats.Skipped}."
            : $"Zpracováno {done} z {stats.Total}: staženo {stats.Downloaded}, přeskočeno {stats.Skipped}.";
        page.lblMetricMessagesValue.Text = _index.Count.ToString();
        // Counts only attachments with a non-empty FilePath.
        page.lblMetricAttachmentsValue.Text = _index.Sum(x => x.Attachments.Count(a => a.FilePath.Length > 0)).ToString();
        page.lblMetricErrorsValue.Text = stats.Errors.ToString();
        page.lblMetricSizeValue.Text = FormatSize(stats.Bytes);
    }

    /// <summary>
    /// Binary units with at most one decimal: 500 gives "500 B", 1536 gives "1.5 kB" (separator by
    /// current culture), 3145728 gives "3 MB".
    /// </summary>
    internal static string FormatSize(long bytes) =>
        bytes < 1024 ? $"{bytes} B"
        : bytes < 1024 * 1024 ? $"{bytes / 1024.0:0.#} kB"
        : $"{bytes / (1024.0 * 1024):0.#} MB";

    /// <summary>
    /// Deletes the files of every indexed message and empties the index; messages on the server
    /// stay.
    /// </summary>
    internal void DeleteLocalMessages()
    {
        var failed = 0;
        // Each record's attachment paths plus its EmlPath, with empty paths skipped.
        foreach (var path in _index.SelectMany(x => x.Attachments.Select(a => a.FilePath).Append(x.EmlPath)).Where(x => x.Length > 0))
        {
            try
            {
                File.Delete(path);
                var directory = Path.GetDirectoryName(path);
                // A parent folder is removed only once it is empty, so it goes with the last file
                // deleted in it; folders holding anything else stay.
                if (directory != null && Directory.Exists(directory) && !Directory.EnumerateFileSystemEntries(directory).Any())
                {
                    Directory.Delete(directory);
                }
            }
            catch (Exception ex)
            {
                // A failure is counted and logged, and the loop goes on with the next path.
                failed++;
                _log.Error($"Soubor {path} se nepodařilo smazat: {ex.Message}");
            }
        }

        // The index is cleared and saved even when some files failed, so those files are no longer
        // listed.
        _log.Info($"Lokální zprávy smazány ({_index.Count} zpráv, chyb {failed}).");
        _index.Clear();
        JsonStore.Save(AppPaths.IndexFile, _index);
        UpdateDownloadProgress();
        RefreshMessageList();
    }
}
