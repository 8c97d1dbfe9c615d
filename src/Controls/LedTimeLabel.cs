using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArcheryTimerSystem.Controls
{
    /// <summary>
    /// Angka masa besar pada papan LED. Saiz fon dikira sendiri setiap kali dilukis: saiz terbesar
    /// yang muat dalam kawasan label tolak FitPaddingX/FitPaddingY, didarab AutoFitScalePercent/100
    /// dan tidak melebihi MaxAutoFontSize. Teks dilukis di tengah dan dianjak VerticalTextOffset.
    /// </summary>
    public class LedTimeLabel : Label
    {
        /// <summary>Point size at which the text is measured once; the fitted size scales from it.</summary>
        private const float MeasureSize = 100f;

        private int _fitPaddingX;
        private int _fitPaddingY;
        private int _verticalTextOffset;
        private float _maxAutoFontSize = 200f;
        private int _autoFitScalePercent = 100;
        private bool _rotateText90;

        public LedTimeLabel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public int FitPaddingX { get => _fitPaddingX; set { _fitPaddingX = value; Invalidate(); } }
        public int FitPaddingY { get => _fitPaddingY; set { _fitPaddingY = value; Invalidate(); } }
        public int VerticalTextOffset { get => _verticalTextOffset; set { _verticalTextOffset = value; Invalidate(); } }
        public float MaxAutoFontSize { get => _maxAutoFontSize; set { _maxAutoFontSize = value; Invalidate(); } }

        /// <summary>Share of the fitted size that is drawn, 10..150.</summary>
        public int AutoFitScalePercent
        {
            get => _autoFitScalePercent;
            set { _autoFitScalePercent = Math.Max(10, Math.Min(150, value)); Invalidate(); }
        }

        public bool RotateText90 { get => _rotateText90; set { _rotateText90 = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(Text)) return;

            // In rotated mode the text runs along the label's height, so the two sides swap.
            int width = _rotateText90 ? ClientSize.Height : ClientSize.Width;
            int height = _rotateText90 ? ClientSize.Width : ClientSize.Height;
            int availableWidth = Math.Max(1, width - 2 * _fitPaddingX);
            int availableHeight = Math.Max(1, height - 2 * _fitPaddingY);

            Graphics g = e.Graphics;
            using (var format = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                float fitted;
                using (var measureFont = new Font(Font.FontFamily, MeasureSize, Font.Style, GraphicsUnit.Point))
                {
                    SizeF measured = g.MeasureString(Text, measureFont, PointF.Empty, format);
                    fitted = MeasureSize * Math.Min(availableWidth / Math.Max(1f, measured.Width), availableHeight / Math.Max(1f, measured.Height));
                }
                float size = Math.Max(1f, Math.Min(_maxAutoFontSize, fitted * _autoFitScalePercent / 100f));

                using (var font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Point))
                using (var brush = new SolidBrush(ForeColor))
                {
                    g.TranslateTransform(ClientSize.Width / 2f, ClientSize.Height / 2f);
                    if (_rotateText90) g.RotateTransform(-90);
                    g.DrawString(Text, font, brush, new PointF(0, _verticalTextOffset), format);
                    g.ResetTransform();
                }
            }
        }
    }
}
