/*
 * Entry point: sets up Windows Forms and installs the global error handling with one shared log.
 * It then applies a pending updater update and runs MainForm with the filter from the command
 * line. A startup failure is reported through the same error handler.
 */
using MailDeskHelper.Updates;

namespace MailDeskHelper;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        ApplicationConfiguration.Initialize();

        var log = new LogService();
        // This runs before any form is created, so the unhandled-exception mode it sets can still
        // take effect.
        AppExceptionHandler.Initialize(log);

        try
        {
            UpdateFinalizer.ApplyPendingUpdaterUpdate();
            Application.Run(new MainForm(CommandLineOptions.ParseFilter(args)));
        }
        catch (Exception ex)
        {
            AppExceptionHandler.Show(null, log, "Spuštění aplikace selhalo", ex);
        }
    }

}

internal static class CommandLineOptions
{
    public static string ParseFilter(string[] args)
    {
        for (var i = 0; i < args.Length; i++)
        {
            var arg = args[i];
            if (!string.Equals(arg, "-f", StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(arg, "/f", StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            // The first "-f" or "/f" in any case wins, and the argument after it is trimmed: "/F
            // invoices " gives "invoices". A flag in last position gives an empty string.
            return i + 1 < args.Length
                ? args[i + 1]?.Trim() ?? string.Empty
                : string.Empty;
        }

        return string.Empty;
    }
}
