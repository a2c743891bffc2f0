/*
 * Builds an empty fixed-size form with no control box and a 369 by 209 client area; it adds no
 * controls or behaviour of its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DV1_Control
{
    public class CodeForm : Form
    {
        private System.ComponentModel.IContainer components;

        public CodeForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing here ever assigns components, so it stays null and only the base form's
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CodeForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 209);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CodeForm";
            this.ResumeLayout(false);
        }
    }
}
