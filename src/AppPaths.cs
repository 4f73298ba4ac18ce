/*
 * Computes fixed per-user folders for settings, the index, logs, cache and temp files, and tells
 * how the running executable is installed. It does this by checking whether the executable's
 * folder lies under Program Files or under the per-user install root. Ensure creates the folders,
 * then copies settings.json and index.json from the older ImapStahovac data folders when the new
 * folders lack them, never overwriting existing files. The data paths are computed once, when the
 * class is first used.
 */
namespace MailDeskHelper;

public static class AppPaths
{
    public const string AppName = "MailDeskHelper";
    public const string LegacyAppName = "ImapStahovac";

    /// <summary>
    /// ProcessPath can be null, so the Windows Forms executable path is used as a backup. Under Mono
    /// ProcessPath names the runtime (mono-sgen), not this program, so it is skipped there.
    /// </summary>
    public static string CurrentExecutablePath => (Type.GetType("Mono.Runtime") is null ? Environment.ProcessPath : null) ?? Application.ExecutablePath;

    /// <summary>
    /// If no directory can be taken from the executable path, the application base directory is
    /// used instead.
    /// </summary>
    public static string CurrentExecutableDirectory =>
        Path.GetDirectoryName(CurrentExecutablePath) ?? AppContext.BaseDirectory;

    public static bool IsRunningFromProgramFiles =>
        IsPathInside(CurrentExecutableDirectory, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)) ||
        IsPathInside(CurrentExecutableDirectory, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86));

    public static bool IsRunningFromPerUserInstall =>
        IsPathInside(CurrentExecutableDirectory, PerUserInstallRoot);

    /// <summary>
    /// A Program Files match is checked first. Anything matching neither root, such as a build
    /// output folder, counts as portable or development.
    /// </summary>
    public static InstallMode CurrentInstallMode =>
        IsRunningFromProgramFiles
            ? InstallMode.MachineWide
            : IsRunningFromPerUserInstall
                ? InstallMode.PerUser
                : InstallMode.PortableOrDevelopment;

    /// <summary>
    /// settings.json lives under roaming AppData, while the index, logs, cache, temp files and
    /// per-user install live under local AppData.
    /// </summary>
    public static string RoamingDataRoot { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        AppName);

    public static string LocalDataRoot { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        AppName);

    public static string PerUserInstallRoot { get; } = Path.Combine(LocalDataRoot, "App");

    /// <summary>
    /// Původní adresář dat ze starší ImapStahovac verze. Z něj se jen jednorázově
    /// doplňuje chybějící soubor settings.json do nového adresáře.
    /// </summary>
    private static string LegacyRoamingDataRoot { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        LegacyAppName);

    private static string LegacyLocalDataRoot { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        LegacyAppName);

    public static string LogsRoot { get; } = Path.Combine(LocalDataRoot, "Logs");
    public static string CacheRoot { get; } = Path.Combine(LocalDataRoot, "Cache");
    public static string TempRoot { get; } = Path.Combine(LocalDataRoot, "Temp");
    public static string SettingsFile { get; } = Path.Combine(RoamingDataRoot, "settings.json");
    public static string IndexFile { get; } = Path.Combine(LocalDataRoot, "index.json");
    public static string LogFile { get; } = Path.Combine(LogsRoot, "app.log");

    public static void Ensure()
    {
        Directory.CreateDirectory(RoamingDataRoot);
        Directory.CreateDirectory(LocalDataRoot);
        Directory.CreateDirectory(LogsRoot);
        Directory.CreateDirectory(CacheRoot);
        Directory.CreateDirectory(TempRoot);
        // Migration runs after the new folders exist; CopyFileIfMissing also creates its target
        // folder on its own.
        MigrateLegacyDataIfNeeded();
    }

    private static void MigrateLegacyDataIfNeeded()
    {
        MigrateLegacyRoamingData();
        MigrateLegacyLocalData();
    }

    private static void MigrateLegacyRoamingData()
    {
        if (!Directory.Exists(LegacyRoamingDataRoot))
        {
            return;
        }

        CopyFileIfMissing(LegacyRoamingDataRoot, RoamingDataRoot, "settings.json");
    }

    private static void MigrateLegacyLocalData()
    {
        if (!Directory.Exists(LegacyLocalDataRoot))
        {
            return;
        }

        CopyFileIfMissing(LegacyLocalDataRoot, LocalDataRoot, "index.json");
    }

    private static void CopyFileIfMissing(string sourceRoot, string targetRoot, string fileName)
    {
        var source = Path.Combine(sourceRoot, fileName);
        var target = Path.Combine(targetRoot, fileName);
        // Nothing happens when the source is absent or the target already exists. Once a file has
        // been copied, later calls skip it, and newer data is never replaced.
        if (!File.Exists(source) || File.Exists(target))
        {
            return;
        }

        Directory.CreateDirectory(targetRoot);
        // overwrite false also makes the copy throw, rather than replace, if the target appears
        // between the check and the copy.
        File.Copy(source, target, overwrite: false);
    }

    private static bool IsPathInside(string path, string possibleParent)
    {
        // A blank path or parent, for instance when GetFolderPath returns an empty string for a
        // folder the system lacks, counts as not inside.
        if (string.IsNullOrWhiteSpace(path) || string.IsNullOrWhiteSpace(possibleParent))
        {
            return false;
        }

        // A single trailing separator is appended so the prefix test compares whole folder names.
        // "C:\Program Files Extra\" does not start with "C:\Program Files\", even though the raw
        // strings share a prefix. The comparison ignores case.
        var fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        var fullParent = Path.GetFullPath(possibleParent).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        return fullPath.StartsWith(fullParent, StringComparison.OrdinalIgnoreCase);
    }
}
