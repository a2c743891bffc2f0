using System;
using System.Drawing;
using System.Windows.Forms;
using NAudio.Wave;

namespace DV1_Control
{
    /// <summary>
    /// Draws the waveform of WaveStream, one vertical line per pixel spanning the lowest to the
    /// highest sample of the SamplesPerPixel samples it covers, from StartPosition onwards, with a
    /// red line at playPos. A click raises OnControlClicked with its place as a percentage.
    /// </summary>
    public class CustomWaveViewer : UserControl
    {
        public class ClickPosEventArgs : EventArgs
        {
            /// <summary>
            /// 0 at the left edge to 100 at the right edge.
            /// </summary>
            public double clickPos;
        }

        public event EventHandler<ClickPosEventArgs> OnControlClicked;

        private WaveStream waveStream;
        private long lngPlayPos;

        public Color PenColor { get; set; } = Color.DodgerBlue;
        public float PenWidth { get; set; } = 1;
        public int SamplesPerPixel { get; set; } = 128;

        /// <summary>
        /// Byte position in WaveStream drawn at the left edge.
        /// </summary>
        public long StartPosition { get; set; }

        public CustomWaveViewer()
        {
            DoubleBuffered = true;
        }

        public WaveStream WaveStream
        {
            get { return waveStream; }
            set { waveStream = value; Invalidate(); }
        }

        /// <summary>
        /// Byte position in a stream of the same format as WaveStream.
        /// </summary>
        public long playPos
        {
            get { return lngPlayPos; }
            set { lngPlayPos = value; Invalidate(); }
        }

        /// <summary>
        /// Sets SamplesPerPixel so the whole stream fills the width.
        /// </summary>
        public void FitToScreen()
        {
            if (waveStream == null) return;
            StartPosition = 0;
            SamplesPerPixel = Math.Max(1, (int)(waveStream.Length / waveStream.WaveFormat.BlockAlign / Math.Max(1, Width)));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (waveStream == null) return;
            int bytesPerPixel = SamplesPerPixel * waveStream.WaveFormat.BlockAlign;
            waveStream.Position = StartPosition;
            ISampleProvider samples = waveStream.ToSampleProvider();
            float[] buffer = new float[SamplesPerPixel * waveStream.WaveFormat.Channels];
            using (Pen pen = new Pen(PenColor, PenWidth))
            {
                for (int x = 0; x < Width; x++)
                {
                    int read = samples.Read(buffer, 0, buffer.Length);
                    if (read == 0) break;
                    float low = 0, high = 0;
                    for (int i = 0; i < read; i++)
                    {
                        low = Math.Min(low, buffer[i]);
                        high = Math.Max(high, buffer[i]);
                    }
                    e.Graphics.DrawLine(pen, x, Height / 2f - high * Height / 2f, x, Height / 2f - low * Height / 2f);
                }
            }
            float playX = (float)(lngPlayPos - StartPosition) / bytesPerPixel;
            e.Graphics.DrawLine(Pens.Red, playX, 0, playX, Height);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OnControlClicked?.Invoke(this, new ClickPosEventArgs { clickPos = 100.0 * e.X / Width });
        }
    }
}
