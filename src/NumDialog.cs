/*
 * Collects a number typed as text in a small fixed-size dialog. A key filter on the text box drops
 * any key other than digits, backspace, period, space or minus, and pops up a hint when it does.
 * Accept and Cancel set the dialog result to OK or Cancel. ValueNum and TextDesN are public, so a
 * caller can relabel the prompt and read the typed text.
 */
namespace Doom3Scripter
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class NumDialog : Form
    {
        private Button CancelButton2;
        private Button AcceptButton2;
        private IContainer components = null;
        public TextBox ValueNum;
        public Label TextDesN;
        private ToolTip toolTip1;
        private Button HelpButton1;

        public NumDialog()
        {
            this.InitializeComponent();
        }

        private void check(object sender, KeyPressEventArgs e)
        {
            // char.IsNumber also accepts other Unicode number characters, not only 0 to 9.
            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b') && (e.KeyChar != '.') && (e.KeyChar != ' ') && (e.KeyChar != '-'))
            {
                // Setting Handled keeps the rejected character out of the text box.
                e.Handled = true;
                // Shows the hint 20 pixels above the box for 3000 ms.
                this.toolTip1.Show("You can only enter:\n\"1\", \"2\", \"3\", \"4\", \"5\", \"6\", \"7\", \"8\", \"9\", \"0\",\n\".\", \"-\", and spaces!\n", this.ValueNum, 0, -20, 3000);
            }
            else
            {
                e.Handled = false;
            }
        }

        private void close(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip too.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void help_me(object sender, EventArgs e)
        {
            MessageBox.Show("In this dialog you are only allowed to use these characters:\n\"1\", \"2\", \"3\", \"4\", \"5\", \"6\", \"7\", \"8\", \"9\", \"0\", \".\", \"-\", and spaces.\n\nWhen done click \"Accept\" and then your value should be entered in your command!\n", "Doom3 Scripter 2.0", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.ValueNum = new TextBox();
            this.TextDesN = new Label();
            this.CancelButton2 = new Button();
            this.AcceptButton2 = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.HelpButton1 = new Button();
            base.SuspendLayout();
            this.ValueNum.CharacterCasing = CharacterCasing.Lower;
            this.ValueNum.Location = new Point(71, 36);
            this.ValueNum.Name = "ValueNum";
            this.ValueNum.ScrollBars = ScrollBars.Vertical;
            this.ValueNum.Size = new Size(198, 20);
            this.ValueNum.TabIndex = 0;
            this.ValueNum.TextAlign = HorizontalAlignment.Center;
            this.ValueNum.WordWrap = false;
            this.ValueNum.KeyPress += new KeyPressEventHandler(this.check);
            this.TextDesN.AutoSize = true;
            this.TextDesN.Location = new Point(48, 9);
            this.TextDesN.Name = "TextDesN";
            this.TextDesN.Size = new Size(112, 13);
            this.TextDesN.TabIndex = 1;
            this.TextDesN.Text = "Enter A Number Value";
            this.CancelButton2.DialogResult = DialogResult.Cancel;
            this.CancelButton2.Location = new Point(185, 62);
            this.CancelButton2.Name = "CancelButton2";
            this.CancelButton2.Size = new Size(75, 23);
            this.CancelButton2.TabIndex = 3;
            this.CancelButton2.Text = "Cancel";
            this.toolTip1.SetToolTip(this.CancelButton2, "Cancel The Value/Command");
            this.CancelButton2.UseVisualStyleBackColor = true;
            this.CancelButton2.Click += new EventHandler(this.close);
            this.AcceptButton2.DialogResult = DialogResult.OK;
            this.AcceptButton2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.AcceptButton2.Location = new Point(266, 62);
            this.AcceptButton2.Name = "AcceptButton2";
            this.AcceptButton2.Size = new Size(75, 23);
            this.AcceptButton2.TabIndex = 4;
            this.AcceptButton2.Text = "Accept";
            this.toolTip1.SetToolTip(this.AcceptButton2, "Done!");
            this.AcceptButton2.UseVisualStyleBackColor = true;
            this.HelpButton1.Font = new Font("Microsoft Sans Serif", 6.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.HelpButton1.Location = new Point(12, 65);
            this.HelpButton1.Name = "HelpButton1";
            this.HelpButton1.Size = new Size(50, 20);
            this.HelpButton1.TabIndex = 5;
            this.HelpButton1.Text = "Help";
            this.toolTip1.SetToolTip(this.HelpButton1, "More info for what to do.");
            this.HelpButton1.UseVisualStyleBackColor = true;
            this.HelpButton1.Click += new EventHandler(this.help_me);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(353, 94);
            base.Controls.Add(this.HelpButton1);
            base.Controls.Add(this.AcceptButton2);
            base.Controls.Add(this.CancelButton2);
            base.Controls.Add(this.TextDesN);
            base.Controls.Add(this.ValueNum);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NumDialog";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Number Value";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
