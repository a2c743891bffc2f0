namespace DV1_Control
{
    partial class ExportMems
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.butExport = new System.Windows.Forms.Button();
            this.cmbExportFormat = new System.Windows.Forms.ComboBox();
            this.listBanks = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkSelAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butExport
            // 
            this.butExport.Location = new System.Drawing.Point(440, 99);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(91, 33);
            this.butExport.TabIndex = 0;
            this.butExport.Text = "Export";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // cmbExportFormat
            // 
            this.cmbExportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportFormat.FormattingEnabled = true;
            this.cmbExportFormat.Location = new System.Drawing.Point(357, 55);
            this.cmbExportFormat.Name = "cmbExportFormat";
            this.cmbExportFormat.Size = new System.Drawing.Size(257, 21);
            this.cmbExportFormat.TabIndex = 1;
            this.cmbExportFormat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbExportFormat_DrawItem);
            this.cmbExportFormat.SelectedIndexChanged += new System.EventHandler(this.cmbExportFormat_SelectedIndexChanged);
            // 
            // listBanks
            // 
            this.listBanks.CheckBoxes = true;
            this.listBanks.HideSelection = false;
            this.listBanks.Location = new System.Drawing.Point(3, 31);
            this.listBanks.Name = "listBanks";
            this.listBanks.Size = new System.Drawing.Size(289, 308);
            this.listBanks.TabIndex = 2;
            this.listBanks.UseCompatibleStateImageBehavior = false;
            this.listBanks.View = System.Windows.Forms.View.List;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkSelAll);
            this.panel1.Controls.Add(this.listBanks);
            this.panel1.Location = new System.Drawing.Point(12, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 342);
            this.panel1.TabIndex = 3;
            // 
            // chkSelAll
            // 
            this.chkSelAll.AutoSize = true;
            this.chkSelAll.Location = new System.Drawing.Point(4, 8);
            this.chkSelAll.Name = "chkSelAll";
            this.chkSelAll.Size = new System.Drawing.Size(70, 17);
            this.chkSelAll.TabIndex = 3;
            this.chkSelAll.Text = "Select All";
            this.chkSelAll.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(54, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Memory Banks to Export";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(424, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Export Format";
            // 
            // ExportMems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 432);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbExportFormat);
            this.Controls.Add(this.butExport);
            this.Name = "ExportMems";
            this.Text = "Export";
            this.Load += new System.EventHandler(this.ExportMems_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button butExport;
        private System.Windows.Forms.ComboBox cmbExportFormat;
        private System.Windows.Forms.ListView listBanks;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkSelAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
