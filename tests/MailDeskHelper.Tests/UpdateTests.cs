/*
 * Tests the update finalizer against the updater file at its fixed path, keeping its bytes and
 * writing them back after each test.
 */
using MailDeskHelper.Updates;

namespace MailDeskHelper.Tests;

public class UpdateTests
{
    [Fact]
    public void PendingUpdaterReplacesTheUpdaterAtStart()
    {
        var original = File.ReadAllBytes(UpdateFinalizer.UpdaterPath);
        try
        {
            File.WriteAllText(UpdateFinalizer.PendingUpdaterPath, "new updater");
            // A file at the pending path replaces the updater, and the pending file is then
            // removed.
            UpdateFinalizer.ApplyPendingUpdaterUpdate();

            Assert.Equal("new updater", File.ReadAllText(UpdateFinalizer.UpdaterPath));
            Assert.False(File.Exists(UpdateFinalizer.PendingUpdaterPath));
        }
        finally
        {
            File.WriteAllBytes(UpdateFinalizer.UpdaterPath, original);
        }
    }

    [Fact]
    public void UpdateCheckRunsTheUpdaterAndFailsWithoutIt()
    {
        // With the updater in place the check completes without an exception.
        Ui.Await(UpdateFinalizer.CheckForUpdatesAsync(null!));

        var moved = UpdateFinalizer.UpdaterPath + ".moved";
        // With the updater moved away, the check fails with FileNotFoundException.
        File.Move(UpdateFinalizer.UpdaterPath, moved);
        try
        {
            Assert.Throws<FileNotFoundException>(() => Ui.Await(UpdateFinalizer.CheckForUpdatesAsync(null!)));
        }
        finally
        {
            // The updater is moved back for the other tests.
            File.Move(moved, UpdateFinalizer.UpdaterPath);
        }
    }
}
