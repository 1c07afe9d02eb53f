/*
 * Drives the installer window in-process with xUnit: finds its controls by name, clicks buttons
 * with PerformClick and pumps messages with Application.DoEvents while the install runs. The
 * Install helper points the PLUGIN_URL environment variable at a temporary file URI, can create
 * the target folder first, waits up to 30 seconds for the log's closing prompt and then hands the
 * form and log text to a check. Folders are removed afterwards only if they were missing before
 * the test, as found by OutermostMissing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PackageInstaller;
using Xunit;

public class MainFormTests
{
    static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested controls too; an unknown name throws, because index 0 of an empty result
        // array is out of range.
        return (T)form.Controls.Find(name, true)[0];
    }

    static readonly string TempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "tmp", "plugins");
    static readonly string AppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Travelport", "Smartpoint", "Core");

    // The outermost folder on the way to dir that doesn't exist yet, so that a test removes only what it made.
    static string OutermostMissing(string dir)
    {
        string outermost = null;
        // If only tmp is missing, the loop climbs from plugins to tmp, stops at the existing
        // parent and returns the tmp path; an existing dir gives null.
        for (var d = new DirectoryInfo(dir); d != null && !d.Exists; d = d.Parent)
            outermost = d.FullName;
        return outermost;
    }

    // Clicks Install with PLUGIN_URL at a file that holds "plug-in" (or at a missing file), pumps the window's
    // messages until the log ends and checks the window, which says Cancel until then; then removes the files and folders that it made.
    static void Install(bool downloadable, bool appDataFolder, Action<MainForm, string> check)
    {
        string source = Path.GetTempFileName();
        File.WriteAllText(source, "plug-in");
        // Taken before the folder is created below, so a folder this helper makes is still removed
        // in finally.
        string[] made = { OutermostMissing(TempFolder), OutermostMissing(AppDataFolder) };
        try
        {
            if (appDataFolder)
                Directory.CreateDirectory(AppDataFolder);
            // Appending .missing gives a path that was never written, so the download step fails.
            Environment.SetEnvironmentVariable("PLUGIN_URL", new Uri(downloadable ? source : source + ".missing").AbsoluteUri);
            using (var form = new MainForm())
            {
                form.Show();
                Find<Button>(form, "btnInstall").PerformClick();
                Assert.Equal("Cancel", Find<Button>(form, "btnCancel").Text);
                var log = Find<TextBox>(form, "textBoxAct");
                // Stops at the final prompt or after 30 seconds; on timeout the check still runs
                // against whatever the log holds.
                for (var until = DateTime.Now.AddSeconds(30); !log.Text.Contains("Press the Finish button") && DateTime.Now < until; )
                    Application.DoEvents();
                check(form, log.Text);
            }
        }
        finally
        {
            File.Delete(source);
            foreach (string dir in made)
                if (dir != null && Directory.Exists(dir))
                    Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void WindowOpensWithItsResources()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Assert.Contains("press Install", Find<TextBox>(form, "TextBblock").Text, StringComparison.OrdinalIgnoreCase);
            Assert.NotNull(form.Icon);
            Assert.True(Find<Button>(form, "btnInstall").Enabled);
            Assert.Equal("Cancel", Find<Button>(form, "btnCancel").Text);
        }
    }

    [Fact]
    public void CancelEndsTheProgram()
    {
        var form = new MainForm();
        bool timedOut = false;
        // Closes the form after 10 seconds if Cancel does not, so Application.Run can't block the
        // test forever.
        var timer = new Timer { Interval = 10000 };
        timer.Tick += (s, e) => { timedOut = true; form.Close(); };
        // Cancel is clicked only once the window is shown, inside the running message loop.
        form.Shown += (s, e) => { timer.Start(); Find<Button>(form, "btnCancel").PerformClick(); };
        Application.Run(form);
        timer.Dispose();
        Assert.False(timedOut);
    }

    [Fact]
    public void InstallCopiesThePluginIntoTheAppDataFolder()
    {
        Install(true, true, (form, log) =>
        {
            Assert.Contains("Installation process completed!", log);
            // With CRLF pairs removed no line feed may remain, so every log line ends with CRLF.
            Assert.DoesNotContain("\n", log.Replace("\r\n", ""));
            Assert.Equal("plug-in", File.ReadAllText(Path.Combine(AppDataFolder, "1005.00.SmartAgentClient.dll")));
            Assert.False(Directory.Exists(TempFolder));
            Assert.False(Find<Button>(form, "btnInstall").Enabled);
            Assert.Equal("Finish", Find<Button>(form, "btnCancel").Text);
        });
    }

    [Fact]
    public void InstallReportsAFailedDownloadAndAMissingAppDataFolder()
    {
        Install(false, true, (form, log) =>
        {
            Assert.Contains("source package was not downloaded", log);
            Assert.Empty(Directory.GetFiles(AppDataFolder));
        });
        // Keeps the download but leaves the target folder uncreated, so the copy step must report
        // the missing path.
        Install(true, false, (form, log) =>
        {
            Assert.Contains("AppData SP location...\r\n  Can't copy Smart Agent files, requested Smartpoint path doesn't exist.", log);
            Assert.False(Directory.Exists(AppDataFolder));
        });
    }
}
