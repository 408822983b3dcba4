/*
 * Checks the window's command flow and the dialog's key filter: a timer armed before each menu
 * click fills in and closes the modal dialog from inside its loop, and the protected key handler
 * is reached by reflection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Doom3Scripter;
using Xunit;

public class WindowTests
{
    /// <summary>
    /// Single throws unless exactly one button on the form carries that caption.
    /// </summary>
    private static void Click(Form form, string text)
    {
        form.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
    }

    [Fact]
    public void CommandEntersTheAcceptedValueAndCancelEntersNothing()
    {
        using (var w = new window())
        {
            w.Show();
            var items = w.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Commands").DropDownItems;
            string description = null;
            // Armed before the click, since the dialog the click opens blocks until this action
            // closes it.
            ProgramTests.WhenOpen<NumDialog>(d => { description = d.TextDesN.Text; d.ValueNum.Text = "128 -64 0"; Click(d, "Accept"); });
            items.OfType<ToolStripItem>().Single(i => i.Text == "Move Player").PerformClick();
            Assert.Equal("Enter The X Y Z Position", description);
            string script = "$player1.setOrigin( '128 -64 0' );" + System.Environment.NewLine;
            Assert.Equal(script, w.ScriptText.Text);

            // Cancel after typing a value must leave the script as the first command left it.
            ProgramTests.WhenOpen<NumDialog>(d => { d.ValueNum.Text = "2.5"; Click(d, "Cancel"); });
            items.OfType<ToolStripItem>().Single(i => i.Text == "Wait").PerformClick();
            Assert.Equal(script, w.ScriptText.Text);
        }
    }

    [Fact]
    public void KeyFilterSwallowsLettersAndPassesNumberKeys()
    {
        using (var d = new NumDialog())
        {
            d.Show();
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in "a5.- \b")
            {
                var e = new KeyPressEventArgs(key);
                onKeyPress.Invoke(d.ValueNum, new object[] { e });
                // Only the letter is swallowed; the digit, point, minus, space and backspace pass
                // through.
                Assert.Equal(key == 'a', e.Handled);
            }
        }
    }
}
