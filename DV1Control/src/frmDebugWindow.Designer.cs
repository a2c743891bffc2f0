using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DV1_Control
{
    partial class frmDebugWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        public System.Windows.Forms.TextBox sigtxt;
        public System.Windows.Forms.Label Queue;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rxdata = new System.Windows.Forms.TextBox();
            this.GroupBox_Serial_Transmit = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBox_Data_Transmitted = new System.Windows.Forms.TextBox();
            this.txtError = new System.Windows.Forms.TextBox();
            this.txData = new System.Windows.Forms.TextBox();
            this.Queue = new System.Windows.Forms.Label();
            this.labQueueSend = new System.Windows.Forms.Label();
            this.sigtxt = new System.Windows.Forms.TextBox();
            this.busyflagtext = new System.Windows.Forms.Label();
            this.resetcomm = new System.Windows.Forms.Button();
            this.GroupBox_Serial_Transmit.SuspendLayout();
            this.SuspendLayout();
            // 
            // rxdata
            // 
            this.rxdata.Location = new System.Drawing.Point(244, 12);
            this.rxdata.Multiline = true;
            this.rxdata.Name = "rxdata";
            this.rxdata.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.rxdata.Size = new System.Drawing.Size(227, 288);
            this.rxdata.TabIndex = 5;
            this.rxdata.WordWrap = false;
            // 
            // GroupBox_Serial_Transmit
            // 
            this.GroupBox_Serial_Transmit.Controls.Add(this.button1);
            this.GroupBox_Serial_Transmit.Controls.Add(this.label1);
            this.GroupBox_Serial_Transmit.Controls.Add(this.TextBox_Data_Transmitted);
            this.GroupBox_Serial_Transmit.Location = new System.Drawing.Point(486, 212);
            this.GroupBox_Serial_Transmit.Name = "GroupBox_Serial_Transmit";
            this.GroupBox_Serial_Transmit.Size = new System.Drawing.Size(186, 88);
            this.GroupBox_Serial_Transmit.TabIndex = 6;
            this.GroupBox_Serial_Transmit.TabStop = false;
            this.GroupBox_Serial_Transmit.Text = "Serial Transmit";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(62, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(79, 31);
            this.button1.TabIndex = 3;
            this.button1.Text = "Send";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data";
            // 
            // TextBox_Data_Transmitted
            // 
            this.TextBox_Data_Transmitted.Location = new System.Drawing.Point(44, 19);
            this.TextBox_Data_Transmitted.Name = "TextBox_Data_Transmitted";
            this.TextBox_Data_Transmitted.Size = new System.Drawing.Size(128, 20);
            this.TextBox_Data_Transmitted.TabIndex = 0;
            this.TextBox_Data_Transmitted.Text = "RX";
            this.TextBox_Data_Transmitted.TextChanged += new System.EventHandler(this.TextBox_Data_Transmitted_TextChanged);
            this.TextBox_Data_Transmitted.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_Data_Transmitted_KeyDown);
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(477, 12);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtError.Size = new System.Drawing.Size(205, 191);
            this.txtError.TabIndex = 7;
            this.txtError.WordWrap = false;
            // 
            // txData
            // 
            this.txData.Location = new System.Drawing.Point(11, 12);
            this.txData.Multiline = true;
            this.txData.Name = "txData";
            this.txData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txData.Size = new System.Drawing.Size(227, 288);
            this.txData.TabIndex = 8;
            this.txData.WordWrap = false;
            // 
            // Queue
            // 
            this.Queue.AutoSize = true;
            this.Queue.Cursor = System.Windows.Forms.Cursors.Default;
            this.Queue.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Queue.ForeColor = System.Drawing.Color.Red;
            this.Queue.Location = new System.Drawing.Point(327, 304);
            this.Queue.Name = "Queue";
            this.Queue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Queue.Size = new System.Drawing.Size(37, 22);
            this.Queue.TabIndex = 15;
            this.Queue.Text = "RX";
            // 
            // labQueueSend
            // 
            this.labQueueSend.AutoSize = true;
            this.labQueueSend.Cursor = System.Windows.Forms.Cursors.Default;
            this.labQueueSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labQueueSend.ForeColor = System.Drawing.Color.Red;
            this.labQueueSend.Location = new System.Drawing.Point(89, 303);
            this.labQueueSend.Name = "labQueueSend";
            this.labQueueSend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labQueueSend.Size = new System.Drawing.Size(36, 22);
            this.labQueueSend.TabIndex = 43;
            this.labQueueSend.Text = "TX";
            // 
            // sigtxt
            // 
            this.sigtxt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.sigtxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sigtxt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sigtxt.Location = new System.Drawing.Point(225, 306);
            this.sigtxt.Name = "sigtxt";
            this.sigtxt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sigtxt.Size = new System.Drawing.Size(30, 20);
            this.sigtxt.TabIndex = 7;
            // 
            // busyflagtext
            // 
            this.busyflagtext.AutoSize = true;
            this.busyflagtext.Cursor = System.Windows.Forms.Cursors.Default;
            this.busyflagtext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.busyflagtext.ForeColor = System.Drawing.Color.Black;
            this.busyflagtext.Location = new System.Drawing.Point(270, 310);
            this.busyflagtext.Name = "busyflagtext";
            this.busyflagtext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.busyflagtext.Size = new System.Drawing.Size(24, 15);
            this.busyflagtext.TabIndex = 24;
            this.busyflagtext.Text = "BF";
            // 
            // resetcomm
            // 
            this.resetcomm.Location = new System.Drawing.Point(538, 302);
            this.resetcomm.Name = "resetcomm";
            this.resetcomm.Size = new System.Drawing.Size(97, 29);
            this.resetcomm.TabIndex = 44;
            this.resetcomm.Text = "Reset COM Port";
            this.resetcomm.UseVisualStyleBackColor = true;
            this.resetcomm.Click += new System.EventHandler(this.resetcomm_Click);
            // 
            // frmDebugWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 334);
            this.ControlBox = false;
            this.Controls.Add(this.resetcomm);
            this.Controls.Add(this.busyflagtext);
            this.Controls.Add(this.sigtxt);
            this.Controls.Add(this.labQueueSend);
            this.Controls.Add(this.Queue);
            this.Controls.Add(this.txData);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.GroupBox_Serial_Transmit);
            this.Controls.Add(this.rxdata);
            this.Name = "frmDebugWindow";
            this.Text = "Debug Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDebugWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDebugWindow_FormClosed);
            this.Load += new System.EventHandler(this.frmDebugWindow_Load);
            this.GroupBox_Serial_Transmit.ResumeLayout(false);
            this.GroupBox_Serial_Transmit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox rxdata;
        private System.Windows.Forms.GroupBox GroupBox_Serial_Transmit;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TextBox_Data_Transmitted;
        private TextBox txtError;
        public Label labQueueSend;
        private TextBox txData;
        public Label busyflagtext;
        private Button resetcomm;
    }
}
