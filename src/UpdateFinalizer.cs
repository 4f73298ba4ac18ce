using System.Diagnostics;

namespace MailDeskHelper.Updates;

/// <summary>
/// The updater (MailDeskHelper.Updater.exe beside the exe) cannot replace itself while it runs, so
/// it leaves its new copy as MailDeskHelper.Updater.exe.pending; the next start puts it in place.
/// </summary>
public static class UpdateFinalizer
{
    public const string UpdaterFileName = "MailDeskHelper.Updater.exe";

    public static string UpdaterPath => Path.Combine(AppPaths.CurrentExecutableDirectory, UpdaterFileName);

    public static string PendingUpdaterPath => UpdaterPath + ".pending";

    public static void ApplyPendingUpdaterUpdate()
    {
        if (!File.Exists(PendingUpdaterPath))
        {
            return;
        }

        File.Copy(PendingUpdaterPath, UpdaterPath, overwrite: true);
        File.Delete(PendingUpdaterPath);
    }

    /// <summary>
    /// Starts the updater and awaits its exit; a missing updater or a non-zero exit code throws.
    /// </summary>
    public static async Task CheckForUpdatesAsync(IWin32Window owner)
    {
        if (!File.Exists(UpdaterPath))
        {
            throw new FileNotFoundException("Aktualizační program nebyl nalezen: " + UpdaterPath, UpdaterPath);
        }

        using var process = Process.Start(new ProcessStartInfo(UpdaterPath)
        {
            UseShellExecute = false,
            WorkingDirectory = AppPaths.CurrentExecutableDirectory
        }) ?? throw new InvalidOperationException("Aktualizační program se nepodařilo spustit.");
        await Task.Run(process.WaitForExit);
        if (process.ExitCode != 0)
        {
            throw new InvalidOperationException($"Aktualizační program skončil s chybou (kód {process.ExitCode}).");
        }
    }
}
