using System.Diagnostics;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MailDeskHelper.Tests;

/// <summary>
/// Windows Forms under Mono runs everything on one thread here: tests pump the message loop while
/// they wait for the program's async work.
/// </summary>
internal static class Ui
{
    public static void PumpUntil(Func<bool> condition, int timeoutMs = 20000)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > timeoutMs)
            {
                throw new TimeoutException("The condition was not met in time.");
            }

            Application.DoEvents();
            Thread.Sleep(10);
        }

        Application.DoEvents();
    }

    public static T Await<T>(Task<T> task)
    {
        PumpUntil(() => task.IsCompleted, 60000);
        return task.GetAwaiter().GetResult();
    }

    public static void Await(Task task)
    {
        PumpUntil(() => task.IsCompleted, 60000);
        task.GetAwaiter().GetResult();
    }

    /// <summary>
    /// A main window over fresh settings and index files.
    /// </summary>
    public static MainForm OpenMainForm(string filter = "", AppSettings? settings = null)
    {
        File.Delete(AppPaths.SettingsFile);
        File.Delete(AppPaths.IndexFile);
        if (settings is not null)
        {
            JsonStore.Save(AppPaths.SettingsFile, settings);
        }

        // As under Application.Run, the program's awaits continue on the UI thread.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var form = new MainForm(filter);
        form.Show();
        Application.DoEvents();
        return form;
    }
}

/// <summary>
/// Answers each modal dialog (message boxes, error dialogs) that opens while it lives, keeping
/// the dialogs' captions.
/// </summary>
internal sealed class DialogWatcher : IDisposable
{
    private readonly System.Windows.Forms.Timer _timer = new() { Interval = 50 };

    public DialogWatcher(DialogResult answer)
    {
        _timer.Tick += (_, _) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
            {
                Captions.Add(form.Text);
                form.DialogResult = answer;
            }
        };
        _timer.Start();
    }

    public List<string> Captions { get; } = new();

    public void Dispose() => _timer.Dispose();
}
