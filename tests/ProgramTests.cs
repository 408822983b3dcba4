using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Doom3Scripter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests
{
    // Starts a timer that, once the modal loop of the code under test runs, finds the first open
    // form of type T and hands it to act.
    internal static void WhenOpen<T>(Action<T> act) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (form != null && form.Visible)
            {
                timer.Dispose();
                act(form);
            }
        };
        timer.Start();
    }

    // Runs the entry point as the program is started, closes the first form that it opens, and
    // returns that form's caption.
    private static string RunMain(out bool windowOpened)
    {
        string caption = null;
        bool opened = false;
        WhenOpen<Form>(f => { caption = f.Text; opened = f is window; f.Close(); });
        typeof(window).Assembly.EntryPoint.Invoke(null, null);
        windowOpened = opened;
        return caption;
    }

    [Fact]
    public void MainOpensTheWindowAndReturnsOnceItIsClosed()
    {
        bool windowOpened;
        Assert.Equal("Doom3 Scripter 2.0", RunMain(out windowOpened));
        Assert.True(windowOpened);
    }

    [Fact]
    public void MainShowsTheMessageWhileAnotherCopyHoldsTheMutex()
    {
        string caption = null;
        bool windowOpened = true;
        // On a thread of its own, so that no stale reference to the handle that Main opens is
        // left on this thread's stack, and the collection below frees the name for the other test.
        var other = new Thread(() =>
        {
            using (new Mutex(true, "YourAppName"))
            {
                caption = RunMain(out windowOpened);
            }
        });
        other.Start();
        other.Join();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.Equal("Doom3 Scripter 2.0", caption);
        Assert.False(windowOpened);
    }
}
