/*
 * Provides a dialog that edits a TimerControlPanel's LED display settings live. The constructor
 * builds the controls, then copies the panel's current settings into the spinners, clamping each
 * one into that spinner's range. After that, every spinner change sends its integer value straight
 * back to the panel under a fixed string key. The three toggle buttons flip modes on the panel and
 * then redraw all three buttons from the panel's reported state. The form keeps no settings of its
 * own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem.FormControl
{
    public class FormLEDSetting : Form
    {
        /// <summary>
        /// The panel is both the source and the destination of every value this form shows, so the
        /// form reads its state fresh each time it redraws.
        /// </summary>
        private readonly TimerControlPanel _userControl;

        /// <summary>
        /// InitializeComponent must run first because LoadCurrentValues reads each spinner's
        /// Minimum and Maximum and assigns its Value.
        /// </summary>
        public FormLEDSetting(TimerControlPanel userControl)
        {
            _userControl = userControl;
            InitializeComponent();
            LoadCurrentValues();
        }

        private void LoadCurrentValues()
        {
            LED1Settings s = _userControl.GetCurrentSliderSettings();

            // NumericUpDown.Value throws if it is assigned outside Minimum to Maximum, so every
            // setting is clamped first; for example, a stored size of 200 becomes 140 here. The
            // ValueChanged handlers are already attached, so any assignment that changes the value
            // also calls ApplySliderValue with the clamped value.
            numTiming.Value = Clamp(s.MasaFontSize, (int)numTiming.Minimum, (int)numTiming.Maximum);
            numPrimaryFont.Value = Clamp(s.PrimaryTextFontSize, (int)numPrimaryFont.Minimum, (int)numPrimaryFont.Maximum);
            numSecondaryFont.Value = Clamp(s.SecondaryTextFontSize, (int)numSecondaryFont.Minimum, (int)numSecondaryFont.Maximum);
            numSequenceFont.Value = Clamp(s.ABCDEFFontScale, (int)numSequenceFont.Minimum, (int)numSequenceFont.Maximum);

            numPrimaryX.Value = Clamp(s.PrimaryTextX, (int)numPrimaryX.Minimum, (int)numPrimaryX.Maximum);
            numPrimaryY.Value = Clamp(s.PrimaryTextY, (int)numPrimaryY.Minimum, (int)numPrimaryY.Maximum);

            numSecondaryX.Value = Clamp(s.SecondaryTextX, (int)numSecondaryX.Minimum, (int)numSecondaryX.Maximum);
            // This Y spinner shows HeaderBottomPos and only accepts -30 to 30, a much narrower
            // range than the other position spinners.
            numSecondaryY.Value = Clamp(s.HeaderBottomPos, (int)numSecondaryY.Minimum, (int)numSecondaryY.Maximum);

            numSequenceX.Value = Clamp(s.SequencePosX, (int)numSequenceX.Minimum, (int)numSequenceX.Maximum);
            // numSequenceY keeps the default Minimum of 0, so a negative PanelBawahOffset is shown
            // and sent back as 0.
            numSequenceY.Value = Clamp(s.PanelBawahOffset, (int)numSequenceY.Minimum, (int)numSequenceY.Maximum);

            numPanelScale.Value = Clamp(s.Panel1Size, (int)numPanelScale.Minimum, (int)numPanelScale.Maximum);

            numPanelW.Value = Clamp(s.PanelBaseWidth, (int)numPanelW.Minimum, (int)numPanelW.Maximum);
            numPanelH.Value = Clamp(s.PanelBaseHeight, (int)numPanelH.Minimum, (int)numPanelH.Maximum);

            UpdateModeButtons();
        }

        /// <summary>
        /// All three flags are read back from the panel instead of being tracked here, so the
        /// buttons match the panel after every toggle.
        /// </summary>
        private void UpdateModeButtons()
        {
            var led2     = _userControl.GetLED2Enabled();
            var simple   = _userControl.GetSimpleModeEnabled();
            var rotate   = _userControl.GetRotateModeEnabled();

            SetToggleButton(btnLED2,         led2,    "LED2");
            SetToggleButton(btnSimpleMode,   simple,  "Simple Mode");
            SetToggleButton(btnRotateMode,   rotate,  "Rotate Mode");

            // Rotate Mode should be disabled if Simple Mode is off
            btnRotateMode.Enabled = simple;
        }

        /// <summary>
        /// UseVisualStyleBackColor must be false for BackColor to show; setting it back to true
        /// when off restores the normal button look. For example, isOn true with "LED2" gives
        /// "LED2: ON" in white on green.
        /// </summary>
        private static void SetToggleButton(Button btn, bool isOn, string label)
        {
            btn.Text = label + ": " + (isOn ? "ON" : "OFF");
            btn.BackColor = isOn ? COLOR_ON : COLOR_OFF;
            btn.ForeColor = isOn ? Color.White : SystemColors.ControlText;
            btn.UseVisualStyleBackColor = !isOn;
        }

        private void btnLED2_Click(object sender, EventArgs e)
        {
            // LED2 is flipped by reading the flag and writing its negation, while the other two
            // modes use the panel's own toggle methods.
            _userControl.SetLED2Enabled(!_userControl.GetLED2Enabled());
            UpdateModeButtons();
        }

        private void btnSimpleMode_Click(object sender, EventArgs e)
        {
            // Redrawing afterwards also updates whether the rotate button is enabled, since that
            // depends on the new simple-mode state.
            _userControl.ToggleSimpleMode();
            UpdateModeButtons();
        }

        private void btnRotateMode_Click(object sender, EventArgs e)
        {
            _userControl.ToggleRotateMode();
            UpdateModeButtons();
        }

        /// <summary>
        /// Each key string must match what ApplySliderValue expects. The cast to int truncates, and
        /// these spinners use the default of no decimal places.
        /// </summary>
        private void numTiming_ValueChanged(object sender, EventArgs e)         => _userControl.ApplySliderValue("Timing",       (int)numTiming.Value);
        private void numPrimaryFont_ValueChanged(object sender, EventArgs e)    => _userControl.ApplySliderValue("PrimaryFont",  (int)numPrimaryFont.Value);
        private void numSecondaryFont_ValueChanged(object sender, EventArgs e)  => _userControl.ApplySliderValue("SecondaryFont",(int)numSecondaryFont.Value);
        private void numSequenceFont_ValueChanged(object sender, EventArgs e)   => _userControl.ApplySliderValue("SequenceFont", (int)numSequenceFont.Value);
        private void numPrimaryX_ValueChanged(object sender, EventArgs e)       => _userControl.ApplySliderValue("PrimaryX",     (int)numPrimaryX.Value);
        private void numPrimaryY_ValueChanged(object sender, EventArgs e)       => _userControl.ApplySliderValue("PrimaryY",     (int)numPrimaryY.Value);
        private void numSecondaryX_ValueChanged(object sender, EventArgs e)     => _userControl.ApplySliderValue("SecondaryX",   (int)numSecondaryX.Value);
        private void numSecondaryY_ValueChanged(object sender, EventArgs e)     => _userControl.ApplySliderValue("SecondaryY",   (int)numSecondaryY.Value);
        private void numSequenceX_ValueChanged(object sender, EventArgs e)      => _userControl.ApplySliderValue("SequenceX",    (int)numSequenceX.Value);
        private void numSequenceY_ValueChanged(object sender, EventArgs e)      => _userControl.ApplySliderValue("SequenceY",    (int)numSequenceY.Value);
        private void numPanelScale_ValueChanged(object sender, EventArgs e)     => _userControl.ApplySliderValue("PanelScale",   (int)numPanelScale.Value);
        private void numPanelW_ValueChanged(object sender, EventArgs e)         => _userControl.ApplySliderValue("PanelW",       (int)numPanelW.Value);
        private void numPanelH_ValueChanged(object sender, EventArgs e)         => _userControl.ApplySliderValue("PanelH",       (int)numPanelH.Value);

        /// <summary>
        /// Math.Min is applied first, then Math.Max, so Clamp(-40, -30, 30) gives -30 and Clamp(45,
        /// -30, 30) gives 30.
        /// </summary>
        private static int Clamp(int value, int min, int max) => Math.Max(min, Math.Min(max, value));

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Builds a two-column table with 15 fixed-height rows. The panel W/H pair goes in row 13
        /// and the scale spinner in row 14, even though they are added in the opposite order. Each
        /// default Value is set before its ValueChanged handler is attached, so these defaults are
        /// not sent to the panel. A decimal written with int.MinValue in its last element is
        /// negative; for example, { 500, 0, 0, int.MinValue } is -500.
        /// </summary>
        private void InitializeComponent()
        {
            tableMain = new TableLayoutPanel();
            labelModeHeader = new Label();
            btnLED2 = new Button();
            btnSimpleMode = new Button();
            btnRotateMode = new Button();
            labelFontHeader = new Label();
            labelTimingTitle = new Label();
            numTiming = new NumericUpDown();
            labelPrimaryFontTitle = new Label();
            numPrimaryFont = new NumericUpDown();
            labelSecondaryFontTitle = new Label();
            numSecondaryFont = new NumericUpDown();
            labelSequenceFontTitle = new Label();
            numSequenceFont = new NumericUpDown();
            labelLocationHeader = new Label();
            labelPrimaryPosTitle = new Label();
            panelPrimaryPos = new FlowLayoutPanel();
            numPrimaryX = new NumericUpDown();
            numPrimaryY = new NumericUpDown();
            labelSecondaryPosTitle = new Label();
            panelSecondaryPos = new FlowLayoutPanel();
            numSecondaryX = new NumericUpDown();
            numSecondaryY = new NumericUpDown();
            labelSequencePosTitle = new Label();
            panelSequencePos = new FlowLayoutPanel();
            numSequenceX = new NumericUpDown();
            numSequenceY = new NumericUpDown();
            labelPanelScaleTitle = new Label();
            numPanelScale = new NumericUpDown();
            labelPanelWidthTitle = new Label();
            panelPanelSize = new FlowLayoutPanel();
            numPanelW = new NumericUpDown();
            numPanelH = new NumericUpDown();
            tableMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numTiming).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPrimaryFont).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSecondaryFont).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSequenceFont).BeginInit();
            panelPrimaryPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPrimaryX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPrimaryY).BeginInit();
            panelSecondaryPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSecondaryX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSecondaryY).BeginInit();
            panelSequencePos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSequenceX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSequenceY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPanelScale).BeginInit();
            panelPanelSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPanelW).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPanelH).BeginInit();
            SuspendLayout();
            // 
            // tableMain
            // 
            tableMain.ColumnCount = 2;
            tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            tableMain.Controls.Add(labelModeHeader, 0, 0);
            tableMain.Controls.Add(btnLED2, 0, 1);
            tableMain.Controls.Add(btnSimpleMode, 0, 2);
            tableMain.Controls.Add(btnRotateMode, 0, 3);
            tableMain.Controls.Add(labelFontHeader, 0, 4);
            tableMain.Controls.Add(labelTimingTitle, 0, 5);
            tableMain.Controls.Add(numTiming, 1, 5);
            tableMain.Controls.Add(labelPrimaryFontTitle, 0, 6);
            tableMain.Controls.Add(numPrimaryFont, 1, 6);
            tableMain.Controls.Add(labelSecondaryFontTitle, 0, 7);
            tableMain.Controls.Add(numSecondaryFont, 1, 7);
            tableMain.Controls.Add(labelSequenceFontTitle, 0, 8);
            tableMain.Controls.Add(numSequenceFont, 1, 8);
            tableMain.Controls.Add(labelLocationHeader, 0, 9);
            tableMain.Controls.Add(labelPrimaryPosTitle, 0, 10);
            tableMain.Controls.Add(panelPrimaryPos, 1, 10);
            tableMain.Controls.Add(labelSecondaryPosTitle, 0, 11);
            tableMain.Controls.Add(panelSecondaryPos, 1, 11);
            tableMain.Controls.Add(labelSequencePosTitle, 0, 12);
            tableMain.Controls.Add(panelSequencePos, 1, 12);
            tableMain.Controls.Add(labelPanelScaleTitle, 0, 14);
            tableMain.Controls.Add(numPanelScale, 1, 14);
            tableMain.Controls.Add(labelPanelWidthTitle, 0, 13);
            tableMain.Controls.Add(panelPanelSize, 1, 13);
            tableMain.Dock = DockStyle.Fill;
            tableMain.Location = new Point(0, 0);
            tableMain.Name = "tableMain";
            tableMain.Padding = new Padding(12, 8, 12, 8);
            tableMain.RowCount = 15;
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableMain.Size = new Size(420, 546);
            tableMain.TabIndex = 0;
            // 
            // labelModeHeader
            // 
            tableMain.SetColumnSpan(labelModeHeader, 2);
            labelModeHeader.Dock = DockStyle.Fill;
            labelModeHeader.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            labelModeHeader.Location = new Point(15, 8);
            labelModeHeader.Name = "labelModeHeader";
            labelModeHeader.Size = new Size(390, 28);
            labelModeHeader.TabIndex = 0;
            labelModeHeader.Text = "Mode Paparan";
            labelModeHeader.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btnLED2
            // 
            tableMain.SetColumnSpan(btnLED2, 2);
            btnLED2.Dock = DockStyle.Fill;
            btnLED2.Location = new Point(12, 38);
            btnLED2.Margin = new Padding(0, 2, 0, 2);
            btnLED2.Name = "btnLED2";
            btnLED2.Size = new Size(396, 30);
            btnLED2.TabIndex = 1;
            btnLED2.Text = "LED2: OFF";
            btnLED2.UseVisualStyleBackColor = true;
            btnLED2.Click += btnLED2_Click;
            // 
            // btnSimpleMode
            // 
            tableMain.SetColumnSpan(btnSimpleMode, 2);
            btnSimpleMode.Dock = DockStyle.Fill;
            btnSimpleMode.Location = new Point(12, 72);
            btnSimpleMode.Margin = new Padding(0, 2, 0, 2);
            btnSimpleMode.Name = "btnSimpleMode";
            btnSimpleMode.Size = new Size(396, 30);
            btnSimpleMode.TabIndex = 2;
            btnSimpleMode.Text = "Simple Mode: OFF";
            btnSimpleMode.UseVisualStyleBackColor = true;
            btnSimpleMode.Click += btnSimpleMode_Click;
            // 
            // btnRotateMode
            // 
            tableMain.SetColumnSpan(btnRotateMode, 2);
            btnRotateMode.Dock = DockStyle.Fill;
            btnRotateMode.Location = new Point(12, 106);
            btnRotateMode.Margin = new Padding(0, 2, 0, 2);
            btnRotateMode.Name = "btnRotateMode";
            btnRotateMode.Size = new Size(396, 30);
            btnRotateMode.TabIndex = 3;
            btnRotateMode.Text = "Rotate Mode: OFF";
            btnRotateMode.UseVisualStyleBackColor = true;
            btnRotateMode.Click += btnRotateMode_Click;
            // 
            // labelFontHeader
            // 
            tableMain.SetColumnSpan(labelFontHeader, 2);
            labelFontHeader.Dock = DockStyle.Fill;
            labelFontHeader.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            labelFontHeader.Location = new Point(15, 138);
            labelFontHeader.Name = "labelFontHeader";
            labelFontHeader.Size = new Size(390, 28);
            labelFontHeader.TabIndex = 4;
            labelFontHeader.Text = "Tetapan Font";
            labelFontHeader.TextAlign = ContentAlignment.BottomLeft;
            // 
            // labelTimingTitle
            // 
            labelTimingTitle.Dock = DockStyle.Fill;
            labelTimingTitle.Location = new Point(15, 166);
            labelTimingTitle.Name = "labelTimingTitle";
            labelTimingTitle.Size = new Size(211, 36);
            labelTimingTitle.TabIndex = 5;
            labelTimingTitle.Text = "Timing (pt)";
            labelTimingTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numTiming
            // 
            numTiming.Dock = DockStyle.Left;
            numTiming.Location = new Point(232, 169);
            numTiming.Maximum = new decimal(new int[] { 140, 0, 0, 0 });
            numTiming.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            numTiming.Name = "numTiming";
            numTiming.Size = new Size(75, 26);
            numTiming.TabIndex = 6;
            numTiming.Value = new decimal(new int[] { 80, 0, 0, 0 });
            numTiming.ValueChanged += numTiming_ValueChanged;
            // 
            // labelPrimaryFontTitle
            // 
            labelPrimaryFontTitle.Dock = DockStyle.Fill;
            labelPrimaryFontTitle.Location = new Point(15, 202);
            labelPrimaryFontTitle.Name = "labelPrimaryFontTitle";
            labelPrimaryFontTitle.Size = new Size(211, 36);
            labelPrimaryFontTitle.TabIndex = 7;
            labelPrimaryFontTitle.Text = "Primary Text (pt)";
            labelPrimaryFontTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numPrimaryFont
            // 
            numPrimaryFont.Dock = DockStyle.Left;
            numPrimaryFont.Location = new Point(232, 205);
            numPrimaryFont.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            numPrimaryFont.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            numPrimaryFont.Name = "numPrimaryFont";
            numPrimaryFont.Size = new Size(75, 26);
            numPrimaryFont.TabIndex = 8;
            numPrimaryFont.Value = new decimal(new int[] { 50, 0, 0, 0 });
            numPrimaryFont.ValueChanged += numPrimaryFont_ValueChanged;
            // 
            // labelSecondaryFontTitle
            // 
            labelSecondaryFontTitle.Dock = DockStyle.Fill;
            labelSecondaryFontTitle.Location = new Point(15, 238);
            labelSecondaryFontTitle.Name = "labelSecondaryFontTitle";
            labelSecondaryFontTitle.Size = new Size(211, 36);
            labelSecondaryFontTitle.TabIndex = 9;
            labelSecondaryFontTitle.Text = "Secondary Text (pt)";
            labelSecondaryFontTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numSecondaryFont
            // 
            numSecondaryFont.Dock = DockStyle.Left;
            numSecondaryFont.Location = new Point(232, 241);
            numSecondaryFont.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            numSecondaryFont.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            numSecondaryFont.Name = "numSecondaryFont";
            numSecondaryFont.Size = new Size(75, 26);
            numSecondaryFont.TabIndex = 10;
            numSecondaryFont.Value = new decimal(new int[] { 60, 0, 0, 0 });
            numSecondaryFont.ValueChanged += numSecondaryFont_ValueChanged;
            // 
            // labelSequenceFontTitle
            // 
            labelSequenceFontTitle.Dock = DockStyle.Fill;
            labelSequenceFontTitle.Location = new Point(15, 274);
            labelSequenceFontTitle.Name = "labelSequenceFontTitle";
            labelSequenceFontTitle.Size = new Size(211, 36);
            labelSequenceFontTitle.TabIndex = 11;
            labelSequenceFontTitle.Text = "Sequence (pt)";
            labelSequenceFontTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numSequenceFont
            // 
            numSequenceFont.Dock = DockStyle.Left;
            numSequenceFont.Location = new Point(232, 277);
            numSequenceFont.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            numSequenceFont.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            numSequenceFont.Name = "numSequenceFont";
            numSequenceFont.Size = new Size(75, 26);
            numSequenceFont.TabIndex = 12;
            numSequenceFont.Value = new decimal(new int[] { 24, 0, 0, 0 });
            numSequenceFont.ValueChanged += numSequenceFont_ValueChanged;
            // 
            // labelLocationHeader
            // 
            tableMain.SetColumnSpan(labelLocationHeader, 2);
            labelLocationHeader.Dock = DockStyle.Fill;
            labelLocationHeader.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            labelLocationHeader.Location = new Point(15, 310);
            labelLocationHeader.Name = "labelLocationHeader";
            labelLocationHeader.Size = new Size(390, 28);
            labelLocationHeader.TabIndex = 13;
            labelLocationHeader.Text = "Tetapan Location / Scale";
            labelLocationHeader.TextAlign = ContentAlignment.BottomLeft;
            // 
            // labelPrimaryPosTitle
            // 
            labelPrimaryPosTitle.Dock = DockStyle.Fill;
            labelPrimaryPosTitle.Location = new Point(15, 338);
            labelPrimaryPosTitle.Name = "labelPrimaryPosTitle";
            labelPrimaryPosTitle.Size = new Size(211, 36);
            labelPrimaryPosTitle.TabIndex = 14;
            labelPrimaryPosTitle.Text = "Primary Text Pos (x,y)";
            labelPrimaryPosTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelPrimaryPos
            // 
            panelPrimaryPos.Controls.Add(numPrimaryX);
            panelPrimaryPos.Controls.Add(numPrimaryY);
            panelPrimaryPos.Dock = DockStyle.Fill;
            panelPrimaryPos.Location = new Point(229, 338);
            panelPrimaryPos.Margin = new Padding(0);
            panelPrimaryPos.Name = "panelPrimaryPos";
            panelPrimaryPos.Size = new Size(179, 36);
            panelPrimaryPos.TabIndex = 15;
            panelPrimaryPos.WrapContents = false;
            // 
            // numPrimaryX
            // 
            numPrimaryX.Location = new Point(0, 0);
            numPrimaryX.Margin = new Padding(0, 0, 4, 0);
            numPrimaryX.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            numPrimaryX.Minimum = new decimal(new int[] { 500, 0, 0, int.MinValue });
            numPrimaryX.Name = "numPrimaryX";
            numPrimaryX.Size = new Size(72, 26);
            numPrimaryX.TabIndex = 0;
            numPrimaryX.ValueChanged += numPrimaryX_ValueChanged;
            // 
            // numPrimaryY
            // 
            numPrimaryY.Location = new Point(76, 0);
            numPrimaryY.Margin = new Padding(0);
            numPrimaryY.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            numPrimaryY.Minimum = new decimal(new int[] { 500, 0, 0, int.MinValue });
            numPrimaryY.Name = "numPrimaryY";
            numPrimaryY.Size = new Size(72, 26);
            numPrimaryY.TabIndex = 1;
            numPrimaryY.ValueChanged += numPrimaryY_ValueChanged;
            // 
            // labelSecondaryPosTitle
            // 
            labelSecondaryPosTitle.Dock = DockStyle.Fill;
            labelSecondaryPosTitle.Location = new Point(15, 374);
            labelSecondaryPosTitle.Name = "labelSecondaryPosTitle";
            labelSecondaryPosTitle.Size = new Size(211, 36);
            labelSecondaryPosTitle.TabIndex = 16;
            labelSecondaryPosTitle.Text = "Secondary Text Pos (x,y)";
            labelSecondaryPosTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelSecondaryPos
            // 
            panelSecondaryPos.Controls.Add(numSecondaryX);
            panelSecondaryPos.Controls.Add(numSecondaryY);
            panelSecondaryPos.Dock = DockStyle.Fill;
            panelSecondaryPos.Location = new Point(229, 374);
            panelSecondaryPos.Margin = new Padding(0);
            panelSecondaryPos.Name = "panelSecondaryPos";
            panelSecondaryPos.Size = new Size(179, 36);
            panelSecondaryPos.TabIndex = 17;
            panelSecondaryPos.WrapContents = false;
            // 
            // numSecondaryX
            // 
            numSecondaryX.Location = new Point(0, 0);
            numSecondaryX.Margin = new Padding(0, 0, 4, 0);
            numSecondaryX.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            numSecondaryX.Minimum = new decimal(new int[] { 500, 0, 0, int.MinValue });
            numSecondaryX.Name = "numSecondaryX";
            numSecondaryX.Size = new Size(72, 26);
            numSecondaryX.TabIndex = 0;
            numSecondaryX.ValueChanged += numSecondaryX_ValueChanged;
            // 
            // numSecondaryY
            // 
            numSecondaryY.Location = new Point(76, 0);
            numSecondaryY.Margin = new Padding(0);
            numSecondaryY.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            numSecondaryY.Minimum = new decimal(new int[] { 30, 0, 0, int.MinValue });
            numSecondaryY.Name = "numSecondaryY";
            numSecondaryY.Size = new Size(72, 26);
            numSecondaryY.TabIndex = 1;
            numSecondaryY.ValueChanged += numSecondaryY_ValueChanged;
            // 
            // labelSequencePosTitle
            // 
            labelSequencePosTitle.Dock = DockStyle.Fill;
            labelSequencePosTitle.Location = new Point(15, 410);
            labelSequencePosTitle.Name = "labelSequencePosTitle";
            labelSequencePosTitle.Size = new Size(211, 36);
            labelSequencePosTitle.TabIndex = 18;
            labelSequencePosTitle.Text = "Sequence Pos (x,y)";
            labelSequencePosTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelSequencePos
            // 
            panelSequencePos.Controls.Add(numSequenceX);
            panelSequencePos.Controls.Add(numSequenceY);
            panelSequencePos.Dock = DockStyle.Fill;
            panelSequencePos.Location = new Point(229, 410);
            panelSequencePos.Margin = new Padding(0);
            panelSequencePos.Name = "panelSequencePos";
            panelSequencePos.Size = new Size(179, 36);
            panelSequencePos.TabIndex = 19;
            panelSequencePos.WrapContents = false;
            // 
            // numSequenceX
            // 
            numSequenceX.Location = new Point(0, 0);
            numSequenceX.Margin = new Padding(0, 0, 4, 0);
            numSequenceX.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            numSequenceX.Minimum = new decimal(new int[] { 500, 0, 0, int.MinValue });
            numSequenceX.Name = "numSequenceX";
            numSequenceX.Size = new Size(72, 26);
            numSequenceX.TabIndex = 0;
            numSequenceX.ValueChanged += numSequenceX_ValueChanged;
            // 
            // numSequenceY
            // 
            numSequenceY.Location = new Point(76, 0);
            numSequenceY.Margin = new Padding(0);
            numSequenceY.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            numSequenceY.Name = "numSequenceY";
            numSequenceY.Size = new Size(72, 26);
            numSequenceY.TabIndex = 1;
            numSequenceY.ValueChanged += numSequenceY_ValueChanged;
            // 
            // labelPanelScaleTitle
            // 
            labelPanelScaleTitle.Dock = DockStyle.Fill;
            labelPanelScaleTitle.Location = new Point(15, 482);
            labelPanelScaleTitle.Name = "labelPanelScaleTitle";
            labelPanelScaleTitle.Size = new Size(211, 56);
            labelPanelScaleTitle.TabIndex = 20;
            labelPanelScaleTitle.Text = "LED Panel Scale (%)";
            // 
            // numPanelScale
            // 
            numPanelScale.Dock = DockStyle.Left;
            numPanelScale.Location = new Point(232, 485);
            numPanelScale.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            numPanelScale.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            numPanelScale.Name = "numPanelScale";
            numPanelScale.Size = new Size(75, 26);
            numPanelScale.TabIndex = 21;
            numPanelScale.Value = new decimal(new int[] { 100, 0, 0, 0 });
            numPanelScale.ValueChanged += numPanelScale_ValueChanged;
            // 
            // labelPanelWidthTitle
            // 
            labelPanelWidthTitle.Dock = DockStyle.Fill;
            labelPanelWidthTitle.Location = new Point(15, 446);
            labelPanelWidthTitle.Name = "labelPanelWidthTitle";
            labelPanelWidthTitle.Size = new Size(211, 36);
            labelPanelWidthTitle.TabIndex = 22;
            labelPanelWidthTitle.Text = "LED Panel (W,H)";
            labelPanelWidthTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelPanelSize
            // 
            panelPanelSize.Controls.Add(numPanelW);
            panelPanelSize.Controls.Add(numPanelH);
            panelPanelSize.Dock = DockStyle.Fill;
            panelPanelSize.Location = new Point(229, 446);
            panelPanelSize.Margin = new Padding(0);
            panelPanelSize.Name = "panelPanelSize";
            panelPanelSize.Size = new Size(179, 36);
            panelPanelSize.TabIndex = 23;
            panelPanelSize.WrapContents = false;
            // 
            // numPanelW
            // 
            numPanelW.Location = new Point(0, 0);
            numPanelW.Margin = new Padding(0, 0, 4, 0);
            numPanelW.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            numPanelW.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            numPanelW.Name = "numPanelW";
            numPanelW.Size = new Size(72, 26);
            numPanelW.TabIndex = 0;
            numPanelW.Value = new decimal(new int[] { 312, 0, 0, 0 });
            numPanelW.ValueChanged += numPanelW_ValueChanged;
            // 
            // numPanelH
            // 
            numPanelH.Location = new Point(76, 0);
            numPanelH.Margin = new Padding(0);
            numPanelH.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            numPanelH.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            numPanelH.Name = "numPanelH";
            numPanelH.Size = new Size(72, 26);
            numPanelH.TabIndex = 1;
            numPanelH.Value = new decimal(new int[] { 318, 0, 0, 0 });
            numPanelH.ValueChanged += numPanelH_ValueChanged;
            // 
            // FormLEDSetting
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 546);
            Controls.Add(tableMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormLEDSetting";
            StartPosition = FormStartPosition.CenterParent;
            Text = "LED Setting";
            tableMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numTiming).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPrimaryFont).EndInit();
            ((System.ComponentModel.ISupportInitialize)numSecondaryFont).EndInit();
            ((System.ComponentModel.ISupportInitialize)numSequenceFont).EndInit();
            panelPrimaryPos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numPrimaryX).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPrimaryY).EndInit();
            panelSecondaryPos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numSecondaryX).EndInit();
            ((System.ComponentModel.ISupportInitialize)numSecondaryY).EndInit();
            panelSequencePos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numSequenceX).EndInit();
            ((System.ComponentModel.ISupportInitialize)numSequenceY).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPanelScale).EndInit();
            panelPanelSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numPanelW).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPanelH).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Background colour for a button whose mode is on; SetToggleButton pairs it with white
        /// text.
        /// </summary>
        private static readonly Color COLOR_ON  = Color.FromArgb(0, 180, 100);
        private static readonly Color COLOR_OFF = SystemColors.ButtonFace;

        #endregion

        #region Control declarations

        private TableLayoutPanel tableMain;

        private System.ComponentModel.IContainer components;

        private Label labelModeHeader;
        private Button btnLED2;
        private Button btnSimpleMode;
        private Button btnRotateMode;

        private Label labelFontHeader;

        private Label labelTimingTitle;
        private NumericUpDown numTiming;

        private Label labelPrimaryFontTitle;
        private NumericUpDown numPrimaryFont;

        private Label labelSecondaryFontTitle;
        private NumericUpDown numSecondaryFont;

        private Label labelSequenceFontTitle;
        private NumericUpDown numSequenceFont;

        private Label labelLocationHeader;

        private Label labelPrimaryPosTitle;
        private FlowLayoutPanel panelPrimaryPos;
        /// <summary>
        /// Each X and Y pair sits in a FlowLayoutPanel with WrapContents false, which keeps both
        /// spinners on one row inside a single table cell.
        /// </summary>
        private NumericUpDown numPrimaryX;
        private NumericUpDown numPrimaryY;

        private Label labelSecondaryPosTitle;
        private FlowLayoutPanel panelSecondaryPos;
        private NumericUpDown numSecondaryX;
        private NumericUpDown numSecondaryY;

        private Label labelSequencePosTitle;
        private FlowLayoutPanel panelSequencePos;
        private NumericUpDown numSequenceX;
        private NumericUpDown numSequenceY;

        private Label labelPanelScaleTitle;
        private NumericUpDown numPanelScale;

        private Label labelPanelWidthTitle;
        private FlowLayoutPanel panelPanelSize;
        private NumericUpDown numPanelW;
        private NumericUpDown numPanelH;

        #endregion
    }
}
