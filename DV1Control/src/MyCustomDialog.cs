/*
 * A borderless, fixed-width message dialog with a "Don't show this message again" check box and an
 * OK button. The caller shows it and then reads CheckBoxChecked to learn whether the user ticked
 * the box. The constructor builds every control and sizes the window to fit them, so nothing has
 * to be set up afterwards.
 */
using System.Windows.Forms;

namespace DV1_Control
{
    public class MyCustomDialog : Form
    {
        private CheckBox _checkBox;
        private Button _okButton;

        /// <summary>
        /// With no border there is no title bar, so the OK button is the dialog's own way to close,
        /// and it returns DialogResult.OK. The title is stored in Text, but this style of window
        /// does not draw it.
        /// </summary>
        public MyCustomDialog(string message, string title)
        {
            // Set form style
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = System.Drawing.Color.FromArgb(43, 87, 151);
            this.ForeColor = System.Drawing.Color.White;
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Font = new System.Drawing.Font("Segoe UI", 9);

            // Create label for message
            Label label = new Label();
            label.Text = message;
            label.AutoSize = true;
            label.MaximumSize = new System.Drawing.Size(300, 0);
            label.Dock = DockStyle.Top;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Padding = new Padding(5);
            label.ForeColor = System.Drawing.Color.White;
            label.BackColor = System.Drawing.Color.FromArgb(43, 87, 151);
            label.Font = new System.Drawing.Font(this.Font.FontFamily, 10, System.Drawing.FontStyle.Bold);

            // Create check box
            _checkBox = new CheckBox();
            _checkBox.Text = "Don't show this message again";
            _checkBox.AutoSize = true;
            _checkBox.Dock = DockStyle.Top;
            _checkBox.Padding = new Padding(15);
            _checkBox.ForeColor = System.Drawing.Color.White;
            _checkBox.BackColor = System.Drawing.Color.FromArgb(43, 87, 151);
            _checkBox.Font = new System.Drawing.Font(this.Font.FontFamily, 9);

            // Create OK button
            _okButton = new Button();
            _okButton.Text = "OK";
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Dock = DockStyle.Bottom;
            _okButton.Padding = new Padding(15, 1, 15, 1);
            _okButton.FlatStyle = FlatStyle.Flat;
            _okButton.FlatAppearance.BorderSize = 0;
            _okButton.BackColor = System.Drawing.Color.FromArgb(47, 110, 191);
            _okButton.ForeColor = System.Drawing.Color.White;
            _okButton.Font = new System.Drawing.Font(this.Font.FontFamily, 9, System.Drawing.FontStyle.Bold);

            // Add controls to form
            this.Controls.Add(_okButton);
            this.Controls.Add(_checkBox);
            this.Controls.Add(label);

            // Calculate required size
            int requiredWidth = 320;
            int requiredHeight = _okButton.Height + _checkBox.Height + label.Height + Padding.Top + Padding.Bottom;
            this.ClientSize = new System.Drawing.Size(requiredWidth, requiredHeight);

            this.Text = title;
        }

        /// <summary>
        /// Read-only; it still holds the box's state after the dialog has closed.
        /// </summary>
        public bool CheckBoxChecked
        {
            get { return _checkBox.Checked; }
        }
    }
}
