using System.Drawing;
using System.Windows.Forms;

namespace ArcheryTimerSystem.Controls
{
    /// <summary>
    /// Label kumpulan LED: bila RotateText90 dihidupkan, teks dilukis berpusing 90 darjah (dibaca
    /// dari bawah ke atas) di tengah label; bila dimatikan ia dilukis seperti Label biasa.
    /// </summary>
    public class RotatedLabel : Label
    {
        private bool _rotateText90;

        public bool RotateText90
        {
            get => _rotateText90;
            set { _rotateText90 = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_rotateText90)
            {
                base.OnPaint(e);
                return;
            }

            // The background is already painted by OnPaintBackground; only the text is turned.
            using (var brush = new SolidBrush(ForeColor))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.TranslateTransform(ClientSize.Width / 2f, ClientSize.Height / 2f);
                e.Graphics.RotateTransform(-90);
                e.Graphics.DrawString(Text, Font, brush, PointF.Empty, format);
                e.Graphics.ResetTransform();
            }
        }
    }
}
