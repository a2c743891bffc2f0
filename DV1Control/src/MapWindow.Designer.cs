namespace DV1_Control
{
    partial class MapWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapWindow));
            this.gMapControl1 = new GMap.NET.WindowsForms.GMapControl();
            this.chkAutoZoom = new System.Windows.Forms.CheckBox();
            this.mapZoomIn = new System.Windows.Forms.PictureBox();
            this.mapZoomOut = new System.Windows.Forms.PictureBox();
            this.chkAir = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mapZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapZoomOut)).BeginInit();
            this.SuspendLayout();
            // 
            // gMapControl1
            // 
            this.gMapControl1.Bearing = 0F;
            this.gMapControl1.CanDragMap = true;
            this.gMapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gMapControl1.EmptyTileColor = System.Drawing.Color.Navy;
            this.gMapControl1.GrayScaleMode = false;
            this.gMapControl1.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.gMapControl1.LevelsKeepInMemory = 5;
            this.gMapControl1.Location = new System.Drawing.Point(0, 0);
            this.gMapControl1.MarkersEnabled = true;
            this.gMapControl1.MaxZoom = 2;
            this.gMapControl1.MinZoom = 2;
            this.gMapControl1.MouseWheelZoomEnabled = true;
            this.gMapControl1.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.gMapControl1.Name = "gMapControl1";
            this.gMapControl1.NegativeMode = false;
            this.gMapControl1.PolygonsEnabled = true;
            this.gMapControl1.RetryLoadTile = 0;
            this.gMapControl1.RoutesEnabled = false;
            this.gMapControl1.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gMapControl1.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gMapControl1.ShowTileGridLines = false;
            this.gMapControl1.Size = new System.Drawing.Size(593, 468);
            this.gMapControl1.TabIndex = 0;
            this.gMapControl1.Zoom = 0D;
            this.gMapControl1.Load += new System.EventHandler(this.gMapControl1_Load);
            this.gMapControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gMapControl1_KeyDown);
            // 
            // chkAutoZoom
            // 
            this.chkAutoZoom.AutoSize = true;
            this.chkAutoZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoZoom.Location = new System.Drawing.Point(12, 439);
            this.chkAutoZoom.Name = "chkAutoZoom";
            this.chkAutoZoom.Size = new System.Drawing.Size(87, 17);
            this.chkAutoZoom.TabIndex = 2;
            this.chkAutoZoom.Text = "Auto Zoom";
            this.chkAutoZoom.UseVisualStyleBackColor = true;
            this.chkAutoZoom.CheckedChanged += new System.EventHandler(this.chkAutoZoom_CheckedChanged);
            // 
            // mapZoomIn
            // 
            this.mapZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("mapZoomIn.Image")));
            this.mapZoomIn.Location = new System.Drawing.Point(547, 29);
            this.mapZoomIn.Name = "mapZoomIn";
            this.mapZoomIn.Size = new System.Drawing.Size(34, 29);
            this.mapZoomIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mapZoomIn.TabIndex = 3;
            this.mapZoomIn.TabStop = false;
            this.mapZoomIn.Click += new System.EventHandler(this.mapZoomIn_Click);
            // 
            // mapZoomOut
            // 
            this.mapZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("mapZoomOut.Image")));
            this.mapZoomOut.Location = new System.Drawing.Point(547, 64);
            this.mapZoomOut.Name = "mapZoomOut";
            this.mapZoomOut.Size = new System.Drawing.Size(34, 29);
            this.mapZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mapZoomOut.TabIndex = 4;
            this.mapZoomOut.TabStop = false;
            this.mapZoomOut.Click += new System.EventHandler(this.mapZoomOut_Click);
            // 
            // chkAir
            // 
            this.chkAir.AutoSize = true;
            this.chkAir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAir.Location = new System.Drawing.Point(114, 439);
            this.chkAir.Name = "chkAir";
            this.chkAir.Size = new System.Drawing.Size(67, 17);
            this.chkAir.TabIndex = 5;
            this.chkAir.Text = "Aircraft";
            this.chkAir.UseVisualStyleBackColor = true;
            this.chkAir.Visible = false;
            this.chkAir.CheckedChanged += new System.EventHandler(this.chkAir_CheckedChanged);
            // 
            // MapWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 468);
            this.Controls.Add(this.chkAir);
            this.Controls.Add(this.mapZoomOut);
            this.Controls.Add(this.mapZoomIn);
            this.Controls.Add(this.chkAutoZoom);
            this.Controls.Add(this.gMapControl1);
            this.KeyPreview = true;
            this.Name = "MapWindow";
            this.Text = "MapWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MapWindow_FormClosing);
            this.Load += new System.EventHandler(this.MapWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MapWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.mapZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapZoomOut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GMap.NET.WindowsForms.GMapControl gMapControl1;
        private System.Windows.Forms.CheckBox chkAutoZoom;
        private System.Windows.Forms.PictureBox mapZoomIn;
        private System.Windows.Forms.PictureBox mapZoomOut;
        private GMap.NET.WindowsForms.GMapOverlay markers = new GMap.NET.WindowsForms.GMapOverlay("markers");
        private GMap.NET.WindowsForms.GMapOverlay airmarkers = new GMap.NET.WindowsForms.GMapOverlay("airmarkers");
        private System.Windows.Forms.CheckBox chkAir;
    }
}
