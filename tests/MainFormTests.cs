using System.Windows.Forms;
using PackageInstaller;
using Xunit;

public class MainFormTests
{
    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    [Fact]
    public void WindowOpensWithItsResources()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Assert.Contains("press Install", Find<TextBox>(form, "TextBblock").Text, System.StringComparison.OrdinalIgnoreCase);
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
        var timer = new Timer { Interval = 10000 };
        timer.Tick += (s, e) => { timedOut = true; form.Close(); };
        form.Shown += (s, e) => { timer.Start(); Find<Button>(form, "btnCancel").PerformClick(); };
        Application.Run(form);
        timer.Dispose();
        Assert.False(timedOut);
    }
}
