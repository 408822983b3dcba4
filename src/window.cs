/*
 * Builds a script editor whose Commands menu adds script lines: each item handler passes a prompt
 * and a format string to one shared helper, which shows a modal value dialog and, on OK, places
 * the formatted line at the caret.
 */
namespace Doom3Scripter
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: the user writes the script in ScriptText, and each item of the Commands
    /// menu asks for its value through a NumDialog and enters the command at the caret.
    /// </summary>
    public class window : Form
    {
        private IContainer components = null;
        public TextBox ScriptText;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem CommandsMenu;
        private ToolStripMenuItem WaitItem;
        private ToolStripMenuItem MovePlayerItem;

        public window()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The command is a format string whose {0} takes the dialog's text as typed, so any
        /// literal brace in it must be doubled; any result other than OK inserts nothing.
        /// </summary>
        private void enter_command(string description, string command)
        {
            using (NumDialog dialog = new NumDialog())
            {
                dialog.TextDesN.Text = description;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Replaces any selection, else inserts at the caret; for example 2.5 in the
                    // wait prompt gives sys.wait( 2.5 ); followed by a line break.
                    this.ScriptText.SelectedText = string.Format(command, dialog.ValueNum.Text) + Environment.NewLine;
                }
            }
        }

        private void wait(object sender, EventArgs e)
        {
            this.enter_command("Enter The Seconds To Wait", "sys.wait( {0} );");
        }

        private void move_player(object sender, EventArgs e)
        {
            this.enter_command("Enter The X Y Z Position", "$player1.setOrigin( '{0}' );");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ScriptText = new TextBox();
            this.menuStrip1 = new MenuStrip();
            this.CommandsMenu = new ToolStripMenuItem();
            this.WaitItem = new ToolStripMenuItem();
            this.MovePlayerItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.ScriptText.Dock = DockStyle.Fill;
            this.ScriptText.Multiline = true;
            this.ScriptText.Name = "ScriptText";
            this.ScriptText.ScrollBars = ScrollBars.Both;
            this.ScriptText.TabIndex = 0;
            this.ScriptText.WordWrap = false;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.CommandsMenu });
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 1;
            this.CommandsMenu.DropDownItems.AddRange(new ToolStripItem[] { this.WaitItem, this.MovePlayerItem });
            this.CommandsMenu.Name = "CommandsMenu";
            this.CommandsMenu.Text = "Commands";
            this.WaitItem.Name = "WaitItem";
            this.WaitItem.Text = "Wait";
            this.WaitItem.Click += new EventHandler(this.wait);
            this.MovePlayerItem.Name = "MovePlayerItem";
            this.MovePlayerItem.Text = "Move Player";
            this.MovePlayerItem.Click += new EventHandler(this.move_player);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(640, 480);
            base.Controls.Add(this.ScriptText);
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "window";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Doom3 Scripter 2.0";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
