/*
 * Drives a borderless LED-style timer display made of two identical panels. Each panel stacks
 * header titles, a main time area and a bottom row of group labels, and carries a media overlay
 * that can cover it with an image or a looping video. Public setters store a size, offset or mode
 * in fields and then re-run the per-panel layout, which rebuilds every child's bounds and fonts
 * from the panel's current size; panel Resize events re-run the same layout. Header lines show the
 * base titles unless a phase banner value is set, which replaces them in gold. Video is played
 * through MCI string commands on the aliases media1 and media2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ArcheryTimerSystem.Controls;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem.Display
{
    /// <summary>
    /// Borang papan LED — menyokong dual-panel (left/right) dan overlay media.
    /// Media overlay, banner fasa, mod paparan, fonts, resize, zum.
    ///
    /// Skema layout:
    ///   - Padanan penimbal: LED1 = panel1/panelHeader1/... ; LED2 = panel2/panelHeader2/...
    ///   - Bahagi atas (header): tajuk atas dan tajuk bawah.
    ///   - Bahagi tengah: LabelMasaUtama (masa utama).
    ///   - Bahagi bawah: label kumpulan ABC / AB / CD.
    ///   - Banner fasa: isi baris tajuk sementara, kemudian tajuk asas dipulihkan apabila banner disembunyikan.
    /// </summary>
    public class LedDisplayForm : Form, IExternalDisplay
    {
        /// <inheritdoc />
        void IExternalDisplay.Close() => Close();

        /// <summary>
        /// First panel's controls. Fields ending in 1, plus labelABCsahaja, belong to the first
        /// panel and fields ending in 2 to the second; GetLedControls pairs them by panel so the
        /// shared layout code can work on either.
        /// </summary>
        LedTimeLabel labelMasaUtama1;
        RotatedLabel labelABCsahaja;
        RotatedLabel labelABC1;
        RotatedLabel labelDEF1;
        Label labelHeaderAtas1;
        Label labelHeaderBawah1;
        Panel panel1;
        Panel panelHeader1;
        Panel panelMasa1;
        Panel panelBawah1;
        LedTimeLabel labelMasaUtama2;
        RotatedLabel labelABCsahaja2;
        RotatedLabel labelABC2;
        RotatedLabel labelDEF2;
        Label labelHeaderAtas2;
        Label labelHeaderBawah2;
        Panel panel2;
        Panel panelHeader2;
        Panel panelMasa2;
        Panel panelBawah2;

        /// <summary>
        /// ResizePanelInternal and SetLED2Visible read this to decide whether the form's client
        /// area must hold one panel or two.
        /// </summary>
        public bool IsLED2Enabled { get; private set; } = false;
        /// <summary>
        /// Simple mode hides the header and gives the bottom row a third of the panel height; only
        /// with simple mode on does rotate mode take effect, switching to a side-by-side layout
        /// with rotated text.
        /// </summary>
        public bool IsSimpleModeEnabled { get; private set; } = false;
        public bool IsRotateModeEnabled { get; private set; } = false;


        /// <summary>
        /// Used as the main time label's MaxAutoFontSize cap and to pick its vertical text offset;
        /// SetMainTimeFontSizeInternal floors it at 8.
        /// </summary>
        float _mainTimeFontSize = 45f;
        /// <summary>
        /// Point sizes given directly to the header labels on every layout pass; they are not
        /// fitted to the label bounds.
        /// </summary>
        float _primaryTextFontSizePt = 50f;
        float _secondaryTextFontSizePt = 60f;
        float _abcDefFontSizePt = 24f;
        /// <summary>
        /// Base header texts and colours, shown whenever the matching banner field is null; the
        /// colours are replaced at startup by the labels' own ForeColor, which CreateDisplayLabel
        /// sets to white.
        /// </summary>
        string _headerTopBaseText = "ARCHERY";
        Color _headerTopBaseColor = Color.White;
        string _headerBottomBaseText = "TIMER SYSTEM";
        Color _headerBottomBaseColor = Color.White;
        /// <summary>
        /// Last clamped zoom. SetSimpleMode, SetRotateMode and SetPanelBaseSize pass it back into
        /// ResizePanelInternal so a mode or base-size change keeps the current zoom.
        /// </summary>
        float _currentScaleFactor = 1.0f;
        int _customBaseWidth = PANEL_BASE_WIDTH;  // Lebar asas panel (dalam pixel, pada zum 100%)
        int _customBaseHeight = PANEL_BASE_HEIGHT;  // Tinggi asas panel (dalam pixel, pada zum 100%)
        /// <summary>
        /// Starting size of each panel and overlay and the default base size for scaling; two
        /// panels side by side give the initial 624 px client width.
        /// </summary>
        const int PANEL_BASE_WIDTH = 312;
        const int PANEL_BASE_HEIGHT = 318;
        /// <summary>
        /// Share of panel height in the normal layout. At 318 px the header is round(69.96) = 70,
        /// the bottom row round(82.68) = 83 and the time area 318 - 70 - 83 = 165; the top title
        /// label gets (int)63.6 = 63 and the bottom title (int)38.16 = 38.
        /// </summary>
        const double HEADER_HEIGHT_RATIO = 0.22;
        const double BOTTOM_HEIGHT_RATIO = 0.26;
        const double HEADER_TOP_HEIGHT_RATIO = 0.20;
        const double HEADER_BOTTOM_HEIGHT_RATIO = 0.12;
        /// <summary>
        /// Pixel offsets from the settings, all applied during layout: the header-bottom offset
        /// moves the second title vertically, the primary offsets move the first title, the
        /// secondary X moves the second title and the sequence X moves the whole bottom row
        /// sideways.
        /// </summary>
        int _headerBottomVerticalOffset = 0;
        int _primaryTextOffsetX = 0;
        int _primaryTextOffsetY = 0;
        int _secondaryTextOffsetX = 0;
        int _sequencePosOffsetX = 0;
        /// <summary>
        /// Banner texts for the top and bottom header lines; any non-null value replaces the base
        /// text for that line only.
        /// </summary>
        string _phaseBannerText = null;
        string _phaseBannerEndText = null;
        static readonly Color PhaseBannerColor = Color.Gold;
        /// <summary>
        /// While set, SetSingleGroupLabelVisible hides every group label instead of applying its
        /// argument.
        /// </summary>
        bool _sequenceLabelsHidden = false;
        /// <summary>
        /// Pixels the bottom row is pulled up into the time area; SetPanelBawahOffset keeps it at
        /// zero or above.
        /// </summary>
        int _panelBawahOffset = 0;
        const int ABC_MIN_FONT_SIZE = 6;
        const float ABC_MAX_FONT_SCALE = 0.50f;
        const int ABC_MAX_FONT_SIZE = 24;
        const float HEADER_FONT_MIN = 9f;
        const float HEADER_FONT_MAX = 60f;
        const float MASA_FONT_MIN = 14f;
        const float MASA_FONT_MAX = 45f;
        /// <summary>
        /// Floor for the main time font size, applied both when it is stored and when it is applied
        /// to the labels.
        /// </summary>
        const float FONT_SIZE_MIN = 8f;
        /// <summary>
        /// Zoom range: ResizePanelInternal clamps any requested factor into 0.5 to 3.
        /// </summary>
        const float RESIZE_SCALE_MIN = 0.5f;
        const float RESIZE_SCALE_MAX = 3f;
        /// <summary>
        /// Main time size 120 or more gives a vertical offset of -26, 100 up to 120 gives -22,
        /// anything smaller gives -16.
        /// </summary>
        const float FONT_SIZE_THRESHOLD_HIGH = 120f;
        const float FONT_SIZE_THRESHOLD_MID = 100f;
        const int FONT_OFFSET_HIGH = -26;
        const int FONT_OFFSET_MID = -22;
        const int FONT_OFFSET_DEFAULT = -16;
        /// <summary>
        /// Auto-fit percent is size / 140 * 150 clamped to 10..150; a size of 45 gives 48.2,
        /// truncated to 48, and a size of 8 gives 8.6, raised to 10.
        /// </summary>
        const float SCALE_PERCENT_MIN = 10f;
        const float SCALE_PERCENT_MAX = 150f;
        const float SCALE_PERCENT_FACTOR = 140f;

        /// <summary>
        /// One overlay per panel. Each is added to its panel last, so it sits at the back of the
        /// z-order until ShowMedia calls BringToFront.
        /// </summary>
        MediaOverlayPanel _mediaOverlay1 = null;
        MediaOverlayPanel _mediaOverlay2 = null;
        /// <summary>
        /// Set once a video has been started; it gates the MCI stop, close, pause and resume
        /// commands on both aliases.
        /// </summary>
        bool _isMediaPlaying = false;
        Image _currentMediaImage = null;
        Image _currentMediaImage2 = null;
        /// <summary>
        /// Matched against the lower-cased file extension; ShowMedia ignores any file whose
        /// extension is in neither list.
        /// </summary>
        static readonly string[] _imageExts = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };
        static readonly string[] _videoExts = { ".wmv" };

        /// <summary>
        /// Sends an MCI command string; a return value of 0 means success, which PlayVideoOnPanel
        /// checks after each open.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, StringBuilder returnData, int returnLength, IntPtr hwndCallback);

        /// <summary>
        /// Builds the base form, then both control trees, and lays out both panels once before the
        /// Resize handlers are attached, so every later size change re-runs the layout for that
        /// panel by itself.
        /// </summary>
        public LedDisplayForm()
        {
            try
            {
                InitializeComponent();
                InitializeLayout();
                ApplyPanel1Layout();
                ApplyPanel2Layout();
                panel1.Resize += (sender, e) => ApplyPanel1Layout();
                panel2.Resize += (sender, e) => ApplyPanel2Layout();
            }
            catch (Exception ex)
            {
                // Shows the error text and stack, then rethrows so construction still fails for
                // the caller.
                MessageBox.Show($"ERROR: {ex.Message}\n{ex.StackTrace}");
                throw;
            }
        }

        /// <summary>
        /// Builds two identical control trees. The second panel starts at x = 312, directly right
        /// of the first, and stays hidden until SetLED2Visible; bounds set here are only starting
        /// values because the layout pass replaces them.
        /// </summary>
        void InitializeLayout()
        {
            // Layout stays suspended while controls are created and is resumed without an
            // immediate layout pass, since the constructor applies both panel layouts explicitly
            // afterwards.
            SuspendLayout();
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(624, PANEL_BASE_HEIGHT);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 5, 4, 5);
            Name = "LedDisplayForm";
            Text = "Archery Timing System — LED";
            DoubleBuffered = true;

            // LED1
            labelHeaderAtas1 = CreateDisplayLabel("labelHeaderAtas1", "ARCHERY", new Font("Ebrima", 20F, FontStyle.Bold));
            labelHeaderAtas1.BackColor = Color.Black;
            labelHeaderBawah1 = CreateDisplayLabel("labelHeaderBawah1", "TIMER SYSTEM", new Font("Ebrima", 10F, FontStyle.Bold));
            labelHeaderBawah1.BackColor = Color.Black;
            labelHeaderBawah1.Padding = new Padding(0);
            labelHeaderBawah1.Margin = new Padding(0);
            // Captures the label colours so that hiding a phase banner restores whatever colour
            // the labels were created with.
            _headerTopBaseColor = labelHeaderAtas1.ForeColor;
            _headerBottomBaseColor = labelHeaderBawah1.ForeColor;

            // Main time label for the first panel, capped at the current main time size, which is
            // 45 at startup.
            labelMasaUtama1 = new LedTimeLabel
            {
                Name = "labelMasaUtama1",
                Text = "000",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 76F),
                ForeColor = Color.Red,
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                ImageAlign = ContentAlignment.BottomCenter,
                UseMnemonic = false,
                FitPaddingX = 2,
                FitPaddingY = 6,
                VerticalTextOffset = FONT_OFFSET_DEFAULT,
                MaxAutoFontSize = _mainTimeFontSize
            };
            // Single-group label that spans the whole bottom row; it starts hidden so the AB and
            // CD pair shows first.
            labelABCsahaja = new RotatedLabel
            {
                Name = "labelABCsahaja",
                Text = "ABC",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 12F, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 192, 0),
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                UseCompatibleTextRendering = true,
                Visible = false,
                AutoSize = false
            };
            labelABC1 = new RotatedLabel
            {
                Name = "labelABC1",
                Text = "AB",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 12F, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 192, 0),
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                UseCompatibleTextRendering = true,
                UseMnemonic = false,
                AutoSize = false
            };
            labelDEF1 = new RotatedLabel
            {
                Name = "labelDEF1",
                Text = "CD",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 12F, FontStyle.Bold),
                ForeColor = Color.Gray,
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                UseCompatibleTextRendering = true,
                AutoSize = false
            };

            panelHeader1 = new Panel { Name = "panelHeader1", BackColor = Color.Black, Dock = DockStyle.None, Margin = Padding.Empty, Padding = Padding.Empty };
            // White background behind the time label, which is sized to fill this panel on every
            // layout pass.
            panelMasa1 = new Panel { Name = "panelMasa1", BackColor = Color.White, Dock = DockStyle.None, Margin = Padding.Empty, Padding = Padding.Empty };
            panelBawah1 = new Panel { Name = "panelBawah1", BackColor = Color.Black, Dock = DockStyle.None, Margin = Padding.Empty, Padding = Padding.Empty };
            panel1 = new Panel { Name = "panel1", Location = new Point(0, 0), Size = new Size(PANEL_BASE_WIDTH, PANEL_BASE_HEIGHT), Margin = Padding.Empty, BackColor = Color.Black };

            // labelHeaderBawah1 is first added here, but adding it to panel1 below moves it,
            // because a control has only one parent.
            panelHeader1.Controls.Add(labelHeaderBawah1);
            panelHeader1.Controls.Add(labelHeaderAtas1);
            panelMasa1.Controls.Add(labelMasaUtama1);
            panelBawah1.Controls.Add(labelABCsahaja);
            panelBawah1.Controls.Add(labelDEF1);
            panelBawah1.Controls.Add(labelABC1);
            panel1.Controls.Add(panelMasa1);
            panel1.Controls.Add(panelBawah1);
            panel1.Controls.Add(panelHeader1);
            // Moves the second title onto the panel itself so its position is in panel coordinates
            // and it can straddle the header/time boundary. Because of this, hiding the header
            // panel does not hide it, which is why layout sets its Visible flag separately.
            panel1.Controls.Add(labelHeaderBawah1);

            // Overlay covers the whole panel at its base size; ShowMedia resizes it to the panel's
            // client area each time media is shown.
            _mediaOverlay1 = new MediaOverlayPanel
            {
                Name = "_mediaOverlay1",
                Visible = false,
                Location = Point.Empty,
                Size = new Size(PANEL_BASE_WIDTH, PANEL_BASE_HEIGHT)
            };
            panel1.Controls.Add(_mediaOverlay1);

            // LED2
            labelHeaderAtas2 = CreateDisplayLabel("labelHeaderAtas2", "ARCHERY", new Font("Ebrima", 20F, FontStyle.Bold));
            labelHeaderAtas2.BackColor = Color.Black;
            labelHeaderBawah2 = CreateDisplayLabel("labelHeaderBawah2", "TIMER SYSTEM", new Font("Ebrima", 10F, FontStyle.Bold));
            labelHeaderBawah2.BackColor = Color.Black;
            labelHeaderBawah2.Padding = new Padding(0);
            labelHeaderBawah2.Margin = new Padding(0);

            labelMasaUtama2 = new LedTimeLabel
            {
                Name = "labelMasaUtama2",
                Text = "000",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 76F),
                ForeColor = Color.Red,
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                ImageAlign = ContentAlignment.BottomCenter,
                UseMnemonic = false,
                FitPaddingX = 2,
                FitPaddingY = 6,
                VerticalTextOffset = FONT_OFFSET_DEFAULT,
                MaxAutoFontSize = _mainTimeFontSize
            };
            labelABCsahaja2 = new RotatedLabel
            {
                Name = "labelABCsahaja2",
                Text = "ABC",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 12F, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 192, 0),
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                UseCompatibleTextRendering = true,
                Visible = false,
                AutoSize = false
            };
            labelABC2 = new RotatedLabel
            {
                Name = "labelABC2",
                Text = "AB",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 12F, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 192, 0),
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                UseCompatibleTextRendering = true,
                UseMnemonic = false,
                AutoSize = false
            };
            labelDEF2 = new RotatedLabel
            {
                Name = "labelDEF2",
                Text = "CD",
                BackColor = Color.Black,
                Font = new Font("Arial Black", 12F, FontStyle.Bold),
                ForeColor = Color.Gray,
                Dock = DockStyle.None,
                Margin = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                UseCompatibleTextRendering = true,
                AutoSize = false
            };

            panelHeader2 = new Panel { Name = "panelHeader2", BackColor = Color.Black, Dock = DockStyle.None, Margin = Padding.Empty, Padding = Padding.Empty };
            panelMasa2 = new Panel { Name = "panelMasa2", BackColor = Color.White, Dock = DockStyle.None, Margin = Padding.Empty, Padding = Padding.Empty };
            panelBawah2 = new Panel { Name = "panelBawah2", BackColor = Color.Black, Dock = DockStyle.None, Margin = Padding.Empty, Padding = Padding.Empty };
            // Placed at x = 312 so the two panels sit side by side in the 624 px client area.
            panel2 = new Panel { Name = "panel2", Location = new Point(PANEL_BASE_WIDTH, 0), Size = new Size(PANEL_BASE_WIDTH, PANEL_BASE_HEIGHT), Margin = Padding.Empty, BackColor = Color.Black };

            panelHeader2.Controls.Add(labelHeaderBawah2);
            panelHeader2.Controls.Add(labelHeaderAtas2);
            panelMasa2.Controls.Add(labelMasaUtama2);
            panelBawah2.Controls.Add(labelABCsahaja2);
            panelBawah2.Controls.Add(labelABC2);
            panelBawah2.Controls.Add(labelDEF2);
            panel2.Controls.Add(panelMasa2);
            panel2.Controls.Add(panelBawah2);
            panel2.Controls.Add(panelHeader2);
            // Same move as for the first panel: the second title leaves panelHeader2 and becomes a
            // direct child of panel2.
            panel2.Controls.Add(labelHeaderBawah2);

            _mediaOverlay2 = new MediaOverlayPanel
            {
                Name = "_mediaOverlay2",
                Visible = false,
                Location = Point.Empty,
                Size = new Size(PANEL_BASE_WIDTH, PANEL_BASE_HEIGHT)
            };
            panel2.Controls.Add(_mediaOverlay2);

            Controls.Add(panel1);
            Controls.Add(panel2);
            // Second panel stays hidden until SetLED2Visible turns it on.
            panel2.Visible = false;
            ResumeLayout(false);
        }

        /// <summary>
        /// Returns a fresh bundle of references to one panel's controls; any value other than LED1
        /// selects the second panel's controls.
        /// </summary>
        LedControls GetLedControls(LedPanel led)
        {
            if (led == LedPanel.LED1)
                return new LedControls
                {
                    MainPanel = panel1,
                    PanelHeader = panelHeader1,
                    PanelMasa = panelMasa1,
                    PanelBawah = panelBawah1,
                    LabelMasaUtama = labelMasaUtama1,
                    LabelHeaderAtas = labelHeaderAtas1,
                    LabelHeaderBawah = labelHeaderBawah1,
                    LabelABCsahaja = labelABCsahaja,
                    LabelABC = labelABC1,
                    LabelDEF = labelDEF1
                };
            else
                return new LedControls
                {
                    MainPanel = panel2,
                    PanelHeader = panelHeader2,
                    PanelMasa = panelMasa2,
                    PanelBawah = panelBawah2,
                    LabelMasaUtama = labelMasaUtama2,
                    LabelHeaderAtas = labelHeaderAtas2,
                    LabelHeaderBawah = labelHeaderBawah2,
                    LabelABCsahaja = labelABCsahaja2,
                    LabelABC = labelABC2,
                    LabelDEF = labelDEF2
                };
        }

        /// <summary>
        /// Recomputes every child's bounds for one panel from the panel's current size and mode,
        /// then reapplies header, time and group fonts. Width and height are floored at 1 so the
        /// ratios never give zero or negative sizes.
        /// </summary>
        void ApplyPanelLayoutInternal(LedPanel led)
        {
            var ctrls = GetLedControls(led);
            Panel primaryPanel = ctrls.MainPanel;
            int panelHeight = Math.Max(1, primaryPanel.Height);
            int panelWidth = Math.Max(1, primaryPanel.Width);
            int headerHeight;
            int bottomHeight;
            int masaHeight;

            // Rotated simple layout: the header collapses, the time area takes the left
            // two-thirds, and the group labels fill the right third with CD on top and AB below.
            // At scale 1 the panel is 159 x 312, so the column is round(52.9) = 53, the time area
            // 106 wide and each group label 156 tall.
            if (IsSimpleModeEnabled && IsRotateModeEnabled)
            {
                ctrls.PanelHeader.Visible = false;
                ctrls.LabelHeaderBawah.Visible = false;

                int abcColumnWidth = Math.Max(1, (int)Math.Round(panelWidth * 0.333));
                int masaWidth = Math.Max(1, panelWidth - abcColumnWidth);
                int abcPanelHeight = Math.Max(1, panelHeight / 2);
                int rotatedLabelPadding = 2;

                // The header panel is shrunk to 0 x 0 as well as hidden, so it takes no space.
                ctrls.PanelHeader.Location = new Point(0, 0);
                ctrls.PanelHeader.Size = new Size(0, 0);
                ctrls.PanelMasa.Location = new Point(0, 0);
                ctrls.PanelMasa.Size = new Size(masaWidth, panelHeight);
                ctrls.PanelBawah.Location = new Point(masaWidth, 0);
                ctrls.PanelBawah.Size = new Size(abcColumnWidth, panelHeight);

                ctrls.LabelMasaUtama.Dock = DockStyle.None;
                ctrls.LabelMasaUtama.Size = new Size(masaWidth, panelHeight);
                ctrls.LabelMasaUtama.Location = new Point(0, 0);
                // Text turns by 90 degrees to run along the tall, narrow time area.
                ctrls.LabelMasaUtama.RotateText90 = true;

                ctrls.LabelABCsahaja.Dock = DockStyle.None;
                ctrls.LabelABCsahaja.Size = new Size(abcColumnWidth, panelHeight);
                ctrls.LabelABCsahaja.Location = new Point(0, 0);
                ctrls.LabelABCsahaja.Padding = new Padding(rotatedLabelPadding);

                ctrls.LabelABC.Dock = DockStyle.None;
                ctrls.LabelABC.Size = new Size(abcColumnWidth, abcPanelHeight);
                ctrls.LabelABC.Location = new Point(0, abcPanelHeight);
                ctrls.LabelABC.Padding = new Padding(rotatedLabelPadding);

                ctrls.LabelDEF.Dock = DockStyle.None;
                ctrls.LabelDEF.Size = new Size(abcColumnWidth, abcPanelHeight);
                ctrls.LabelDEF.Location = new Point(0, 0);
                ctrls.LabelDEF.Padding = new Padding(rotatedLabelPadding);

                // All three group labels are rotated as well, matching the time text.
                var ledABCsahaja1Rotated = ctrls.LabelABCsahaja as RotatedLabel; if (ledABCsahaja1Rotated != null) ledABCsahaja1Rotated.RotateText90 = true;
                var ledABC1Rotated = ctrls.LabelABC as RotatedLabel; if (ledABC1Rotated != null) ledABC1Rotated.RotateText90 = true;
                var ledDEF1Rotated = ctrls.LabelDEF as RotatedLabel; if (ledDEF1Rotated != null) ledDEF1Rotated.RotateText90 = true;

                // This branch does not fit the time font to its bounds; it only applies the stored
                // cap and vertical offset.
                if (led == LedPanel.LED1) ApplyManualMainTimeFontSize(); else ApplyManualMainTimeFontSize2();

                // The three group labels share one new Font instance; SetFont disposes the fonts
                // they held before.
                SetFont(new Font(ctrls.LabelABC.Font.FontFamily, _abcDefFontSizePt, ctrls.LabelABC.Font.Style),
                    ctrls.LabelABCsahaja, ctrls.LabelABC, ctrls.LabelDEF);

                ctrls.PanelBawah.Invalidate();
                ctrls.PanelMasa.Invalidate();
                primaryPanel.Invalidate();
                // Returns early so the header and bottom-row positioning below does not run in
                // rotated mode.
                return;
            }

            // Simple layout: no header, and the bottom row takes a third. A simple-mode panel at
            // scale 1 is 159 tall, giving a bottom row of round(52.9) = 53 and a time area of 106.
            if (IsSimpleModeEnabled)
            {
                ctrls.PanelHeader.Visible = false;
                ctrls.LabelHeaderBawah.Visible = false;
                headerHeight = 0;
                bottomHeight = Math.Max(1, (int)Math.Round(panelHeight * 0.333));
                masaHeight = Math.Max(1, panelHeight - bottomHeight);
                ctrls.LabelMasaUtama.RotateText90 = false;
            }
            else
            {
                ctrls.PanelHeader.Visible = true;
                ctrls.LabelHeaderBawah.Visible = true;
                headerHeight = Math.Max(1, (int)Math.Round(panelHeight * HEADER_HEIGHT_RATIO));
                bottomHeight = Math.Max(1, (int)Math.Round(panelHeight * BOTTOM_HEIGHT_RATIO));
                masaHeight = Math.Max(1, panelHeight - headerHeight - bottomHeight);
                ctrls.LabelMasaUtama.RotateText90 = false;
            }

            ctrls.PanelHeader.Location = new Point(0, 0);
            ctrls.PanelHeader.Size = new Size(panelWidth, headerHeight);
            ctrls.PanelMasa.Location = new Point(0, headerHeight);
            ctrls.PanelMasa.Size = new Size(panelWidth, masaHeight);
            // The bottom row moves right by the sequence offset and up by the bottom offset,
            // overlapping the time area. Its width stays the full panel width, so a positive X
            // pushes part of it past the panel edge.
            ctrls.PanelBawah.Location = new Point(_sequencePosOffsetX, headerHeight + masaHeight - _panelBawahOffset);
            ctrls.PanelBawah.Size = new Size(panelWidth, bottomHeight);

            ctrls.LabelHeaderAtas.Dock = DockStyle.None;
            // The top title's height is truncated to 20% of the panel, and it is placed at the raw
            // primary offsets without being kept inside the header.
            ctrls.LabelHeaderAtas.Size = new Size(panelWidth, Math.Max(1, (int)(panelHeight * HEADER_TOP_HEIGHT_RATIO)));
            ctrls.LabelHeaderAtas.Location = new Point(_primaryTextOffsetX, _primaryTextOffsetY);

            ctrls.LabelHeaderBawah.Dock = DockStyle.None;
            ctrls.LabelHeaderBawah.Height = Math.Max(1, (int)(panelHeight * HEADER_BOTTOM_HEIGHT_RATIO));
            ctrls.LabelHeaderBawah.Size = new Size(panelWidth, ctrls.LabelHeaderBawah.Height);
            // Centres the second title on the boundary between header and time area. With a 70 px
            // header and a 38 px label, y = 70 - 19 = 51 plus the vertical offset, floored at 0.
            ctrls.LabelHeaderBawah.Location = new Point(_secondaryTextOffsetX, Math.Max(0, (headerHeight - (ctrls.LabelHeaderBawah.Height / 2)) + _headerBottomVerticalOffset));

            ctrls.LabelMasaUtama.Dock = DockStyle.None;
            ctrls.LabelMasaUtama.Size = new Size(panelWidth, masaHeight);
            ctrls.LabelMasaUtama.Location = new Point(0, 0);

            // AB takes the left half of the bottom row and CD the right half, so 312 px gives 156
            // each; the single-group label spans the full width.
            int bottomHalfWidth = Math.Max(1, panelWidth / 2);
            int labelPadding = 2;
            ctrls.LabelABCsahaja.Dock = DockStyle.None;
            ctrls.LabelABCsahaja.Size = new Size(panelWidth, bottomHeight);
            ctrls.LabelABCsahaja.Location = new Point(0, 0);
            ctrls.LabelABCsahaja.Padding = new Padding(labelPadding);
            ctrls.LabelABC.Dock = DockStyle.None;
            ctrls.LabelABC.Size = new Size(bottomHalfWidth, bottomHeight);
            ctrls.LabelABC.Location = new Point(0, 0);
            ctrls.LabelABC.Padding = new Padding(labelPadding);
            ctrls.LabelDEF.Dock = DockStyle.None;
            ctrls.LabelDEF.Size = new Size(bottomHalfWidth, bottomHeight);
            ctrls.LabelDEF.Location = new Point(bottomHalfWidth, 0);
            ctrls.LabelDEF.Padding = new Padding(labelPadding);

            // Clears any rotation left over from the rotated layout.
            var ledABCsahaja2Rotated = ctrls.LabelABCsahaja as RotatedLabel; if (ledABCsahaja2Rotated != null) ledABCsahaja2Rotated.RotateText90 = false;
            var ledABC2Rotated = ctrls.LabelABC as RotatedLabel; if (ledABC2Rotated != null) ledABC2Rotated.RotateText90 = false;
            var ledDEF2Rotated = ctrls.LabelDEF as RotatedLabel; if (ledDEF2Rotated != null) ledDEF2Rotated.RotateText90 = false;

            // Each pass creates fresh header fonts at the stored point sizes; SetFont disposes the
            // ones they replace.
            SetFont(new Font(ctrls.LabelHeaderAtas.Font.FontFamily, _primaryTextFontSizePt, ctrls.LabelHeaderAtas.Font.Style), ctrls.LabelHeaderAtas);
            SetFont(new Font(ctrls.LabelHeaderBawah.Font.FontFamily, _secondaryTextFontSizePt, ctrls.LabelHeaderBawah.Font.Style), ctrls.LabelHeaderBawah);

            // Searches for the largest font between 14 and 45 pt that fits the time text in the
            // time area, before the stored cap and offset are applied.
            FitLabelFontToBounds(ctrls.LabelMasaUtama, ctrls.LabelMasaUtama.Text, panelWidth, masaHeight, MASA_FONT_MIN, MASA_FONT_MAX);

            if (led == LedPanel.LED1) ApplyManualMainTimeFontSize(); else ApplyManualMainTimeFontSize2();

            SetFont(new Font(ctrls.LabelABC.Font.FontFamily, _abcDefFontSizePt, ctrls.LabelABC.Font.Style),
                ctrls.LabelABCsahaja, ctrls.LabelABC, ctrls.LabelDEF);

            // Keeps the straddling second title above the header and time panels, which it
            // overlaps.
            ctrls.LabelHeaderBawah.BringToFront();
            ctrls.PanelHeader.Invalidate();
            ctrls.PanelMasa.Invalidate();
            ctrls.PanelBawah.Invalidate();
            primaryPanel.Invalidate();
        }

        /// <summary>
        /// Wrappers used by the Resize handlers and by every setter that changes a layout field.
        /// </summary>
        void ApplyPanel1Layout() => ApplyPanelLayoutInternal(LedPanel.LED1);
        void ApplyPanel2Layout() => ApplyPanelLayoutInternal(LedPanel.LED2);

        void ApplyManualMainTimeFontSize() => ApplyManualMainTimeFontSizeInternal(LedPanel.LED1);
        void ApplyManualMainTimeFontSize2() => ApplyManualMainTimeFontSizeInternal(LedPanel.LED2);

        /// <summary>
        /// Sets only the main time label's auto-font cap and vertical offset, not its Font. The
        /// stored size is floored at 8, so 110 gives an offset of -22, 45 gives -16 and 120 gives
        /// -26.
        /// </summary>
        void ApplyManualMainTimeFontSizeInternal(LedPanel led)
        {
            var ctrls = GetLedControls(led);
            float effectiveSize = Math.Max(FONT_SIZE_MIN, _mainTimeFontSize);
            ctrls.LabelMasaUtama.MaxAutoFontSize = effectiveSize;

            if (effectiveSize >= FONT_SIZE_THRESHOLD_HIGH)
            {
                ctrls.LabelMasaUtama.VerticalTextOffset = FONT_OFFSET_HIGH;
            }
            else if (effectiveSize >= FONT_SIZE_THRESHOLD_MID)
            {
                ctrls.LabelMasaUtama.VerticalTextOffset = FONT_OFFSET_MID;
            }
            else
            {
                ctrls.LabelMasaUtama.VerticalTextOffset = FONT_OFFSET_DEFAULT;
            }
            ctrls.LabelMasaUtama.Invalidate();
        }

        /// <summary>
        /// Binary search over point sizes: each midpoint is measured as a single line and becomes
        /// the new lower bound if it fits, otherwise the new upper bound. The loop stops once the
        /// range is 0.5 pt or less; for 14..45 that is after six tests. The maximum itself is never
        /// tested, and best starts at the minimum, so text that never fits gets the minimum size.
        /// </summary>
        static void FitLabelFontToBounds(Label label, string text, int width, int height, float minSize, float maxSize)
        {
            // A null label, blank text or non-positive bounds leave the font unchanged.
            if (label == null || string.IsNullOrWhiteSpace(text) || width <= 0 || height <= 0)
                return;

            float min = minSize;
            float max = maxSize;
            float best = min;
            // Label padding is subtracted from both dimensions, but the space left is never below
            // 1 px.
            int horizontalPadding = label.Padding.Left + label.Padding.Right;
            int verticalPadding = label.Padding.Top + label.Padding.Bottom;
            int availableWidth = Math.Max(1, width - horizontalPadding);
            int availableHeight = Math.Max(1, height - verticalPadding);

            // A 1 x 1 bitmap provides a Graphics for measuring without the label needing a handle.
            using (var measureBitmap = new Bitmap(1, 1))
            using (var measureGraphics = Graphics.FromImage(measureBitmap))
            {
                while (max - min > 0.5f)
                {
                    float test = (min + max) / 2f;
                    using (var testFont = new Font(label.Font.FontFamily, test, label.Font.Style, GraphicsUnit.Point))
                    {
                        var textSize = TextRenderer.MeasureText(
                            measureGraphics,
                            text,
                            testFont,
                            new Size(availableWidth, availableHeight),
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

                        // A size fits only if both the measured width and height are within the
                        // space available.
                        if (textSize.Width <= availableWidth && textSize.Height <= availableHeight)
                        {
                            best = test;
                            min = test;
                        }
                        else
                        {
                            max = test;
                        }
                    }
                }
            }

            // The winning size goes through SetFont so the label's previous font is disposed.
            SetFont(new Font(label.Font.FontFamily, best, label.Font.Style, GraphicsUnit.Point), label);
        }

        /// <summary>
        /// Gives the labels the font, then disposes each font that no label holds any more: the
        /// replaced ones, or the new one where a label kept the equal font it already had.
        /// </summary>
        static void SetFont(Font font, params Label[] labels)
        {
            // Only the labels passed are checked, so a replaced font still held by a label outside
            // this call would be disposed anyway. Called with no labels, the new font itself is
            // disposed, since every check on an empty array passes.
            var fonts = new List<Font> { font };
            foreach (Label label in labels)
            {
                fonts.Add(label.Font);
                label.Font = font;
            }
            foreach (Font candidate in fonts)
            {
                if (Array.TrueForAll(labels, label => !ReferenceEquals(label.Font, candidate)))
                    candidate.Dispose();
            }
        }

        /// <summary>
        /// Shared factory for the header titles: white, centred text at a fixed size with no
        /// auto-sizing, so layout controls the bounds.
        /// </summary>
        static Label CreateDisplayLabel(string name, string text, Font font)
        {
            return new Label
            {
                Name = name,
                Text = text,
                BackColor = Color.Black,
                Font = font,
                ForeColor = Color.White,
                AutoSize = false,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                TextAlign = ContentAlignment.MiddleCenter,
                UseCompatibleTextRendering = true
            };
        }

        /// <summary>
        /// Copies the source label's text and colour to both panels' time labels, whether or not
        /// the second panel is visible.
        /// </summary>
        public void UpdateMainTime(Label timeLabel)
        {
            labelMasaUtama1.ForeColor = timeLabel.ForeColor;
            labelMasaUtama1.Text = timeLabel.Text;
            labelMasaUtama2.ForeColor = timeLabel.ForeColor;
            labelMasaUtama2.Text = timeLabel.Text;
        }

        /// <summary>
        /// The left group drives the AB labels and the right group drives the CD labels on both
        /// panels.
        /// </summary>
        public void UpdateGroupLabels(Label leftGroup, Label rightGroup)
        {
            labelABC1.ForeColor = leftGroup.ForeColor;
            labelABC1.Text = leftGroup.Text;
            labelDEF1.ForeColor = rightGroup.ForeColor;
            labelDEF1.Text = rightGroup.Text;

            labelABC2.ForeColor = leftGroup.ForeColor;
            labelABC2.Text = leftGroup.Text;
            labelDEF2.ForeColor = rightGroup.ForeColor;
            labelDEF2.Text = rightGroup.Text;
        }

        /// <summary>
        /// Returns the first screen that is not the primary, or null when only one screen exists.
        /// </summary>
        public Screen GetSecondaryScreen()
        {
            if (Screen.AllScreens.Length == 1)
                return null;

            foreach (var screen in Screen.AllScreens)
            {
                if (!screen.Primary)
                    return screen;
            }
            return null;
        }

        /// <summary>
        /// With a second screen, puts the form at the top-left of that screen's working area.
        /// Otherwise it is centred horizontally at the top of the primary screen: a 1920 px working
        /// area and a 624 px form give x = (1920 - 624) / 2 = 648. Either way the form is then
        /// shown.
        /// </summary>
        public void PositionOnScreens()
        {
            Logger.Log("*** PositionOnScreens BERMULA");

            var primaryScreen = Screen.PrimaryScreen;
            var secondaryScreen = GetSecondaryScreen();

            if (secondaryScreen != null)
            {
                Logger.Log("Dual screen dikesan - positioning form ke secondary screen");
                StartPosition = FormStartPosition.Manual;
                int left = secondaryScreen.WorkingArea.Left;
                int top = secondaryScreen.WorkingArea.Top;
                Location = new Point(left, top);
                Logger.Log($"Form di-show ke secondary screen pada {left}, {top}");
                Show();
                Logger.Log("Form ditunjukkan");
            }
            else
            {
                Logger.Log("Single screen - positioning form ke top center");
                StartPosition = FormStartPosition.Manual;
                var workingArea = primaryScreen.WorkingArea;
                int centerX = workingArea.Left + (workingArea.Width - Width) / 2;
                int centerY = workingArea.Top;
                Location = new Point(centerX, centerY);
                Logger.Log($"Form di-show ke top center pada {centerX}, {centerY}");
                Show();
                Logger.Log("Form ditunjukkan");
            }

            Logger.Log("*** PositionOnScreens SELESAI");
        }

        /// <summary>
        /// True shows the full-width single-group label on both panels and hides AB and CD; false
        /// does the opposite. While the sequence labels are hidden, the argument is ignored and
        /// every group label is hidden instead.
        /// </summary>
        public void SetSingleGroupLabelVisible(bool status)
        {
            if (_sequenceLabelsHidden)
            {
                ApplySequenceLabelsHidden();
                return;
            }

            labelABCsahaja.Visible = status;
            labelABCsahaja2.Visible = status;
            labelABC1.Visible = !status;
            labelDEF1.Visible = !status;
            labelABC2.Visible = !status;
            labelDEF2.Visible = !status;
        }

        /// <summary>
        /// Passing true only clears the hidden flag and does not show any label; visibility returns
        /// on the next SetSingleGroupLabelVisible or ResetGroupLabels call.
        /// </summary>
        public void SetSequenceLabelsVisible(bool visible)
        {
            _sequenceLabelsHidden = !visible;
            if (!visible)
                ApplySequenceLabelsHidden();
        }

        void ApplySequenceLabelsHidden()
        {
            labelABCsahaja.Visible = false;
            labelABCsahaja2.Visible = false;
            labelABC1.Visible = false;
            labelDEF1.Visible = false;
            labelABC2.Visible = false;
            labelDEF2.Visible = false;
        }

        public void SetSingleGroupLabelText(string text)
        {
            labelABCsahaja.Text = text;
            labelABCsahaja2.Text = text;
        }

        /// <summary>
        /// Both ResizePanel1 and ResizePanel2 resize both panels together through the same method.
        /// </summary>
        public void ResizePanel1(float scaleFactor)
        {
            ResizePanelInternal(scaleFactor);
        }

        /// <summary>
        /// Sets the font size for the ABC/CD/DEF sequence label in points.
        /// Accepts values from 6 to 72; clamped to valid range.
        /// </summary>
        public void SetABCDEFFontSizePt(float pt)
        {
            pt = Math.Max(ABC_MIN_FONT_SIZE, Math.Min(72f, pt));
            _abcDefFontSizePt = pt;
            // Both panels are laid out again so the new size reaches all three group labels on
            // each.
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        public void SetPrimaryTextFontSizePt(float pt)
        {
            // Clamped to 6..120, using the high font threshold as the upper bound; the header font
            // is rebuilt at this size on the next layout pass.
            _primaryTextFontSizePt = Math.Max(6f, Math.Min(FONT_SIZE_THRESHOLD_HIGH, pt));
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        public void SetSecondaryTextFontSizePt(float pt)
        {
            _secondaryTextFontSizePt = Math.Max(6f, Math.Min(FONT_SIZE_THRESHOLD_HIGH, pt));
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        /// <summary>
        /// Offsets are stored unclamped, so negative values move the title up or left; both panels
        /// use the same offsets.
        /// </summary>
        public void SetPrimaryTextX(int x)
        {
            _primaryTextOffsetX = x;
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        public void SetPrimaryTextY(int y)
        {
            _primaryTextOffsetY = y;
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        public void SetSecondaryTextX(int x)
        {
            _secondaryTextOffsetX = x;
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        public void SetSequencePosX(int x)
        {
            _sequencePosOffsetX = x;
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        /// <summary>
        /// Arranges the second panel next to the first using the first panel's current size. In
        /// simple mode alone the panels stack vertically; otherwise they sit side by side. For
        /// example, two normal 312 x 318 panels give a 624 x 318 client area.
        /// </summary>
        public void SetLED2Visible(bool enabled)
        {
            IsLED2Enabled = enabled;
            panel2.Visible = enabled;
            int panelWidth = panel1.Width;
            int panelHeight = panel1.Height;

            if (IsSimpleModeEnabled && IsRotateModeEnabled)
            {
                ClientSize = new Size(enabled ? panelWidth * 2 : panelWidth, panelHeight);
                if (enabled)
                    panel2.Location = new Point(panelWidth, 0);
            }
            else if (IsSimpleModeEnabled)
            {
                ClientSize = new Size(panelWidth, enabled ? panelHeight * 2 : panelHeight);
                if (enabled)
                    panel2.Location = new Point(0, panelHeight);
            }
            else
            {
                ClientSize = new Size(enabled ? panelWidth * 2 : panelWidth, panelHeight);
                if (enabled)
                    panel2.Location = new Point(panelWidth, 0);
            }
        }

        /// <summary>
        /// Re-runs the resize at the current zoom, because simple mode changes each panel's shape
        /// as well as its inner layout.
        /// </summary>
        public void SetSimpleMode(bool enabled)
        {
            IsSimpleModeEnabled = enabled;
            ResizePanelInternal(_currentScaleFactor);
        }

        /// <summary>
        /// Rotate mode is always stored, but it only reshapes the panels while simple mode is on;
        /// otherwise it takes effect at the next SetSimpleMode(true).
        /// </summary>
        public void SetRotateMode(bool enabled)
        {
            IsRotateModeEnabled = enabled;
            if (IsSimpleModeEnabled)
            {
                ResizePanelInternal(_currentScaleFactor);
            }
        }

        public void SetPanelBawahOffset(int offset)
        {
            // Negative offsets are raised to 0, so the bottom row can only move up.
            _panelBawahOffset = Math.Max(0, offset);
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        /// <summary>
        /// Set the custom base width and height for panel scaling.
        /// </summary>
        public void SetPanelBaseSize(int width, int height)
        {
            // Both base dimensions are floored at 100 px before the panels are resized at the
            // current zoom.
            _customBaseWidth = Math.Max(100, width);
            _customBaseHeight = Math.Max(100, height);
            ResizePanelInternal(_currentScaleFactor);
        }

        /// <summary>
        /// Gets the current size of the first panel.
        /// </summary>
        public Size GetCurrentPanelSize()
        {
            return panel1.Size;
        }

        /// <summary>
        /// Gets the current base width for panel scaling.
        /// </summary>
        public int GetCustomBaseWidth()
        {
            return _customBaseWidth;
        }

        /// <summary>
        /// Gets the current base height for panel scaling.
        /// </summary>
        public int GetCustomBaseHeight()
        {
            return _customBaseHeight;
        }

        /// <summary>
        /// Scales the base size by the clamped factor and shapes both panels for the current mode;
        /// base 312 x 318 at 1.5 gives 468 x 477. The layout calls at the end run even when no size
        /// changed and so no Resize event fired, for example after a mode switch.
        /// </summary>
        void ResizePanelInternal(float scaleFactor)
        {
            scaleFactor = Math.Max(RESIZE_SCALE_MIN, Math.Min(RESIZE_SCALE_MAX, scaleFactor));
            _currentScaleFactor = scaleFactor;
            int scaledWidth = (int)(_customBaseWidth * scaleFactor);
            int scaledHeight = (int)(_customBaseHeight * scaleFactor);

            if (IsSimpleModeEnabled && IsRotateModeEnabled)
            {
                // Rotated simple mode swaps the axes and halves the height: at 1.5, each panel is
                // 477 / 2 = 238 wide and 468 tall, side by side.
                int nextPanelWidth = scaledHeight / 2;
                int nextPanelHeight = scaledWidth;
                panel1.Size = new Size(nextPanelWidth, nextPanelHeight);
                panel2.Size = new Size(nextPanelWidth, nextPanelHeight);
                ClientSize = new Size(IsLED2Enabled ? nextPanelWidth * 2 : nextPanelWidth, nextPanelHeight);
                // The second panel's position is set even while it is hidden, so showing it later
                // needs no extra layout.
                panel2.Location = new Point(nextPanelWidth, 0);
            }
            else if (IsSimpleModeEnabled)
            {
                // Simple mode halves the height and stacks the panels: at 1.5, each is 468 x 238,
                // with the second at y = 238.
                int nextPanelHeight = scaledHeight / 2;
                panel1.Size = new Size(scaledWidth, nextPanelHeight);
                panel2.Size = new Size(scaledWidth, nextPanelHeight);
                ClientSize = new Size(scaledWidth, IsLED2Enabled ? nextPanelHeight * 2 : nextPanelHeight);
                panel2.Location = new Point(0, nextPanelHeight);
            }
            else
            {
                panel1.Size = new Size(scaledWidth, scaledHeight);
                panel2.Size = new Size(scaledWidth, scaledHeight);
                ClientSize = new Size(IsLED2Enabled ? scaledWidth * 2 : scaledWidth, scaledHeight);
                panel2.Location = new Point(scaledWidth, 0);
            }

            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        public void ResizePanel2(float scaleFactor)
        {
            ResizePanelInternal(scaleFactor);
        }

        public void SetMainTimeFontSize2(float size)
        {
            SetMainTimeFontSizeInternal(size);
        }

        public void SetHeaderBottomVerticalOffset2(int offset)
        {
            SetHeaderBottomVerticalOffsetInternal(offset);
        }

        /// <summary>
        /// Stores the size with a floor of 8, derives the labels' auto-fit percent from it, and
        /// then applies the cap and offset on both panels.
        /// </summary>
        void SetMainTimeFontSizeInternal(float size)
        {
            _mainTimeFontSize = Math.Max(FONT_SIZE_MIN, size);
            int autoFitPercent = (int)Math.Max(SCALE_PERCENT_MIN, Math.Min(SCALE_PERCENT_MAX, (_mainTimeFontSize / SCALE_PERCENT_FACTOR) * SCALE_PERCENT_MAX));
            labelMasaUtama1.AutoFitScalePercent = autoFitPercent;
            labelMasaUtama2.AutoFitScalePercent = autoFitPercent;
            ApplyManualMainTimeFontSize();
            ApplyManualMainTimeFontSize2();
        }

        void SetHeaderBottomVerticalOffsetInternal(int offset)
        {
            _headerBottomVerticalOffset = offset;
            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        public void HideAllGroupLabels()
        {
            labelABCsahaja.Visible = false;
            labelABCsahaja2.Visible = false;
            labelABC1.Visible = false;
            labelDEF1.Visible = false;
            labelABC2.Visible = false;
            labelDEF2.Visible = false;
        }

        public void ResetGroupLabels()
        {
            labelABCsahaja.Visible = false;
            labelABCsahaja2.Visible = false;
            labelABC1.Visible = true;
            labelDEF1.Visible = true;
            labelABC2.Visible = true;
            labelDEF2.Visible = true;
        }

        public void SetMainTimeFontSize(float size) => SetMainTimeFontSizeInternal(size);
        public void SetHeaderBottomVerticalOffset(int offset) => SetHeaderBottomVerticalOffsetInternal(offset);

        /// <summary>
        /// Changes only the base text, which stays behind any active phase banner until the banner
        /// is hidden.
        /// </summary>
        public void SetHeaderTopText(TextBox titleBox)
        {
            _headerTopBaseText = titleBox.Text;
            RefreshHeaders();
        }

        public void SetHeaderBottomText(TextBox titleBox)
        {
            _headerBottomBaseText = titleBox.Text;
            RefreshHeaders();
        }

        /// <summary>
        /// The two banner lines are independent: a null end text keeps the base bottom title while
        /// the top line shows the phase.
        /// </summary>
        public void ShowPhaseBanner(string phaseText, string endText)
        {
            _phaseBannerText = phaseText;
            _phaseBannerEndText = endText;
            RefreshHeaders();
        }

        public void HidePhaseBanner()
        {
            _phaseBannerText = null;
            _phaseBannerEndText = null;
            RefreshHeaders();
        }

        /// <summary>
        /// Chooses the text and colour for each header line, copies them to both panels, and
        /// re-runs the layout so fonts and positions are applied again.
        /// </summary>
        void RefreshHeaders()
        {
            bool hasTopBanner = _phaseBannerText != null;
            bool hasBottomBanner = _phaseBannerEndText != null;

            string topText = hasTopBanner ? _phaseBannerText : _headerTopBaseText;
            string bottomText = hasBottomBanner ? _phaseBannerEndText : _headerBottomBaseText;

            Color topColor = hasTopBanner ? PhaseBannerColor : _headerTopBaseColor;
            Color bottomColor = hasBottomBanner ? PhaseBannerColor : _headerBottomBaseColor;

            labelHeaderAtas1.Text = topText;
            labelHeaderAtas1.ForeColor = topColor;
            labelHeaderAtas2.Text = topText;
            labelHeaderAtas2.ForeColor = topColor;

            labelHeaderBawah1.Text = bottomText;
            labelHeaderBawah1.ForeColor = bottomColor;
            labelHeaderBawah2.Text = bottomText;
            labelHeaderBawah2.ForeColor = bottomColor;

            ApplyPanel1Layout();
            ApplyPanel2Layout();
        }

        /// <summary>
        /// Applies saved settings in order: fonts first, then the base size fields, then one resize
        /// at the saved percentage, and finally the offsets. Each setter re-lays out both panels.
        /// If no settings are returned, the current values stay as they are; exceptions are logged
        /// and not rethrown.
        /// </summary>
        public void LoadAndApplySettings()
        {
            try
            {
                var settings = SettingsManager.LoadSettings();
                if (settings != null)
                {
                    SetMainTimeFontSize(settings.MasaFontSize);
                    SetPrimaryTextFontSizePt(settings.PrimaryTextFontSize);
                    SetSecondaryTextFontSizePt(settings.SecondaryTextFontSize);
                    SetABCDEFFontSizePt(settings.ABCDEFFontScale);
                    // The base size fields are written directly, without a resize, so that the
                    // single ResizePanel1 call applies base size and zoom together.
                    _customBaseWidth = Math.Max(100, settings.PanelBaseWidth);
                    _customBaseHeight = Math.Max(100, settings.PanelBaseHeight);
                    // The stored size is a percentage, so 150 becomes a zoom of 1.5, clamped to
                    // 0.5..3.
                    ResizePanel1(settings.Panel1Size / 100f);
                    SetPrimaryTextX(settings.PrimaryTextX);
                    SetPrimaryTextY(settings.PrimaryTextY);
                    SetHeaderBottomVerticalOffset(settings.HeaderBottomPos);
                    SetSecondaryTextX(settings.SecondaryTextX);
                    SetSequencePosX(settings.SequencePosX);
                    SetPanelBawahOffset(settings.PanelBawahOffset);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error loading settings", ex);
            }
        }
        /// <summary>
        /// Only .wmv maps to an explicit MCI device type; for anything else the open command
        /// carries no type argument.
        /// </summary>
        static string GetMciType(string ext)
        {
            if (ext == ".wmv") return "mpegvideo";
            return null;
        }

        /// <summary>
        /// Opens the video under the given alias inside the overlay's window, sizes its output to
        /// the overlay, and plays it in a loop. On failure it logs a warning and clears the
        /// overlay.
        /// </summary>
        private void PlayVideoOnPanel(string filePath, string mciAlias, MediaOverlayPanel overlay)
        {
            string ext = Path.GetExtension(filePath).ToLowerInvariant();
            string mciType = GetMciType(ext);
            string typeArg = mciType != null ? $"type {mciType} " : "";
            overlay.SetVideoMode();

            var sb = new StringBuilder(255);
            // The first attempt opens the file as a child window of the overlay, passing the
            // overlay's handle as a decimal number in the command string.
            int r = mciSendString(
                $"open \"{filePath}\" {typeArg}alias {mciAlias} style child parent {overlay.Handle.ToInt32()}",
                sb, 255, IntPtr.Zero);

            // If that open fails, the file is opened without window options and its output window
            // is then set to the overlay's handle.
            if (r != 0)
            {
                sb.Clear();
                r = mciSendString($"open \"{filePath}\" {typeArg}alias {mciAlias}", sb, 255, IntPtr.Zero);
                if (r == 0)
                    mciSendString($"window {mciAlias} handle {overlay.Handle.ToInt32()}", sb, 255, IntPtr.Zero);
            }

            if (r == 0)
            {
                // The output rectangle matches the overlay's size at this moment.
                mciSendString($"put {mciAlias} destination at 0 0 {overlay.Width} {overlay.Height}", sb, 255, IntPtr.Zero);
                mciSendString($"realize {mciAlias} background", sb, 255, IntPtr.Zero);
                mciSendString($"play {mciAlias} repeat", sb, 255, IntPtr.Zero);
            }
            else
            {
                Logger.Warning($"MCI open gagal alias={mciAlias} ret={r}: {filePath}");
                overlay.ClearMedia();
            }
        }

        /// <summary>
        /// Any earlier media is hidden first, so the MCI aliases are closed before they are opened
        /// again. Because of that, a file with an unsupported extension clears the current media
        /// and then shows nothing.
        /// </summary>
        public void ShowMedia(string filePath)
        {
            HideMedia();

            string ext = Path.GetExtension(filePath).ToLowerInvariant();
            bool isImg = Array.IndexOf(_imageExts, ext) >= 0;
            bool isVid = Array.IndexOf(_videoExts, ext) >= 0;
            if (!isImg && !isVid) return;

            // Each overlay is sized to its panel's client area and raised above the panel's other
            // controls.
            _mediaOverlay1.Size = panel1.ClientSize;
            _mediaOverlay1.Location = Point.Empty;
            _mediaOverlay1.Visible = true;
            _mediaOverlay1.BringToFront();

            // The second overlay is used only while the second panel is enabled.
            bool hasLed2 = IsLED2Enabled && _mediaOverlay2 != null;
            if (hasLed2)
            {
                _mediaOverlay2.Size = panel2.ClientSize;
                _mediaOverlay2.Location = Point.Empty;
                _mediaOverlay2.Visible = true;
                _mediaOverlay2.BringToFront();
            }

            // The file is loaded once per overlay, so each panel holds its own Image instance.
            if (isImg)
            {
                _currentMediaImage?.Dispose();
                _currentMediaImage2?.Dispose();
                _currentMediaImage = Image.FromFile(filePath);
                _currentMediaImage2 = hasLed2 ? Image.FromFile(filePath) : null;
                _mediaOverlay1.DisplayImage(_currentMediaImage);
                if (hasLed2) _mediaOverlay2.DisplayImage(_currentMediaImage2);
            }
            else
            {
                PlayVideoOnPanel(filePath, "media1", _mediaOverlay1);
                if (hasLed2) PlayVideoOnPanel(filePath, "media2", _mediaOverlay2);
                // Set after both plays are issued, so HideMedia, PauseMedia and ResumeMedia act on
                // both aliases.
                _isMediaPlaying = true;
            }
        }

        /// <summary>
        /// Stops and closes both aliases even if only media1 was opened; the results of these
        /// commands are not checked. It then disposes both images, clears and hides both overlays,
        /// and can be called when nothing is showing.
        /// </summary>
        public void HideMedia()
        {
            if (_isMediaPlaying)
            {
                mciSendString("stop media1", null, 0, IntPtr.Zero);
                mciSendString("close media1", null, 0, IntPtr.Zero);
                mciSendString("stop media2", null, 0, IntPtr.Zero);
                mciSendString("close media2", null, 0, IntPtr.Zero);
                _isMediaPlaying = false;
            }
            _currentMediaImage?.Dispose();
            _currentMediaImage = null;
            _currentMediaImage2?.Dispose();
            _currentMediaImage2 = null;
            _mediaOverlay1?.ClearMedia();
            _mediaOverlay2?.ClearMedia();
            if (_mediaOverlay1 != null) _mediaOverlay1.Visible = false;
            if (_mediaOverlay2 != null) _mediaOverlay2.Visible = false;
        }

        /// <summary>
        /// Pause media — tanpa padam overlay atau lepas handle MCI.
        /// </summary>
        public void PauseMedia()
        {
            // Only video is paused; a shown image stays as it is.
            if (_isMediaPlaying)
            {
                mciSendString("pause media1", null, 0, IntPtr.Zero);
                mciSendString("pause media2", null, 0, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Resume media dari kedudukan semasa.
        /// </summary>
        public void ResumeMedia()
        {
            if (_isMediaPlaying)
            {
                mciSendString("resume media1", null, 0, IntPtr.Zero);
                mciSendString("resume media2", null, 0, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Reflects the first overlay only, since the second is shown only when the first one is.
        /// </summary>
        public bool IsMediaVisible => _mediaOverlay1?.Visible ?? false;

        /// <summary>
        /// Sets only the base form properties; InitializeLayout then sets the same size, style and
        /// colour again and adds all the controls.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new Size(624, PANEL_BASE_HEIGHT);
            Name = "LedDisplayForm";
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.Black;
            ResumeLayout(false);
        }
    }
}
