using System;
using System.Drawing;
using System.Windows.Forms;
using ArcheryTimerSystem.Display;

namespace ArcheryTimerSystem.Services
{
    /// <summary>
    /// DisplayService mengurus semua operasi kawalan panel LED
    /// Menyalurkan akses kepada paparan LED supaya segala perubahan (font, saiz panel, kedudukan) terpusat
    /// dan boleh diuji berasingan tanpa memuatkan satu borang penuh.
    /// </summary>
    public class DisplayService : IDisposable
    {
        private readonly IExternalDisplay _display;
        private bool _disposed = false;

        /// <summary>
        /// A null display is rejected here, so every member can call _display without a null check.
        /// </summary>
        public DisplayService(IExternalDisplay display)
        {
            _display = display ?? throw new ArgumentNullException(nameof(display));
        }

        /// <summary>
        /// Kawal saiz font untuk paparan main masa (angka besar di tengah)
        /// </summary>
        public void SetMainTimeFontSize(float size)
        {
            _display.SetMainTimeFontSize(size);
        }

        /// <summary>
        /// Kawal kedudukan menegak tajuk bawah
        /// </summary>
        public void SetHeaderBottomOffset(int offset)
        {
            _display.SetHeaderBottomVerticalOffset(offset);
        }

        /// <summary>
        /// Kawal skala saiz panel. Tiada dalam kontrak IExternalDisplay — hanya berkesan untuk LedDisplayForm.
        /// </summary>
        public void ResizePanel(float scaleFactor)
        {
            (_display as LedDisplayForm)?.ResizePanel1(scaleFactor);
        }

        /// <summary>
        /// Kawal saiz font untuk label A-B/C-D
        /// </summary>
        public void SetABCDEFFontSizePt(float pt) { (_display as LedDisplayForm)?.SetABCDEFFontSizePt(pt); }
        /// <summary>
        /// These setters exist only on LedDisplayForm; with any other IExternalDisplay they do
        /// nothing at all.
        /// </summary>
        public void SetPrimaryTextFontSizePt(float pt) { (_display as LedDisplayForm)?.SetPrimaryTextFontSizePt(pt); }
        public void SetSecondaryTextFontSizePt(float pt) { (_display as LedDisplayForm)?.SetSecondaryTextFontSizePt(pt); }
        public void SetPrimaryTextX(int x) { (_display as LedDisplayForm)?.SetPrimaryTextX(x); }
        public void SetPrimaryTextY(int y) { (_display as LedDisplayForm)?.SetPrimaryTextY(y); }
        public void SetSecondaryTextX(int x) { (_display as LedDisplayForm)?.SetSecondaryTextX(x); }
        public void SetSequencePosX(int x) { (_display as LedDisplayForm)?.SetSequencePosX(x); }
        public void SetPanelBaseSize(int width, int height) { (_display as LedDisplayForm)?.SetPanelBaseSize(width, height); }
        /// <summary>
        /// With a display that is not LedDisplayForm, the fallback is a fixed base size of 312 ×
        /// 318, matching GetCustomBaseWidth and GetCustomBaseHeight.
        /// </summary>
        public Size GetCurrentPanelSize() { return (_display as LedDisplayForm)?.GetCurrentPanelSize() ?? new Size(312, 318); }
        public int GetCustomBaseWidth() { return (_display as LedDisplayForm)?.GetCustomBaseWidth() ?? 312; }
        public int GetCustomBaseHeight() { return (_display as LedDisplayForm)?.GetCustomBaseHeight() ?? 318; }

        /// <summary>
        /// Muat waktu ke paparan utama
        /// </summary>
        public void UpdateMainTime(Label timeLabel)
        {
            _display.UpdateMainTime(timeLabel);
        }

        /// <summary>
        /// Kemas kini label A-B/C-D
        /// </summary>
        public void UpdateGroupLabels(Label leftGroup, Label rightGroup)
        {
            _display.UpdateGroupLabels(leftGroup, rightGroup);
        }

        /// <summary>
        /// Set visibiliti label tunggal
        /// </summary>
        public void SetSingleGroupLabelVisible(bool visible)
        {
            _display.SetSingleGroupLabelVisible(visible);
        }

