/*
 * Hosts the timer control panel in a scrolling area below a strip of controls. Each strip button
 * or selector change becomes a call on TimerControlPanel, a modal dialog built around it, or both.
 * Load sizes the scroll area to the panel and applies licence gating. Shown then focuses the panel
 * and awaits an update check, showing a clickable notice only when one is found. Closing this form
 * also closes the LED display through the panel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ArcheryTimerSystem.FormControl;
using ArcheryTimerSystem.License;
using ArcheryTimerSystem.Services;
using ArcheryTimerSystem.Timing;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem
{
    /// <summary>
    /// Tetingkap operator: menempatkan TimerControlPanel (yang mencipta paparan LED) dan satu
    /// jalur kawalan untuk urutan, fasa sesi, countdown, media, tetapan LED, panel dan reset.
    /// </summary>
    public class MainForm : Form
    {
        private TimerControlPanel timerControlPanel;
        private Panel panelHost;
        private FlowLayoutPanel panelStrip;
        private ComboBox comboBoxSequence;
        private Button buttonPractice;
        private Button buttonScoring;
        private Button buttonCountdown;
        private Button buttonMedia;
        private Button buttonLedSetting;
        private Button buttonTiming;
        private Button buttonAbout;
        private Button buttonReset;
        private Label labelUpdateNotice;
        /// <summary>
        /// Filled in only when an update notice is shown; the notice label stays hidden until then,
        /// so it can be clicked only once this holds a page address.
        /// </summary>
        private string _updatePageUrl;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlicensed use keeps the default AB/CD sequence; a licence or the trial switch opens the
        /// sequence selector.
        /// </summary>
        public void UpdateLicenseGating()
        {
            // Both checks read the settings file afresh on every call, so calling this again after
            // the License Manager saves takes effect at once.
            comboBoxSequence.Enabled = LicenseService.IsLicensed() || LicenseService.IsTrialEnabled();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The panel is scaled on load; its scaled size is the area to scroll over.
            panelHost.AutoScrollMinSize = timerControlPanel.Size;
            UpdateLicenseGating();
        }

        private async void MainForm_Shown(object sender, EventArgs e)
        {
            timerControlPanel.Focus();
            UpdateDecision decision = await new UpdateCheckService().CheckAsync(UpdateCheckService.InstalledVersion());
            // IsDisposed is checked because the form may have been closed while the update check
            // was awaited, and the label would then belong to a disposed form.
            if (decision.Kind == UpdateNoticeKind.None || IsDisposed) return;

            _updatePageUrl = decision.PageUrl;
            labelUpdateNotice.Text = UpdateCheckService.NoticeText(decision);
            labelUpdateNotice.Visible = true;
        }

        private void labelUpdateNotice_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing a page address to Process.Start opens it through the shell. Any failure
                // is logged and swallowed, so a bad address does not bring down the operator
                // window.
                Process.Start(_updatePageUrl);
            }
            catch (Exception ex)
            {
                Logger.Error("MainForm: halaman muat turun tidak dapat dibuka", ex);
            }
        }

        private void comboBoxSequence_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because InitializeComponent fills the list with ShootingMode's own
            // values. SelectedIndex is set to 0 before this handler is attached, so the initial
            // selection does not call SelectMode.
            timerControlPanel.SelectMode((ShootingMode)comboBoxSequence.SelectedItem);
        }

        private void buttonPractice_Click(object sender, EventArgs e) => timerControlPanel.SelectPhase(SessionPhase.Practice);
        private void buttonScoring_Click(object sender, EventArgs e) => timerControlPanel.SelectPhase(SessionPhase.Scoring);

        private void buttonCountdown_Click(object sender, EventArgs e)
        {
            // The panel is put into the countdown phase before the dialog is built around it.
            // ShowDialog blocks until the operator closes the dialog, and the using block then
            // disposes it.
            timerControlPanel.SelectCountdownPhase();
            using (var form = new FormCountdown(timerControlPanel))
                form.ShowDialog(this);
        }

        private void buttonMedia_Click(object sender, EventArgs e)
        {
            using (var form = new FormMedia(timerControlPanel))
                form.ShowDialog(this);
        }

        private void buttonLedSetting_Click(object sender, EventArgs e)
        {
            using (var form = new FormLEDSetting(timerControlPanel))
                form.ShowDialog(this);
        }

        private void buttonTiming_Click(object sender, EventArgs e) => timerControlPanel.togglePanelTimermanual();
        private void buttonAbout_Click(object sender, EventArgs e) => timerControlPanel.togglePanelAbout();
        private void buttonReset_Click(object sender, EventArgs e) => timerControlPanel.ResetInitialValues();

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The LED display is its own form, created by the panel, so it is closed here when the
            // operator window closes.
            timerControlPanel.closeLEDpanel();
        }

        private static Button MakeStripButton(string name, string text, EventHandler click)
        {
            // Every strip button shares this look. AutoSize widens each one to fit its caption,
            // and the FlowLayoutPanel places them left to right in the order they are added.
            var button = new Button
            {
                Name = name,
                Text = text,
                AutoSize = true,
                Height = 36,
                BackColor = Color.FromArgb(0, 150, 255),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold),
                Margin = new Padding(4)
            };
            button.Click += click;
            return button;
        }

        #region Form Designer Initialization Code

        private void InitializeComponent()
        {
            timerControlPanel = new TimerControlPanel();
            panelHost = new Panel();
            panelStrip = new FlowLayoutPanel();
            comboBoxSequence = new ComboBox();
            buttonPractice = MakeStripButton("buttonPractice", "PRACTICE", buttonPractice_Click);
            buttonScoring = MakeStripButton("buttonScoring", "SCORING", buttonScoring_Click);
            buttonCountdown = MakeStripButton("buttonCountdown", "COUNTDOWN", buttonCountdown_Click);
            buttonMedia = MakeStripButton("buttonMedia", "MEDIA", buttonMedia_Click);
            buttonLedSetting = MakeStripButton("buttonLedSetting", "LED SETTING", buttonLedSetting_Click);
            buttonTiming = MakeStripButton("buttonTiming", "TIMING", buttonTiming_Click);
            buttonAbout = MakeStripButton("buttonAbout", "ABOUT", buttonAbout_Click);
            buttonReset = MakeStripButton("buttonReset", "RESET", buttonReset_Click);
            labelUpdateNotice = new Label();
            panelHost.SuspendLayout();
            panelStrip.SuspendLayout();
            SuspendLayout();
            // 
            // comboBoxSequence
            // 
            comboBoxSequence.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSequence.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            comboBoxSequence.Margin = new Padding(4, 8, 4, 4);
            comboBoxSequence.Name = "comboBoxSequence";
            comboBoxSequence.Width = 170;
            foreach (ShootingMode mode in Enum.GetValues(typeof(ShootingMode)))
                comboBoxSequence.Items.Add(mode);
            comboBoxSequence.SelectedIndex = 0;
            comboBoxSequence.SelectedIndexChanged += comboBoxSequence_SelectedIndexChanged;
            // 
            // labelUpdateNotice
            // 
            labelUpdateNotice.AutoSize = true;
            labelUpdateNotice.Cursor = Cursors.Hand;
            labelUpdateNotice.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold | FontStyle.Underline);
            labelUpdateNotice.ForeColor = Color.Gold;
            labelUpdateNotice.Margin = new Padding(12, 12, 4, 4);
            labelUpdateNotice.Name = "labelUpdateNotice";
            labelUpdateNotice.Visible = false;
            labelUpdateNotice.Click += labelUpdateNotice_Click;
            // 
            // panelStrip
            // 
            panelStrip.AutoSize = true;
            panelStrip.BackColor = Color.FromArgb(0, 0, 40);
            panelStrip.Dock = DockStyle.Top;
            panelStrip.Name = "panelStrip";
            panelStrip.Padding = new Padding(4);
            panelStrip.Controls.Add(comboBoxSequence);
            panelStrip.Controls.Add(buttonPractice);
            panelStrip.Controls.Add(buttonScoring);
            panelStrip.Controls.Add(buttonCountdown);
            panelStrip.Controls.Add(buttonMedia);
            panelStrip.Controls.Add(buttonLedSetting);
            panelStrip.Controls.Add(buttonTiming);
            panelStrip.Controls.Add(buttonAbout);
            panelStrip.Controls.Add(buttonReset);
            panelStrip.Controls.Add(labelUpdateNotice);
            // 
            // panelHost: scrolls when the screen is smaller than the control panel
            // 
            panelHost.AutoScroll = true;
            panelHost.Dock = DockStyle.Fill;
            panelHost.Name = "panelHost";
            panelHost.Controls.Add(timerControlPanel);
            // 
            // timerControlPanel
            // 
            timerControlPanel.Location = new Point(0, 0);
            timerControlPanel.Name = "timerControlPanel";
            // 
            // MainForm
            // 
            BackColor = Color.FromArgb(0, 0, 64);
            ClientSize = new Size(1220, 900);
            Controls.Add(panelHost);
            Controls.Add(panelStrip);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Archery Timer System";
            Load += MainForm_Load;
            Shown += MainForm_Shown;
            FormClosed += MainForm_FormClosed;
            panelStrip.ResumeLayout(false);
            panelStrip.PerformLayout();
            panelHost.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
