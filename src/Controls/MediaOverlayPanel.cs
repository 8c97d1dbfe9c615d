using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArcheryTimerSystem.Controls
{
    /// <summary>
    /// Lapisan media di atas panel LED: gambar diskala muat dengan nisbah asal, di tengah, atas
    /// latar hitam; atau permukaan hitam kosong untuk tetingkap video MCI (anak tetingkap ini).
    /// Panel ini tidak membuang (dispose) gambar — pemanggil yang memilikinya.
    /// </summary>
    public class MediaOverlayPanel : Panel
    {
        private Image _image;

        public MediaOverlayPanel()
        {
            BackColor = Color.Black;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Null shows an empty black panel.</summary>
        public void DisplayImage(Image image)
        {
            _image = image;
            Invalidate();
        }

        /// <summary>The MCI device draws into this panel's window; no image is painted over it.</summary>
        public void SetVideoMode() => DisplayImage(null);

        public void ClearMedia() => DisplayImage(null);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image == null) return;

            float scale = Math.Min((float)ClientSize.Width / _image.Width, (float)ClientSize.Height / _image.Height);
            float width = _image.Width * scale;
            float height = _image.Height * scale;
            e.Graphics.DrawImage(_image, (ClientSize.Width - width) / 2f, (ClientSize.Height - height) / 2f, width, height);
        }
    }
}
