/*
 * Routes unhandled exceptions from the UI thread, the app domain and unobserved tasks into one
 * path that logs full details and shows an error dialog. Initialize stores the default log and
 * hooks the three global events. Show falls back to that log when it is given none, builds a title
 * and a user message, and writes the details to the log. It then shows an ErrorDialog, or a plain
 * MessageBox if that throws. A shared flag allows only one dialog on screen at a time, so errors
 * raised meanwhile are logged but not shown.
 */
namespace MailDeskHelper;

public static class AppExceptionHandler
{
    private static LogService? _log;
    /// <summary>
    /// Either 0 or 1, switched atomically by Show; it is 1 while a dialog is being shown.
    /// </summary>
    private static int _showingDialog;

    public static void Initialize(LogService log)
    {
        _log = log;
        // CatchException makes Windows Forms raise ThreadException for UI-thread errors instead of
        // ending the process. It has to be set before the first window is created, which is why
        // Program calls Initialize before building MainForm.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        Application.ThreadException += (_, e) => Show(null, _log, "Neošetřená chyba v uživatelském rozhraní", e.Exception);
        AppDomain.CurrentDomain.UnhandledException += (_, e) =>
        {
            // ExceptionObject can be any object, not only an Exception, so its text is wrapped to
            // keep Show's non-null Exception parameter.
            var ex = e.ExceptionObject as Exception ?? new Exception(e.ExceptionObject?.ToString() ?? "Neznámá neošetřená chyba.");
            Show(null, _log, "Neošetřená chyba aplikace", ex);
        };
        TaskScheduler.UnobservedTaskException += (_, e) =>
        {
            Show(null, _log, "Neošetřená chyba v asynchronní úloze", e.Exception);
            // Marking the exception observed keeps the runtime from escalating it after the
            // handler has reported it.
            e.SetObserved();
        };
    }

    public static void Show(IWin32Window? owner, LogService? log, string context, Exception exception, string? userMessage = null)
    {
        log ??= _log;
        var title = string.IsNullOrWhiteSpace(context) ? "Chyba aplikace" : context.Trim();
        var message = string.IsNullOrWhiteSpace(userMessage) ? BuildUserMessage(exception) : userMessage.Trim();
        var details = BuildDetails(title, exception);

        try
        {
            // Logging comes before the single-dialog check, so every error is written even when
            // its dialog is suppressed.
            log?.Error(details);
        }
        catch
        {
            // Nelze dopsat do logu: aplikaci neblokujeme.
        }

        // Exchange returns the previous value, so only the caller that switches 0 to 1 shows a
        // dialog. A second error, including one raised while the dialog is open, was logged above
        // and returns here.
        if (Interlocked.Exchange(ref _showingDialog, 1) == 1)
        {
            return;
        }

        try
        {
            using var dialog = new ErrorDialog(title, message, details);
            dialog.ShowDialog(owner);
        }
        catch
        {
            try
            {
                MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch
            {
                // I nouzové chybové hlášení nesmí způsobit další pád.
            }
        }
        finally
        {
            // The reset runs in finally, so a dialog that failed to show does not block later
            // ones.
            Interlocked.Exchange(ref _showingDialog, 0);
        }
    }

    public static string BuildUserMessage(Exception exception)
    {
        // Cancellation, IO and access errors get fixed texts. Any other exception shows its own
        // Message, or a generic note pointing to the log when Message is blank.
        return exception switch
        {
            OperationCanceledException => "Operace byla přerušena nebo vypršel časový limit.",
            IOException => "Operace se souborem se nezdařila. Soubor může být otevřený v jiné aplikaci nebo nemusí být dostupný.",
            UnauthorizedAccessException => "Aplikace nemá oprávnění k požadovanému souboru nebo složce.",
            _ => string.IsNullOrWhiteSpace(exception.Message)
                ? "Došlo k neočekávané chybě. Detail je zapsaný v logu aplikace."
                : exception.Message
        };
    }

    private static string BuildDetails(string context, Exception exception)
    {
        var builder = new System.Text.StringBuilder();
        builder.AppendLine(context);
        // The local time, product version and full exception text (type, message, stack, inner
        // exceptions) go into the log entry and the dialog details, not into the short user
        // message.
        builder.AppendLine($"Čas: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
        builder.AppendLine($"Verze: {Application.ProductVersion}");
        builder.AppendLine();
        builder.AppendLine(exception.ToString());
        return builder.ToString();
    }
}