        /// <summary>
        /// Set teks label tunggal
        /// </summary>
        public void SetSingleGroupLabelText(string text)
        {
            _display.SetSingleGroupLabelText(text);
        }

        /// <summary>
        /// Set teks bahagian atas header
        /// </summary>
        public void SetHeaderTopText(TextBox titleBox)
        {
            _display.SetHeaderTopText(titleBox);
        }

        /// <summary>
        /// Set teks bahagian bawah header
        /// </summary>
        public void SetHeaderBottomText(TextBox titleBox)
        {
            _display.SetHeaderBottomText(titleBox);
        }

        /// <summary>
        /// Unlike the LedDisplayForm-only members, these go through the IExternalDisplay contract
        /// and reach any display implementation.
        /// </summary>
        public void ShowPhaseBanner(string phaseText, string endText) { _display.ShowPhaseBanner(phaseText, endText); }
        public void HidePhaseBanner() { _display.HidePhaseBanner(); }

        /// <summary>
        /// Set visibiliti label turutan
        /// </summary>
        public void SetSequenceLabelsVisible(bool visible)
        {
            _display.SetSequenceLabelsVisible(visible);
        }

        /// <summary>
        /// Sembunyikan semua label kumpulan
        /// </summary>
        public void HideAllGroupLabels()
        {
            _display.HideAllGroupLabels();
        }

        /// <summary>
        /// Kosongkan label kumpulan (reset)
        /// </summary>
        public void ResetGroupLabels()
        {
            _display.ResetGroupLabels();
        }

        /// <summary>
        /// Periksa dan reposisi paparan berdasarkan konfigurasi skrin semasa
        /// </summary>
        public void CheckScreenConfiguration()
        {
            _display.PositionOnScreens();
        }

        /// <summary>
        /// Togol visibiliti LED2 (secondary display)
        /// </summary>
        public void ToggleLED2(bool enabled)
        {
            _display.SetLED2Visible(enabled);
        }

        /// <summary>
        /// Togol mod simple
        /// </summary>
        public void SetSimpleMode(bool enabled)
        {
            _display.SetSimpleMode(enabled);
        }

        /// <summary>
        /// Semak status mod simple
        /// </summary>
        public bool IsSimpleModeEnabled => (_display as LedDisplayForm)?.IsSimpleModeEnabled ?? false;

        /// <summary>
        /// Togol mod rotate
        /// </summary>
        public void SetRotateMode(bool enabled)
        {
            _display.SetRotateMode(enabled);
        }

        /// <summary>
        /// Semak status mod rotate
        /// </summary>
        public bool IsRotateModeEnabled => (_display as LedDisplayForm)?.IsRotateModeEnabled ?? false;
        /// <summary>
        /// Tutup paparan LED2
        /// </summary>
        public void Close()
        {
            _display.Close();
        }

        /// <summary>
        /// Main media (fail tempatan atau URL) dalam kawasan paparan utama.
        /// Delegat ke LedDisplayForm.ShowMedia — hanya berkesan untuk LedDisplayForm.
        /// </summary>
        public void ShowMedia(string filePath) { (_display as LedDisplayForm)?.ShowMedia(filePath); }

        /// <summary>Sembunyi media dan kembali ke paparan gaya utama lalai.</summary>
        public void HideMedia() { (_display as LedDisplayForm)?.HideMedia(); }
        public void PauseMedia() { (_display as LedDisplayForm)?.PauseMedia(); }
        public void ResumeMedia() { (_display as LedDisplayForm)?.ResumeMedia(); }

        /// <summary>Semak sama ada media sedang dipaparkan di dalam kawasan paparan utama.</summary>
        public bool IsMediaVisible => (_display as LedDisplayForm)?.IsMediaVisible ?? false;

        /// <summary>
        /// Standard dispose pattern; the class has no finalizer, so SuppressFinalize costs nothing
        /// here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated Dispose calls dispose the display only once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The display is disposed only if it implements IDisposable; DisplayService owns
                // it and disposes it with itself.
                if (disposing)
                {
                    (_display as IDisposable)?.Dispose();
                }
                _disposed = true;
            }
        }
    }
}
