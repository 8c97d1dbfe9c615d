/*
 * Builds a small grid dialog whose preset buttons only fill the masked mm:ss box, while the ▶
 * button parses that box with TryParseMmSs and passes the seconds to the panel's StartCountdown.
 * The +1 MIN and ■ buttons call the panel directly. A one-second timer polls the panel's remaining
 * seconds and running flag to redraw the big label, and OnFormClosed stops and disposes that
 * timer. The last accepted entry is kept in a static field, so a later instance of the dialog
 * opens with it prefilled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArcheryTimerSystem.Timing;

namespace ArcheryTimerSystem.FormControl
{
    /// <summary>
    /// Countdown dialog: start a countdown of up to 99:59 via the quick buttons
    /// or a masked text entry (mm:ss). The remaining time display refreshes once
    /// per second while the dialog is open.
    /// </summary>
    public class FormCountdown : Form
    {
        /// <summary>
        /// Holds the countdown itself; this dialog only reads its remaining time and running flag
        /// and sends it start, add and stop commands.
        /// </summary>
        private readonly TimerControlPanel _userControl;

        private readonly Label _lblRemaining = new Label();
        private readonly MaskedTextBox _txtTime = new MaskedTextBox();
        private readonly Timer _uiTimer = new Timer { Interval = 1000 };

        /// <summary>
        /// Static, so it outlives each dialog instance; it is written only after a successful
        /// parse, so a rejected entry is never remembered.
        /// </summary>
        private static string _lastInput = "10:00";

        public FormCountdown(TimerControlPanel userControl)
        {
            _userControl = userControl;

            BuildUi();

            _uiTimer.Tick += (s, e) => RefreshRemaining();
            _uiTimer.Start();
            // Called once here so the label shows the current value at once instead of staying
            // blank until the first tick a second later.
            RefreshRemaining();
        }

        private void BuildUi()
        {
            Text = "Countdown";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 250);

            TableLayoutPanel layout = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 5,
                RowCount = 4,
                Padding = new Padding(10)
            };
            // Five equal 20% columns let the preset row hold one button per column while other
            // rows span 2, 3 or 5 columns.
            for (int i = 0; i < 5; i++)
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));

            // Row 0: remaining display
            _lblRemaining.Dock = DockStyle.Fill;
            _lblRemaining.TextAlign = ContentAlignment.MiddleCenter;
            _lblRemaining.Font = new Font("Segoe UI", 36f, FontStyle.Bold);
            layout.Controls.Add(_lblRemaining, 0, 0);
            layout.SetColumnSpan(_lblRemaining, 5);

            // Row 1: quick duration buttons
            int[] presets = { 5, 10, 15, 20, 30 };
            for (int i = 0; i < presets.Length; i++)
            {
                // Copying into a per-iteration local gives each click handler its own value;
                // capturing the shared loop variable i would read 5 at click time and index past
                // the array.
                int minutes = presets[i];
                Button btn = MakeButton(minutes + " min");
                btn.Click += (s, e) =>
                {
                    // The 00 format pads to two digits to fit the mask, so 5 becomes "05:00"; this
                    // only fills the box and clears the error tint, and nothing starts until ▶.
                    _txtTime.Text = $"{minutes:00}:00";
                    _txtTime.BackColor = ColorNormal;
                };
                layout.Controls.Add(btn, i, 1);
            }

            // Row 2: mm:ss input
            Label lbl = new Label
            {
                Text = "Masa (mm:ss):",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleRight
            };
            layout.Controls.Add(lbl, 0, 2);
            layout.SetColumnSpan(lbl, 2);

            _txtTime.Mask = "00:00";
            // IncludeLiterals keeps the colon in Text, which TryParseMmSs needs to split into two
            // parts.
            _txtTime.TextMaskFormat = MaskFormat.IncludeLiterals;
            _txtTime.Text = _lastInput;
            _txtTime.Font = new Font("Segoe UI", 14f);
            _txtTime.TextAlign = HorizontalAlignment.Center;
            _txtTime.Dock = DockStyle.Fill;
            layout.Controls.Add(_txtTime, 2, 2);
            layout.SetColumnSpan(_txtTime, 3);

            // Row 3: start / add / stop
            Button btnStart = MakeButton("▶");
            btnStart.Click += (s, e) => StartFromInput();
            Button btnAdd = MakeButton("+1 MIN");
            btnAdd.Click += (s, e) =>
            {
                _userControl.AddCountdown(60);
                // Refreshes immediately so the added minute shows without waiting for the next
                // tick.
                RefreshRemaining();
            };
            Button btnStop = MakeButton("■");
            btnStop.Click += (s, e) =>
            {
                _userControl.StopCountdown();
                RefreshRemaining();
            };
            layout.Controls.Add(btnStart, 0, 3);
            layout.SetColumnSpan(btnStart, 2);
            layout.Controls.Add(btnAdd, 2, 3);
            layout.SetColumnSpan(btnAdd, 2);
            layout.Controls.Add(btnStop, 4, 3);

            Controls.Add(layout);
            // Makes Enter in the time box act like pressing ▶.
            AcceptButton = btnStart;
        }

        private static Button MakeButton(string text)
        {
            return new Button
            {
                Text = text,
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 10f, FontStyle.Bold),
                Margin = new Padding(3)
            };
        }

        private void StartFromInput()
        {
            // On invalid input the box is tinted and the method returns before touching any
            // countdown that is already running.
            if (!TryParseMmSs(_txtTime.Text, out int seconds))
            {
                _txtTime.BackColor = ColorInvalid;
                return;
            }
            _txtTime.BackColor = ColorNormal;
            _lastInput = _txtTime.Text;
            _userControl.StartCountdown(seconds);
            RefreshRemaining();
        }

        /// <summary>
        /// Parses a mm:ss string. Valid range: 00:01 .. 99:59. Returns false for
        /// missing/invalid input or a zero duration.
        /// </summary>
        internal static bool TryParseMmSs(string text, out int seconds)
        {
            seconds = 0;
            if (string.IsNullOrWhiteSpace(text)) return false;
            string[] parts = text.Split(':');
            // Exactly one colon is required; "1:2:3" gives three parts and is rejected.
            if (parts.Length != 2) return false;
            if (!int.TryParse(parts[0], out int mm)) return false;
            if (!int.TryParse(parts[1], out int ss)) return false;
            // Each part is checked on its own, so "05:60" fails even though 5 minutes 60 seconds
            // would be a valid total.
            if (mm < 0 || mm > 99 || ss < 0 || ss > 59) return false;
            // For example "07:30" gives 7 * 60 + 30 = 450 seconds, and the largest accepted value
            // "99:59" gives 5999.
            seconds = mm * 60 + ss;
            // "00:00" passes the range checks but gives 0, so it is rejected here.
            return seconds > 0;
        }

        private void RefreshRemaining()
        {
            _lblRemaining.Text = CountdownTimer.Format(_userControl.CountdownRemainingSeconds);
            // Green while the panel reports a running countdown, grey otherwise, including when
            // stopped at zero.
            _lblRemaining.ForeColor = _userControl.IsCountdownRunning ? Color.DarkGreen : Color.DimGray;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopping before disposing means no further tick tries to update the label of a
            // closed form.
            _uiTimer.Stop();
            _uiTimer.Dispose();
            base.OnFormClosed(e);
        }

        private static readonly Color ColorInvalid = Color.MistyRose;
        private static readonly Color ColorNormal = SystemColors.Window;
    }
}
