/*
 * Lets the user choose an image or video file, preview it locally, and send show, pause, resume
 * and hide commands to the TimerControlPanel that drives the LED overlay. Images are loaded with
 * Image.FromFile and handed to the MediaOverlayPanel; any other extension is previewed through
 * winmm MCI commands under the alias "preview", drawn inside that panel. The chosen path is stored
 * on the panel, and the panel-taking constructor restores it on the next opening. Browse, Play,
 * Stop, Show and Hide raise MediaStateChanged with the current path and a playing flag, while
 * Pause does not. Closing the form stops the MCI preview and disposes the loaded image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ArcheryTimerSystem.Controls;

namespace ArcheryTimerSystem.FormControl
{
    public class FormMedia : Form
    {
        private readonly TimerControlPanel _userControl;
        /// <summary>
        /// Null until a file is browsed or restored; Play and Show on LED refuse to act while it is
        /// empty.
        /// </summary>
        private string _currentFilePath;
        /// <summary>
        /// Set only by Pause while media is visible, so the next Play resumes instead of showing
        /// again; Browse, Stop, Show and Hide clear it.
        /// </summary>
        private bool _isPaused;

        // Preview state (for images and local video preview)
        private bool _isPreviewPlaying;
        /// <summary>
        /// Kept so it can be disposed when a new file is chosen, on close, and in Dispose.
        /// </summary>
        private Image _previewImage;

        private System.ComponentModel.IContainer components;
        private Label lblFile;
        private TextBox txtFilePath;
        private Button btnBrowse;
        private MediaOverlayPanel previewPanel;
        private CheckBox chkLoop;
        private Button btnPlay;
        private Button btnPause;
        private Button btnStop;
        private Button btnShowOnLED;
        private Button btnHideFromLED;
        private Label lblStatus;

        /// <summary>
        /// Lower-case entries, compared against a lower-cased extension; any extension not listed
        /// is treated as video.
        /// </summary>
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        /// <summary>
        /// Arguments are the current file path and whether media is now being shown or played.
        /// </summary>
        public event Action<string, bool> MediaStateChanged;

        /// <summary>
        /// A return of 0 means the MCI command succeeded, and any other value is an MCI error code.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(
            string command,
            StringBuilder returnData,
            int returnLength,
            IntPtr hwndCallback);

        /// <summary>
        /// Used alone this leaves _userControl null, so every ?. call to the panel does nothing.
        /// </summary>
        public FormMedia()
        {
            InitializeComponent();
        }

        public FormMedia(TimerControlPanel userControl) : this()
        {
            _userControl = userControl;
            // Chaining to this() first guarantees that the text box, status label and preview
            // panel exist before they are filled.
            RestoreLastFile();
        }

        private void FireMediaState(bool isPlaying) =>
            MediaStateChanged?.Invoke(_currentFilePath, isPlaying);

        private void RestoreLastFile()
        {
            string savedPath = _userControl?.LastMediaFilePath;
            // Returns with nothing restored if there is no panel, no saved path, or the file no
            // longer exists.
            if (string.IsNullOrEmpty(savedPath) || !File.Exists(savedPath))
                return;

            _currentFilePath = savedPath;
            txtFilePath.Text = Path.GetFileName(savedPath);
            lblStatus.Text = "Last: " + Path.GetFileName(savedPath);

            string ext = Path.GetExtension(savedPath).ToLowerInvariant();
            if (Array.IndexOf(ImageExtensions, ext) >= 0)
            {
                try { _previewImage = Image.FromFile(savedPath); } catch { _previewImage = null; }
                previewPanel.DisplayImage(_previewImage);
            }
            else
            {
                // Unlike Browse, restoring a video does not start the MCI preview automatically.
                lblStatus.Text += " (video — click Play to preview)";
            }

            // Syncs the LED button colours with media the panel is already showing from an earlier
            // session of this dialog.
            if (_userControl?.IsMediaVisible ?? false)
                SetLEDButtonState(true);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Select Image or Video";
                dlg.Filter = "All Media|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.wmv|Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Video (WMV)|*.wmv|All Files|*.*";
                // Cancel keeps the previous selection and preview unchanged.
                if (dlg.ShowDialog() != DialogResult.OK) return;

                // Closes any open MCI preview before the selection changes.
                StopPreview();

                _currentFilePath = dlg.FileName;
                if (_userControl != null)
                    _userControl.LastMediaFilePath = _currentFilePath;

                // Show the file name in the text box
                txtFilePath.Text = Path.GetFileName(_currentFilePath);
                _isPaused = false;

                // The previous image is disposed before a new file is chosen because Image.FromFile
                // keeps the file handle open until disposal.
                _previewImage?.Dispose();
                _previewImage = null;

                string ext = Path.GetExtension(_currentFilePath).ToLowerInvariant();
                if (Array.IndexOf(ImageExtensions, ext) >= 0)
                {
                    try { _previewImage = Image.FromFile(_currentFilePath); } catch { _previewImage = null; }
                    previewPanel.DisplayImage(_previewImage);
                }
                else
                {
                    // Files picked through "All Files" with an unknown extension also land here
                    // and go to MCI.
                    StartPreview(_currentFilePath);
                }

                lblStatus.Text = "Selected: " + Path.GetFileName(_currentFilePath);
                // A new selection is reported as not playing until Play or Show on LED is pressed.
                FireMediaState(false);
            }
        }

        // ─── PREVIEW (local video via MCI) ────────────────────────

        /// <summary>
        /// Play a video inside the preview panel as an MCI child window.
        /// Falls back to opening without a child style and attaching the window handle.
        /// </summary>
        private void StartPreview(string filePath)
        {
            // The alias "preview" is reused, so any earlier preview under that alias is stopped
            // and closed before opening again.
            StopPreview();
            previewPanel.SetVideoMode();

            StringBuilder buf = new StringBuilder(255);

            // Open as a child window of the preview panel
            string openCmd = string.Format(
                "open \"{0}\" type mpegvideo alias preview style child parent {1}",
                filePath, previewPanel.Handle.ToInt32());

            int err = mciSendString(openCmd, buf, 255, IntPtr.Zero);

            // Fallback: open without style child
            if (err != 0)
            {
                openCmd = string.Format("open \"{0}\" type mpegvideo alias preview", filePath);
                err = mciSendString(openCmd, buf, 255, IntPtr.Zero);

                if (err == 0)
                {
                    // Explicitly set the parent window
                    mciSendString(
                        string.Format("window preview handle {0}", previewPanel.Handle.ToInt32()),
                        buf, 255, IntPtr.Zero);
                }
            }

            // If both open attempts fail, nothing plays, _isPreviewPlaying stays false and no
            // status message is shown.
            if (err == 0)
            {
                // Set playback destination to fill the panel
                mciSendString(
                    string.Format("put preview destination at 0 0 {0} {1}",
                        previewPanel.Width, previewPanel.Height),
                    buf, 255, IntPtr.Zero);

                // The Loop checkbox decides whether the preview repeats.
                mciSendString(chkLoop.Checked ? "play preview repeat" : "play preview", buf, 255, IntPtr.Zero);
                // Tells StopPreview that the alias is open and must be stopped and closed.
                _isPreviewPlaying = true;
            }
        }

        private void StopPreview()
        {
            if (_isPreviewPlaying)
            {
                mciSendString("stop preview", null, 0, IntPtr.Zero);
                mciSendString("close preview", null, 0, IntPtr.Zero);
                _isPreviewPlaying = false;
            }
            // Runs whether or not a video was open, so a displayed image is cleared as well.
            previewPanel.ClearMedia();
        }

        private void CleanupAll()
        {
            StopPreview();
            // Image.FromFile keeps the file handle open, so disposing here releases it.
            _previewImage?.Dispose();
            _previewImage = null;
        }

        // ─── BUTTON HANDLERS ──────────────────────────────────────

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_currentFilePath))
            {
                lblStatus.Text = "Please select a media file first.";
                return;
            }

            // The Resume branch applies only after a Pause that found media visible; otherwise
            // Play sends the file afresh.
            if (_isPaused)
            {
                _userControl?.ResumeMedia();
                _isPaused = false;
                lblStatus.Text = "Resumed.";
            }
            else
            {
                // Send media to main-form overlay (for both images and videos)
                _userControl?.ShowMedia(_currentFilePath);
                lblStatus.Text = "Playing: " + Path.GetFileName(_currentFilePath);
            }

            FireMediaState(true);
            SetLEDButtonState(true);
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // Sent even when nothing is shown; no MediaStateChanged is raised for a pause.
            _userControl?.PauseMedia();
            // Only media showing on the LED counts as paused; with nothing shown, Play shows it.
            _isPaused = _userControl?.IsMediaVisible ?? false;
            lblStatus.Text = "Paused.";
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stop and Hide from LED have the same effect on the panel, the pause flag, the event
            // and the button colours.
            _userControl?.HideMedia();
            _isPaused = false;
            lblStatus.Text = "Stopped.";
            FireMediaState(false);
            SetLEDButtonState(false);
        }

        private void btnShowOnLED_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_currentFilePath))
            {
                lblStatus.Text = "Please select a media file first.";
                return;
            }
            _userControl?.ShowMedia(_currentFilePath);
            _isPaused = false;
            lblStatus.Text = "Showing on LED: " + Path.GetFileName(_currentFilePath);
            FireMediaState(true);
            SetLEDButtonState(true);
        }

        private void btnHideFromLED_Click(object sender, EventArgs e)
        {
            _userControl?.HideMedia();
            _isPaused = false;
            lblStatus.Text = "Hidden from LED.";
            FireMediaState(false);
            SetLEDButtonState(false);
        }

        /// <summary>
        /// Green marks whichever of the two LED buttons matches the current state, and the other
        /// returns to the default blue.
        /// </summary>
        private static readonly Color COLOR_ACTIVE  = Color.FromArgb(0, 180, 100);
        private static readonly Color COLOR_DEFAULT = Color.FromArgb(0, 120, 255);

        private void SetLEDButtonState(bool isShowing)
        {
            btnShowOnLED.BackColor  = isShowing ? COLOR_ACTIVE : COLOR_DEFAULT;
            btnHideFromLED.BackColor = isShowing ? COLOR_DEFAULT : COLOR_ACTIVE;
        }

        // ─── CLEANUP ──────────────────────────────────────────────

        private void FormMedia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on close so the MCI device is released; Dispose later finds _previewImage
            // already null.
            CleanupAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // Covers the case where the form is disposed without FormClosed having run.
                _previewImage?.Dispose();
            }
            base.Dispose(disposing);
        }

        // ─── LAYOUT ───────────────────────────────────────────────

        private void InitializeComponent()
        {
            lblFile = new Label();
            txtFilePath = new TextBox();
            btnBrowse = new Button();
            previewPanel = new MediaOverlayPanel();
            chkLoop = new CheckBox();
            btnPlay = new Button();
            btnPause = new Button();
            btnStop = new Button();
            btnShowOnLED = new Button();
            btnHideFromLED = new Button();
            lblStatus = new Label();
            SuspendLayout();

            // lblFile
            lblFile.AutoSize = false;
            lblFile.ForeColor = Color.White;
            lblFile.Location = new Point(14, 16);
            lblFile.Name = "lblFile";
            lblFile.Size = new Size(40, 28);
            lblFile.TabIndex = 0;
            lblFile.Text = "File:";
            lblFile.TextAlign = ContentAlignment.MiddleLeft;

            // txtFilePath
            txtFilePath.BackColor = Color.FromArgb(30, 30, 60);
            txtFilePath.BorderStyle = BorderStyle.FixedSingle;
            txtFilePath.Font = new Font("Segoe UI", 9.5f);
            txtFilePath.ForeColor = Color.White;
            txtFilePath.Location = new Point(58, 16);
            txtFilePath.Name = "txtFilePath";
            txtFilePath.ReadOnly = true;
            txtFilePath.Size = new Size(380, 28);
            txtFilePath.TabIndex = 1;
            txtFilePath.Text = "(no file selected)";

            // btnBrowse
            btnBrowse.BackColor = Color.FromArgb(0, 120, 255);
            btnBrowse.FlatStyle = FlatStyle.Flat;
            btnBrowse.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            btnBrowse.ForeColor = Color.White;
            btnBrowse.Location = new Point(444, 14);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(102, 32);
            btnBrowse.TabIndex = 2;
            btnBrowse.Text = "Browse...";
            btnBrowse.UseVisualStyleBackColor = false;
            btnBrowse.Click += btnBrowse_Click;

            // previewPanel
            previewPanel.BackColor = Color.Black;
            previewPanel.Location = new Point(14, 54);
            previewPanel.Name = "previewPanel";
            previewPanel.Size = new Size(532, 202);
            previewPanel.TabIndex = 3;

            // chkLoop
            chkLoop.Checked = true;
            chkLoop.CheckState = CheckState.Checked;
            chkLoop.Font = new Font("Segoe UI", 9.5f);
            chkLoop.ForeColor = Color.White;
            chkLoop.Location = new Point(14, 268);
            chkLoop.Name = "chkLoop";
            chkLoop.Size = new Size(90, 28);
            chkLoop.TabIndex = 4;
            chkLoop.Text = "Loop";

            // btnPlay
            btnPlay.BackColor = Color.FromArgb(0, 150, 80);
            btnPlay.FlatStyle = FlatStyle.Flat;
            btnPlay.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            btnPlay.ForeColor = Color.White;
            btnPlay.Location = new Point(296, 264);
            btnPlay.Name = "btnPlay";
            btnPlay.Size = new Size(80, 36);
            btnPlay.TabIndex = 5;
            btnPlay.Text = "Play";
            btnPlay.UseVisualStyleBackColor = false;
            btnPlay.Click += btnPlay_Click;

            // btnPause
            btnPause.BackColor = Color.FromArgb(180, 120, 0);
            btnPause.FlatStyle = FlatStyle.Flat;
            btnPause.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            btnPause.ForeColor = Color.White;
            btnPause.Location = new Point(380, 264);
            btnPause.Name = "btnPause";
            btnPause.Size = new Size(80, 36);
            btnPause.TabIndex = 6;
            btnPause.Text = "Pause";
            btnPause.UseVisualStyleBackColor = false;
            btnPause.Click += btnPause_Click;

            // btnStop
            btnStop.BackColor = Color.FromArgb(180, 30, 30);
            btnStop.FlatStyle = FlatStyle.Flat;
            btnStop.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            btnStop.ForeColor = Color.White;
            btnStop.Location = new Point(464, 264);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(80, 36);
            btnStop.TabIndex = 7;
            btnStop.Text = "Stop";
            btnStop.UseVisualStyleBackColor = false;
            btnStop.Click += btnStop_Click;

            // btnShowOnLED
            btnShowOnLED.BackColor = Color.FromArgb(0, 120, 255);
            btnShowOnLED.FlatStyle = FlatStyle.Flat;
            btnShowOnLED.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            btnShowOnLED.ForeColor = Color.White;
            btnShowOnLED.Location = new Point(14, 308);
            btnShowOnLED.Name = "btnShowOnLED";
            btnShowOnLED.Size = new Size(263, 46);
            btnShowOnLED.TabIndex = 8;
            btnShowOnLED.Text = "Show on LED";
            btnShowOnLED.UseVisualStyleBackColor = false;
            btnShowOnLED.Click += btnShowOnLED_Click;

            // btnHideFromLED
            btnHideFromLED.BackColor = Color.FromArgb(0, 120, 255);
            btnHideFromLED.FlatStyle = FlatStyle.Flat;
            btnHideFromLED.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            btnHideFromLED.ForeColor = Color.White;
            btnHideFromLED.Location = new Point(283, 308);
            btnHideFromLED.Name = "btnHideFromLED";
            btnHideFromLED.Size = new Size(263, 46);
            btnHideFromLED.TabIndex = 9;
            btnHideFromLED.Text = "Hide from LED";
            btnHideFromLED.UseVisualStyleBackColor = false;
            btnHideFromLED.Click += btnHideFromLED_Click;

            // lblStatus
            lblStatus.AutoSize = false;
            lblStatus.Font = new Font("Segoe UI", 9f);
            lblStatus.ForeColor = Color.LightGray;
            lblStatus.Location = new Point(14, 364);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(532, 24);
            lblStatus.TabIndex = 10;
            lblStatus.Text = "Ready.";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;

            // FormMedia
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(0, 0, 64);
            ClientSize = new Size(560, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormMedia";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Media Player";
            FormClosed += FormMedia_FormClosed;
            Controls.Add(lblFile);
            Controls.Add(txtFilePath);
            Controls.Add(btnBrowse);
            Controls.Add(previewPanel);
            Controls.Add(chkLoop);
            Controls.Add(btnPlay);
            Controls.Add(btnPause);
            Controls.Add(btnStop);
            Controls.Add(btnShowOnLED);
            Controls.Add(btnHideFromLED);
            Controls.Add(lblStatus);
            ResumeLayout(false);
        }
    }
}
