using System.Windows.Forms;

namespace ArcheryTimerSystem
{
    partial class TimerControlPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerRound;
        private System.Windows.Forms.Timer timerIdleDisplay;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panelRed;
        private System.Windows.Forms.GroupBox groupBoxRed;
        private System.Windows.Forms.ComboBox comboBoxSecondRed;
        private System.Windows.Forms.Label labelRedSec;
        private System.Windows.Forms.Label labelRedSetTime;
        private System.Windows.Forms.Panel panelYellow;
        private System.Windows.Forms.GroupBox groupBoxYellow;
        private System.Windows.Forms.ComboBox comboBoxSecondYellow;
        private System.Windows.Forms.Label labelYellowSec;
        private System.Windows.Forms.Label labelYellowSetTime;
        private System.Windows.Forms.GroupBox groupBoxGreen;
        private System.Windows.Forms.ComboBox comboBoxTimerSetting;
        private System.Windows.Forms.Label labelGreenSec;
        private System.Windows.Forms.Label labelGreenSetTime;
        private System.Windows.Forms.Label labelRightGroup;
        private System.Windows.Forms.Label labelLeftGroup;
        private Label labelTurnValue;
        private Button buttonNext;
        private Button buttonPrev;
        private Label labelTurnCaption;
        private Label labelEndValue;
        private Label labelActiveGroup;
        private Label labelSecArcher;
        private Label labelEndCaption;
        private TableLayoutPanel tableLayoutEnd;
        private TableLayoutPanel tableLayoutTurn;
        private TableLayoutPanel tableLayoutMain;
        private Panel panelGroupLabels;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private Button buttonEF;
        private Button button40;
        private Button button80;
        private Button button150;
        private Button button120;
        private Button button90;
        private Button button60;
        private Button buttonSoundTest;
        private ComboBox comboBoxSound;
        private Button button30;
        private Button button240;
        private Button button180;
        private Button button200;
        private Button button160;
        private Button buttonStartTimer;
        private Button buttonEmergencyStop;
        private Button buttonStopEarly;
        private TableLayoutPanel panelControlBar;
        private TableLayoutPanel tableControls;
        private Button buttonPause;
        private Panel panelAbout;
        private TableLayoutPanel panelTimermanual;
        private Panel panelGreen;
        private TableLayoutPanel panelButtons;
        private TableLayoutPanel panelDisplayText;
        private TableLayoutPanel tableLayoutInstructions;
        private Label labelInstructionsTitle;
        private Label labelInstruction5;
        private Label labelInstruction4;
        private Label labelInstruction3;
        private Label labelInstruction2;
        private Label labelInstruction1;
        private TableLayoutPanel tableLayoutLedTitle;
        private Label labelLedTitleHint;
        private TextBox textBoxPrimaryText;
        private TextBox textBoxSubText;
        private Label labelSubText;
        private Label labelPrimaryText;
        private Label lblLicenseStatus;
        private Label lblVersionSerial;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(TimerControlPanel));
            this.timerRound = new System.Windows.Forms.Timer(this.components);
            this.timerIdleDisplay = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.panelRed = new System.Windows.Forms.Panel();
            this.groupBoxRed = new System.Windows.Forms.GroupBox();
            this.comboBoxSecondRed = new System.Windows.Forms.ComboBox();
            this.labelRedSec = new System.Windows.Forms.Label();
            this.labelRedSetTime = new System.Windows.Forms.Label();
            this.panelYellow = new System.Windows.Forms.Panel();
            this.groupBoxYellow = new System.Windows.Forms.GroupBox();
            this.comboBoxSecondYellow = new System.Windows.Forms.ComboBox();
            this.labelYellowSec = new System.Windows.Forms.Label();
            this.labelYellowSetTime = new System.Windows.Forms.Label();
            this.groupBoxGreen = new System.Windows.Forms.GroupBox();
            this.comboBoxTimerSetting = new System.Windows.Forms.ComboBox();
            this.labelGreenSec = new System.Windows.Forms.Label();
            this.labelGreenSetTime = new System.Windows.Forms.Label();
            this.labelRightGroup = new System.Windows.Forms.Label();
            this.labelLeftGroup = new System.Windows.Forms.Label();
            this.labelTurnValue = new System.Windows.Forms.Label();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.labelTurnCaption = new System.Windows.Forms.Label();
            this.labelEndValue = new System.Windows.Forms.Label();
            this.labelActiveGroup = new System.Windows.Forms.Label();
            this.tableLayoutTurn = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutEnd = new System.Windows.Forms.TableLayoutPanel();
            this.labelEndCaption = new System.Windows.Forms.Label();
            this.panelGroupLabels = new System.Windows.Forms.Panel();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonEmergencyStop = new System.Windows.Forms.Button();
            this.buttonStopEarly = new System.Windows.Forms.Button();
            this.panelControlBar = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.button240 = new System.Windows.Forms.Button();
            this.button60 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.button150 = new System.Windows.Forms.Button();
            this.button120 = new System.Windows.Forms.Button();
            this.button90 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.button80 = new System.Windows.Forms.Button();
            this.button180 = new System.Windows.Forms.Button();
            this.button200 = new System.Windows.Forms.Button();
            this.button160 = new System.Windows.Forms.Button();
            this.tableControls = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSoundTest = new System.Windows.Forms.Button();
            this.buttonStartTimer = new System.Windows.Forms.Button();
            this.buttonEF = new System.Windows.Forms.Button();
            this.panelAbout = new System.Windows.Forms.Panel();
            this.panelTimermanual = new System.Windows.Forms.TableLayoutPanel();
            this.panelGreen = new System.Windows.Forms.Panel();
            this.panelDisplayText = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutInstructions = new System.Windows.Forms.TableLayoutPanel();
            this.labelInstruction5 = new System.Windows.Forms.Label();
            this.labelInstruction4 = new System.Windows.Forms.Label();
            this.labelInstruction3 = new System.Windows.Forms.Label();
            this.labelInstruction2 = new System.Windows.Forms.Label();
            this.labelInstruction1 = new System.Windows.Forms.Label();
            this.labelInstructionsTitle = new System.Windows.Forms.Label();
            this.tableLayoutLedTitle = new System.Windows.Forms.TableLayoutPanel();
            this.labelSubText = new System.Windows.Forms.Label();
            this.textBoxSubText = new System.Windows.Forms.TextBox();
            this.labelLedTitleHint = new System.Windows.Forms.Label();
            this.textBoxPrimaryText = new System.Windows.Forms.TextBox();
            this.labelPrimaryText = new System.Windows.Forms.Label();
            this.labelSecArcher = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxSound = new System.Windows.Forms.ComboBox();
            this.panelRed.SuspendLayout();
            this.groupBoxRed.SuspendLayout();
            this.panelYellow.SuspendLayout();
            this.groupBoxYellow.SuspendLayout();
            this.groupBoxGreen.SuspendLayout();
            this.tableLayoutTurn.SuspendLayout();
            this.tableLayoutEnd.SuspendLayout();
            this.panelGroupLabels.SuspendLayout();
            this.panelControlBar.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableControls.SuspendLayout();
            this.panelTimermanual.SuspendLayout();
            this.panelGreen.SuspendLayout();
            this.panelDisplayText.SuspendLayout();
            this.tableLayoutInstructions.SuspendLayout();
            this.tableLayoutLedTitle.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerRound
            // 
            this.timerRound.Interval = 1000;
            this.timerRound.Tick += new System.EventHandler(this.timerRound_Tick);
            //
            // timerIdleDisplay
            //
            this.timerIdleDisplay.Interval = 1000;
            this.timerIdleDisplay.Tick += new System.EventHandler(this.timerIdleDisplay_Tick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(1168, 23);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 37);
            this.btnClose.TabIndex = 53;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // panelRed
            // 
            this.panelRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.panelRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRed.Controls.Add(this.groupBoxRed);
            this.panelRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRed.Location = new System.Drawing.Point(0, 0);
            this.panelRed.Margin = new System.Windows.Forms.Padding(0);
            this.panelRed.Name = "panelRed";
            this.panelRed.Padding = new System.Windows.Forms.Padding(20);
            this.panelRed.Size = new System.Drawing.Size(399, 120);
            this.panelRed.TabIndex = 53;
            // 
            // groupBoxRed
            // 
            this.groupBoxRed.Controls.Add(this.comboBoxSecondRed);
            this.groupBoxRed.Controls.Add(this.labelRedSec);
            this.groupBoxRed.Controls.Add(this.labelRedSetTime);
            this.groupBoxRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRed.ForeColor = System.Drawing.Color.DarkRed;
            this.groupBoxRed.Location = new System.Drawing.Point(20, 20);
            this.groupBoxRed.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxRed.Name = "groupBoxRed";
            this.groupBoxRed.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxRed.Size = new System.Drawing.Size(357, 78);
            this.groupBoxRed.TabIndex = 31;
            this.groupBoxRed.TabStop = false;
            this.groupBoxRed.Text = "Red";
            // 
            // comboBoxSecondRed
            // 
            this.comboBoxSecondRed.BackColor = System.Drawing.Color.Red;
            this.comboBoxSecondRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSecondRed.FormattingEnabled = true;
            this.comboBoxSecondRed.Location = new System.Drawing.Point(108, 35);
            this.comboBoxSecondRed.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxSecondRed.Name = "comboBoxSecondRed";
            this.comboBoxSecondRed.Size = new System.Drawing.Size(94, 33);
            this.comboBoxSecondRed.TabIndex = 10;
            // 
            // labelRedSec
            // 
            this.labelRedSec.AutoSize = true;
            this.labelRedSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRedSec.Location = new System.Drawing.Point(205, 39);
            this.labelRedSec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRedSec.Name = "labelRedSec";
            this.labelRedSec.Size = new System.Drawing.Size(38, 22);
            this.labelRedSec.TabIndex = 6;
            this.labelRedSec.Text = "sec";
            // 
            // labelRedSetTime
            // 
            this.labelRedSetTime.AutoSize = true;
            this.labelRedSetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRedSetTime.Location = new System.Drawing.Point(20, 40);
            this.labelRedSetTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRedSetTime.Name = "labelRedSetTime";
            this.labelRedSetTime.Size = new System.Drawing.Size(80, 22);
            this.labelRedSetTime.TabIndex = 1;
            this.labelRedSetTime.Text = "Set time:";
            // 
            // panelYellow
            // 
            this.panelYellow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.panelYellow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelYellow.Controls.Add(this.groupBoxYellow);
            this.panelYellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelYellow.Location = new System.Drawing.Point(798, 0);
            this.panelYellow.Margin = new System.Windows.Forms.Padding(0);
            this.panelYellow.Name = "panelYellow";
            this.panelYellow.Padding = new System.Windows.Forms.Padding(20);
            this.panelYellow.Size = new System.Drawing.Size(402, 120);
            this.panelYellow.TabIndex = 53;
            // 
            // groupBoxYellow
            // 
            this.groupBoxYellow.Controls.Add(this.comboBoxSecondYellow);
            this.groupBoxYellow.Controls.Add(this.labelYellowSec);
            this.groupBoxYellow.Controls.Add(this.labelYellowSetTime);
            this.groupBoxYellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxYellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxYellow.ForeColor = System.Drawing.Color.Yellow;
            this.groupBoxYellow.Location = new System.Drawing.Point(20, 20);
            this.groupBoxYellow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxYellow.Name = "groupBoxYellow";
            this.groupBoxYellow.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxYellow.Size = new System.Drawing.Size(360, 78);
            this.groupBoxYellow.TabIndex = 28;
            this.groupBoxYellow.TabStop = false;
            this.groupBoxYellow.Text = "Yellow";
            // 
            // comboBoxSecondYellow
            // 
            this.comboBoxSecondYellow.BackColor = System.Drawing.Color.Yellow;
            this.comboBoxSecondYellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSecondYellow.FormattingEnabled = true;
            this.comboBoxSecondYellow.Location = new System.Drawing.Point(108, 36);
            this.comboBoxSecondYellow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxSecondYellow.Name = "comboBoxSecondYellow";
            this.comboBoxSecondYellow.Size = new System.Drawing.Size(94, 33);
            this.comboBoxSecondYellow.TabIndex = 10;
            // 
            // labelYellowSec
            // 
            this.labelYellowSec.AutoSize = true;
            this.labelYellowSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYellowSec.Location = new System.Drawing.Point(205, 40);
            this.labelYellowSec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelYellowSec.Name = "labelYellowSec";
            this.labelYellowSec.Size = new System.Drawing.Size(38, 22);
            this.labelYellowSec.TabIndex = 6;
            this.labelYellowSec.Text = "sec";
            // 
            // labelYellowSetTime
            // 
            this.labelYellowSetTime.AutoSize = true;
            this.labelYellowSetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYellowSetTime.ForeColor = System.Drawing.Color.Yellow;
            this.labelYellowSetTime.Location = new System.Drawing.Point(20, 40);
            this.labelYellowSetTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelYellowSetTime.Name = "labelYellowSetTime";
            this.labelYellowSetTime.Size = new System.Drawing.Size(80, 22);
            this.labelYellowSetTime.TabIndex = 1;
            this.labelYellowSetTime.Text = "Set time:";
            // 
            // groupBoxGreen
            // 
            this.groupBoxGreen.Controls.Add(this.comboBoxTimerSetting);
            this.groupBoxGreen.Controls.Add(this.labelGreenSec);
            this.groupBoxGreen.Controls.Add(this.labelGreenSetTime);
            this.groupBoxGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGreen.ForeColor = System.Drawing.Color.Lime;
            this.groupBoxGreen.Location = new System.Drawing.Point(20, 20);
            this.groupBoxGreen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxGreen.Name = "groupBoxGreen";
            this.groupBoxGreen.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxGreen.Size = new System.Drawing.Size(357, 78);
            this.groupBoxGreen.TabIndex = 29;
            this.groupBoxGreen.TabStop = false;
            this.groupBoxGreen.Text = "Green";
            // 
            // comboBoxTimerSetting
            // 
            this.comboBoxTimerSetting.BackColor = System.Drawing.Color.Lime;
            this.comboBoxTimerSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimerSetting.FormattingEnabled = true;
            this.comboBoxTimerSetting.Location = new System.Drawing.Point(106, 35);
            this.comboBoxTimerSetting.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxTimerSetting.Name = "comboBoxTimerSetting";
            this.comboBoxTimerSetting.Size = new System.Drawing.Size(94, 33);
            this.comboBoxTimerSetting.TabIndex = 10;
            this.comboBoxTimerSetting.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimerSetting_SelectedIndexChanged_1);
            this.comboBoxTimerSetting.Click += new System.EventHandler(this.comboBoxTimerSetting_Click);
            // 
            // labelGreenSec
            // 
            this.labelGreenSec.AutoSize = true;
            this.labelGreenSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGreenSec.Location = new System.Drawing.Point(203, 39);
            this.labelGreenSec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGreenSec.Name = "labelGreenSec";
            this.labelGreenSec.Size = new System.Drawing.Size(38, 22);
            this.labelGreenSec.TabIndex = 6;
            this.labelGreenSec.Text = "sec";
            // 
            // labelGreenSetTime
            // 
            this.labelGreenSetTime.AutoSize = true;
            this.labelGreenSetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGreenSetTime.Location = new System.Drawing.Point(20, 40);
            this.labelGreenSetTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGreenSetTime.Name = "labelGreenSetTime";
            this.labelGreenSetTime.Size = new System.Drawing.Size(80, 22);
            this.labelGreenSetTime.TabIndex = 1;
            this.labelGreenSetTime.Text = "Set time:";
            // 
            // labelRightGroup
            // 
            this.labelRightGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelRightGroup.Font = new System.Drawing.Font("Arial Black", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRightGroup.ForeColor = System.Drawing.Color.Lime;
            this.labelRightGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelRightGroup.Location = new System.Drawing.Point(291, 8);
            this.labelRightGroup.Margin = new System.Windows.Forms.Padding(0);
            this.labelRightGroup.Name = "labelRightGroup";
            this.labelRightGroup.Size = new System.Drawing.Size(250, 60);
            this.labelRightGroup.TabIndex = 54;
            this.labelRightGroup.Text = "DEF";
            this.labelRightGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLeftGroup
            // 
            this.labelLeftGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelLeftGroup.Font = new System.Drawing.Font("Arial Black", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeftGroup.ForeColor = System.Drawing.Color.Lime;
            this.labelLeftGroup.Location = new System.Drawing.Point(41, 8);
            this.labelLeftGroup.Margin = new System.Windows.Forms.Padding(0);
            this.labelLeftGroup.Name = "labelLeftGroup";
            this.labelLeftGroup.Size = new System.Drawing.Size(250, 60);
            this.labelLeftGroup.TabIndex = 55;
            this.labelLeftGroup.Text = "ABC";
            this.labelLeftGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTurnValue
            // 
            this.labelTurnValue.AutoSize = true;
            this.labelTurnValue.Dock = DockStyle.Fill;
            this.labelTurnValue.Font = new System.Drawing.Font("Arial Black", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTurnValue.ForeColor = System.Drawing.Color.Gray;
            this.labelTurnValue.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTurnValue.Location = new System.Drawing.Point(4, 37);
            this.labelTurnValue.Margin = new Padding(4, 0, 4, 0);
            this.labelTurnValue.Name = "labelTurnValue";
            this.labelTurnValue.Size = new System.Drawing.Size(139, 37);
            this.labelTurnValue.TabIndex = 53;
            this.labelTurnValue.Text = "1";
            this.labelTurnValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonNext
            // 
            this.buttonNext.Dock = DockStyle.Right;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.Location = new System.Drawing.Point(152, 5);
            this.buttonNext.Margin = new Padding(4, 5, 4, 5);
            this.buttonNext.Name = "buttonNext";
            this.tableLayoutTurn.SetRowSpan(this.buttonNext, 2);
            this.buttonNext.Size = new System.Drawing.Size(138, 64);
            this.buttonNext.TabIndex = 59;
            this.buttonNext.Text = ">>>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPrev.FlatAppearance.BorderSize = 0;
            this.buttonPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrev.ForeColor = System.Drawing.Color.White;
            this.buttonPrev.Location = new System.Drawing.Point(4, 5);
            this.buttonPrev.Margin = new Padding(4, 5, 4, 5);
            this.buttonPrev.Name = "buttonPrev";
            this.tableLayoutEnd.SetRowSpan(this.buttonPrev, 2);
            this.buttonPrev.Size = new System.Drawing.Size(139, 64);
            this.buttonPrev.TabIndex = 60;
            this.buttonPrev.Text = "<<<";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // labelTurnCaption
            // 
            this.labelTurnCaption.AutoSize = true;
            this.labelTurnCaption.Dock = DockStyle.Fill;
            this.labelTurnCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTurnCaption.ForeColor = System.Drawing.Color.White;
            this.labelTurnCaption.Location = new System.Drawing.Point(4, 0);
            this.labelTurnCaption.Margin = new Padding(4, 0, 4, 0);
            this.labelTurnCaption.Name = "labelTurnCaption";
            this.labelTurnCaption.Size = new System.Drawing.Size(139, 37);
            this.labelTurnCaption.TabIndex = 58;
            this.labelTurnCaption.Text = "Turn";
            this.labelTurnCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEndValue
            // 
            this.labelEndValue.AutoSize = true;
            this.labelEndValue.Dock = DockStyle.Fill;
            this.labelEndValue.Font = new System.Drawing.Font("Arial Black", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEndValue.ForeColor = System.Drawing.Color.Gray;
            this.labelEndValue.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEndValue.Location = new System.Drawing.Point(151, 37);
            this.labelEndValue.Margin = new Padding(4, 0, 4, 0);
            this.labelEndValue.Name = "labelEndValue";
            this.labelEndValue.Size = new System.Drawing.Size(139, 37);
            this.labelEndValue.TabIndex = 52;
            this.labelEndValue.Text = "1";
            this.labelEndValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelActiveGroup
            // 
            this.labelActiveGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelActiveGroup.Font = new System.Drawing.Font("Arial Black", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActiveGroup.ForeColor = System.Drawing.Color.Lime;
            this.labelActiveGroup.Location = new System.Drawing.Point(41, 8);
            this.labelActiveGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelActiveGroup.Name = "labelActiveGroup";
            this.labelActiveGroup.Size = new System.Drawing.Size(500, 60);
            this.labelActiveGroup.TabIndex = 55;
            this.labelActiveGroup.Text = "ABC";
            this.labelActiveGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelActiveGroup.Visible = false;
            // 
            // tableLayoutTurn
            // 
            this.tableLayoutTurn.ColumnCount = 2;
            this.tableLayoutTurn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutTurn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutTurn.Controls.Add(this.buttonNext, 1, 0);
            this.tableLayoutTurn.Controls.Add(this.labelTurnCaption, 0, 0);
            this.tableLayoutTurn.Controls.Add(this.labelTurnValue, 0, 1);
            this.tableLayoutTurn.Dock = DockStyle.Fill;
            this.tableLayoutTurn.Location = new System.Drawing.Point(903, 123);
            this.tableLayoutTurn.Name = "tableLayoutTurn";
            this.tableLayoutTurn.RowCount = 2;
            this.tableLayoutMain.SetRowSpan(this.tableLayoutTurn, 2);
            this.tableLayoutTurn.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutTurn.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutTurn.Size = new System.Drawing.Size(294, 74);
            this.tableLayoutTurn.TabIndex = 64;
            // 
            // tableLayoutEnd
            // 
            this.tableLayoutEnd.ColumnCount = 2;
            this.tableLayoutEnd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutEnd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutEnd.Controls.Add(this.labelEndCaption, 1, 0);
            this.tableLayoutEnd.Controls.Add(this.labelEndValue, 1, 1);
            this.tableLayoutEnd.Controls.Add(this.buttonPrev, 0, 0);
            this.tableLayoutEnd.Dock = DockStyle.Fill;
            this.tableLayoutEnd.Location = new System.Drawing.Point(3, 123);
            this.tableLayoutEnd.Name = "tableLayoutEnd";
            this.tableLayoutEnd.RowCount = 2;
            this.tableLayoutMain.SetRowSpan(this.tableLayoutEnd, 2);
            this.tableLayoutEnd.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutEnd.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutEnd.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutEnd.Size = new System.Drawing.Size(294, 74);
            this.tableLayoutEnd.TabIndex = 63;
            // 
            // labelEndCaption
            // 
            this.labelEndCaption.AutoSize = true;
            this.labelEndCaption.Dock = DockStyle.Fill;
            this.labelEndCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEndCaption.ForeColor = System.Drawing.Color.White;
            this.labelEndCaption.Location = new System.Drawing.Point(151, 0);
            this.labelEndCaption.Margin = new Padding(4, 0, 4, 0);
            this.labelEndCaption.Name = "labelEndCaption";
            this.labelEndCaption.Size = new System.Drawing.Size(139, 37);
            this.labelEndCaption.TabIndex = 57;
            this.labelEndCaption.Text = "End";
            this.labelEndCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEndCaption.UseMnemonic = false;
            // 
            // panelGroupLabels
            // 
            this.tableLayoutMain.SetColumnSpan(this.panelGroupLabels, 2);
            this.panelGroupLabels.Controls.Add(this.labelActiveGroup);
            this.panelGroupLabels.Controls.Add(this.labelRightGroup);
            this.panelGroupLabels.Controls.Add(this.labelLeftGroup);
            this.panelGroupLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGroupLabels.Location = new System.Drawing.Point(303, 123);
            this.panelGroupLabels.Name = "panelGroupLabels";
            this.tableLayoutMain.SetRowSpan(this.panelGroupLabels, 2);
            this.panelGroupLabels.Size = new System.Drawing.Size(594, 74);
            this.panelGroupLabels.TabIndex = 56;
            // 
            // buttonPause
            // 
            this.buttonPause.AutoSize = true;
            this.buttonPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.buttonPause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPause.Enabled = false;
            this.buttonPause.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonPause.FlatAppearance.BorderSize = 2;
            this.buttonPause.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(255)))));
            this.buttonPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.buttonPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.buttonPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPause.ForeColor = System.Drawing.Color.White;
            this.buttonPause.Location = new System.Drawing.Point(6, 84);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(201, 72);
            this.buttonPause.TabIndex = 32;
            this.buttonPause.Text = "PAUSE";
            this.buttonPause.UseCompatibleTextRendering = true;
            this.buttonPause.UseVisualStyleBackColor = false;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonEmergencyStop
            // 
            this.buttonEmergencyStop.AutoSize = true;
            this.buttonEmergencyStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.buttonEmergencyStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEmergencyStop.Enabled = false;
            this.buttonEmergencyStop.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonEmergencyStop.FlatAppearance.BorderSize = 2;
            this.buttonEmergencyStop.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(255)))));
            this.buttonEmergencyStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.buttonEmergencyStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.buttonEmergencyStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEmergencyStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEmergencyStop.ForeColor = System.Drawing.Color.White;
            this.buttonEmergencyStop.Location = new System.Drawing.Point(213, 162);
            this.buttonEmergencyStop.Name = "buttonEmergencyStop";
            this.buttonEmergencyStop.Size = new System.Drawing.Size(201, 72);
            this.buttonEmergencyStop.TabIndex = 48;
            this.buttonEmergencyStop.Text = "EMERGENCY\r\nSTOP";
            this.buttonEmergencyStop.UseCompatibleTextRendering = true;
            this.buttonEmergencyStop.UseVisualStyleBackColor = false;
            this.buttonEmergencyStop.Click += new System.EventHandler(this.buttonEmergencyStop_Click);
            // 
            // buttonStopEarly
            // 
            this.buttonStopEarly.AutoSize = true;
            this.buttonStopEarly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.buttonStopEarly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStopEarly.Enabled = false;
            this.buttonStopEarly.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonStopEarly.FlatAppearance.BorderSize = 2;
            this.buttonStopEarly.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(255)))));
            this.buttonStopEarly.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.buttonStopEarly.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.buttonStopEarly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStopEarly.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStopEarly.ForeColor = System.Drawing.Color.White;
            this.buttonStopEarly.Location = new System.Drawing.Point(213, 6);
            this.buttonStopEarly.Name = "buttonStopEarly";
            this.buttonStopEarly.Size = new System.Drawing.Size(201, 72);
            this.buttonStopEarly.TabIndex = 64;
            this.buttonStopEarly.Text = "STOP END";
            this.buttonStopEarly.UseCompatibleTextRendering = true;
            this.buttonStopEarly.UseVisualStyleBackColor = false;
            this.buttonStopEarly.Click += new System.EventHandler(this.buttonStopEarly_Click);
            // 
            // panelControlBar
            // 
            this.panelControlBar.BackColor = System.Drawing.Color.Transparent;
            this.panelControlBar.ColumnCount = 2;
            this.panelControlBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelControlBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.panelControlBar.Controls.Add(this.panelButtons, 0, 0);
            this.panelControlBar.Controls.Add(this.tableControls, 1, 0);
            this.panelControlBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlBar.Location = new System.Drawing.Point(0, 200);
            this.panelControlBar.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlBar.Name = "panelControlBar";
            this.panelControlBar.RowCount = 1;
            this.panelControlBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelControlBar.Size = new System.Drawing.Size(1200, 240);
            this.panelControlBar.TabIndex = 68;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.Transparent;
            this.panelButtons.ColumnCount = 4;
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelButtons.Controls.Add(this.button240, 0, 0);
            this.panelButtons.Controls.Add(this.button60, 0, 2);
            this.panelButtons.Controls.Add(this.button40, 1, 2);
            this.panelButtons.Controls.Add(this.button150, 0, 1);
            this.panelButtons.Controls.Add(this.button120, 1, 1);
            this.panelButtons.Controls.Add(this.button90, 2, 1);
            this.panelButtons.Controls.Add(this.button30, 2, 2);
            this.panelButtons.Controls.Add(this.button80, 3, 1);
            this.panelButtons.Controls.Add(this.button180, 2, 0);
            this.panelButtons.Controls.Add(this.button200, 1, 0);
            this.panelButtons.Controls.Add(this.button160, 3, 0);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.RowCount = 3;
            this.panelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelButtons.Size = new System.Drawing.Size(780, 240);
            this.panelButtons.TabIndex = 67;
            // 
            // button240
            // 
            this.button240.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button240.Cursor = System.Windows.Forms.Cursors.Default;
            this.button240.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button240.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button240.FlatAppearance.BorderSize = 0;
            this.button240.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button240.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button240.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button240.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button240.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button240.ForeColor = System.Drawing.Color.White;
            this.button240.Image = ((System.Drawing.Image)(resources.GetObject("button240.Image")));
            this.button240.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button240.Location = new System.Drawing.Point(3, 3);
            this.button240.Name = "button240";
            this.button240.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button240.Size = new System.Drawing.Size(189, 74);
            this.button240.TabIndex = 25;
            this.button240.Text = "240 sec";
            this.button240.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button240.UseVisualStyleBackColor = false;
            this.button240.Click += new System.EventHandler(this.button240_Click);
            // 
            // button60
            // 
            this.button60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button60.Cursor = System.Windows.Forms.Cursors.Default;
            this.button60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button60.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button60.FlatAppearance.BorderSize = 0;
            this.button60.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(255)))));
            this.button60.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button60.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button60.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button60.ForeColor = System.Drawing.Color.White;
            this.button60.Image = ((System.Drawing.Image)(resources.GetObject("button60.Image")));
            this.button60.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button60.Location = new System.Drawing.Point(3, 163);
            this.button60.Name = "button60";
            this.button60.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button60.Size = new System.Drawing.Size(189, 74);
            this.button60.TabIndex = 25;
            this.button60.Text = "60 sec";
            this.button60.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button60.UseVisualStyleBackColor = false;
            this.button60.Click += new System.EventHandler(this.button60_Click);
            // 
            // button40
            // 
            this.button40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button40.Cursor = System.Windows.Forms.Cursors.Default;
            this.button40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button40.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button40.FlatAppearance.BorderSize = 0;
            this.button40.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button40.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button40.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button40.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button40.ForeColor = System.Drawing.Color.White;
            this.button40.Image = ((System.Drawing.Image)(resources.GetObject("button40.Image")));
            this.button40.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button40.Location = new System.Drawing.Point(198, 163);
            this.button40.Name = "button40";
            this.button40.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button40.Size = new System.Drawing.Size(189, 74);
            this.button40.TabIndex = 51;
            this.button40.Text = "40 sec";
            this.button40.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button40.UseVisualStyleBackColor = false;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // button150
            // 
            this.button150.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button150.Cursor = System.Windows.Forms.Cursors.Default;
            this.button150.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button150.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button150.FlatAppearance.BorderSize = 0;
            this.button150.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button150.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button150.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button150.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button150.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button150.ForeColor = System.Drawing.Color.White;
            this.button150.Image = ((System.Drawing.Image)(resources.GetObject("button150.Image")));
            this.button150.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button150.Location = new System.Drawing.Point(3, 83);
            this.button150.Name = "button150";
            this.button150.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button150.Size = new System.Drawing.Size(189, 74);
            this.button150.TabIndex = 25;
            this.button150.Text = "150 sec";
            this.button150.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button150.UseVisualStyleBackColor = false;
            this.button150.Click += new System.EventHandler(this.button150_Click);
            // 
            // button120
            // 
            this.button120.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button120.Cursor = System.Windows.Forms.Cursors.Default;
            this.button120.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button120.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button120.FlatAppearance.BorderSize = 0;
            this.button120.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button120.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button120.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button120.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button120.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button120.ForeColor = System.Drawing.Color.White;
            this.button120.Image = ((System.Drawing.Image)(resources.GetObject("button120.Image")));
            this.button120.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button120.Location = new System.Drawing.Point(198, 83);
            this.button120.Name = "button120";
            this.button120.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button120.Size = new System.Drawing.Size(189, 74);
            this.button120.TabIndex = 25;
            this.button120.Text = "120 sec";
            this.button120.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button120.UseVisualStyleBackColor = false;
            this.button120.Click += new System.EventHandler(this.button120_Click);
            // 
            // button90
            // 
            this.button90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button90.Cursor = System.Windows.Forms.Cursors.Default;
            this.button90.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button90.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button90.FlatAppearance.BorderSize = 0;
            this.button90.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button90.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button90.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button90.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button90.ForeColor = System.Drawing.Color.White;
            this.button90.Image = ((System.Drawing.Image)(resources.GetObject("button90.Image")));
            this.button90.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button90.Location = new System.Drawing.Point(393, 83);
            this.button90.Name = "button90";
            this.button90.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button90.Size = new System.Drawing.Size(189, 74);
            this.button90.TabIndex = 25;
            this.button90.Text = "90 sec";
            this.button90.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button90.UseVisualStyleBackColor = false;
            this.button90.Click += new System.EventHandler(this.button90_Click);
            // 
            // button30
            // 
            this.button30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button30.Cursor = System.Windows.Forms.Cursors.Default;
            this.button30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button30.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button30.FlatAppearance.BorderSize = 0;
            this.button30.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button30.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button30.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button30.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button30.ForeColor = System.Drawing.Color.White;
            this.button30.Image = ((System.Drawing.Image)(resources.GetObject("button30.Image")));
            this.button30.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button30.Location = new System.Drawing.Point(393, 163);
            this.button30.Name = "button30";
            this.button30.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button30.Size = new System.Drawing.Size(189, 74);
            this.button30.TabIndex = 25;
            this.button30.Text = "30 sec";
            this.button30.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button30.UseVisualStyleBackColor = false;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // button80
            // 
            this.button80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button80.Cursor = System.Windows.Forms.Cursors.Default;
            this.button80.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button80.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button80.FlatAppearance.BorderSize = 0;
            this.button80.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button80.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button80.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button80.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button80.ForeColor = System.Drawing.Color.White;
            this.button80.Image = ((System.Drawing.Image)(resources.GetObject("button80.Image")));
            this.button80.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button80.Location = new System.Drawing.Point(588, 83);
            this.button80.Name = "button80";
            this.button80.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button80.Size = new System.Drawing.Size(189, 74);
            this.button80.TabIndex = 50;
            this.button80.Text = "80 sec";
            this.button80.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button80.UseVisualStyleBackColor = false;
            this.button80.Click += new System.EventHandler(this.button80_Click);
            // 
            // button180
            // 
            this.button180.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button180.Cursor = System.Windows.Forms.Cursors.Default;
            this.button180.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button180.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button180.FlatAppearance.BorderSize = 0;
            this.button180.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button180.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button180.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button180.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button180.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button180.ForeColor = System.Drawing.Color.White;
            this.button180.Image = ((System.Drawing.Image)(resources.GetObject("button180.Image")));
            this.button180.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button180.Location = new System.Drawing.Point(393, 3);
            this.button180.Name = "button180";
            this.button180.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button180.Size = new System.Drawing.Size(189, 74);
            this.button180.TabIndex = 25;
            this.button180.Text = "180 sec";
            this.button180.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button180.UseVisualStyleBackColor = false;
            this.button180.Click += new System.EventHandler(this.button180_Click);
            // 
            // button200
            // 
            this.button200.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button200.Cursor = System.Windows.Forms.Cursors.Default;
            this.button200.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button200.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button200.FlatAppearance.BorderSize = 0;
            this.button200.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button200.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button200.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button200.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button200.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button200.ForeColor = System.Drawing.Color.White;
            this.button200.Image = ((System.Drawing.Image)(resources.GetObject("button200.Image")));
            this.button200.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button200.Location = new System.Drawing.Point(198, 3);
            this.button200.Name = "button200";
            this.button200.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button200.Size = new System.Drawing.Size(189, 74);
            this.button200.TabIndex = 25;
            this.button200.Text = "200 sec";
            this.button200.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button200.UseVisualStyleBackColor = false;
            this.button200.Click += new System.EventHandler(this.button200_Click);
            // 
            // button160
            // 
            this.button160.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.button160.Cursor = System.Windows.Forms.Cursors.Default;
            this.button160.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button160.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button160.FlatAppearance.BorderSize = 0;
            this.button160.FlatAppearance.CheckedBackColor = System.Drawing.Color.LimeGreen;
            this.button160.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LimeGreen;
            this.button160.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.button160.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button160.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button160.ForeColor = System.Drawing.Color.White;
            this.button160.Image = ((System.Drawing.Image)(resources.GetObject("button160.Image")));
            this.button160.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button160.Location = new System.Drawing.Point(588, 3);
            this.button160.Name = "button160";
            this.button160.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button160.Size = new System.Drawing.Size(189, 74);
            this.button160.TabIndex = 25;
            this.button160.Text = "160 sec";
            this.button160.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button160.UseVisualStyleBackColor = false;
            this.button160.Click += new System.EventHandler(this.button160_Click);
            // 
            // tableControls
            // 
            this.tableControls.BackColor = System.Drawing.Color.Transparent;
            this.tableControls.ColumnCount = 2;
            this.tableControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableControls.Controls.Add(this.buttonSoundTest, 0, 2);
            this.tableControls.Controls.Add(this.buttonStartTimer, 0, 0);
            this.tableControls.Controls.Add(this.buttonPause, 0, 1);
            this.tableControls.Controls.Add(this.buttonStopEarly, 1, 0);
            this.tableControls.Controls.Add(this.buttonEF, 1, 1);
            this.tableControls.Controls.Add(this.buttonEmergencyStop, 1, 2);
            this.tableControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableControls.Location = new System.Drawing.Point(780, 0);
            this.tableControls.Margin = new System.Windows.Forms.Padding(0);
            this.tableControls.Name = "tableControls";
            this.tableControls.Padding = new System.Windows.Forms.Padding(3);
            this.tableControls.RowCount = 3;
            this.tableControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableControls.Size = new System.Drawing.Size(420, 240);
            this.tableControls.TabIndex = 69;
            // 
            // buttonSoundTest
            // 
            this.buttonSoundTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.buttonSoundTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonSoundTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSoundTest.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonSoundTest.FlatAppearance.BorderSize = 0;
            this.buttonSoundTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSoundTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSoundTest.ForeColor = System.Drawing.Color.White;
            this.buttonSoundTest.Location = new System.Drawing.Point(6, 162);
            this.buttonSoundTest.Name = "buttonSoundTest";
            this.buttonSoundTest.Size = new System.Drawing.Size(201, 72);
            this.buttonSoundTest.TabIndex = 11;
            this.buttonSoundTest.Text = "Manual\r\n BUZZER";
            this.buttonSoundTest.UseVisualStyleBackColor = false;
            this.buttonSoundTest.Click += new System.EventHandler(this.buttonSoundTest_Click);
            // 
            // buttonStartTimer
            // 
            this.buttonStartTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.buttonStartTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStartTimer.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonStartTimer.FlatAppearance.BorderSize = 2;
            this.buttonStartTimer.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(255)))));
            this.buttonStartTimer.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveBorder;
            this.buttonStartTimer.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ActiveBorder;
            this.buttonStartTimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStartTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStartTimer.ForeColor = System.Drawing.Color.White;
            this.buttonStartTimer.Location = new System.Drawing.Point(6, 6);
            this.buttonStartTimer.Name = "buttonStartTimer";
            this.buttonStartTimer.Size = new System.Drawing.Size(201, 72);
            this.buttonStartTimer.TabIndex = 44;
            this.buttonStartTimer.Text = "START\r\nNEXT";
            this.buttonStartTimer.UseVisualStyleBackColor = false;
            this.buttonStartTimer.Click += new System.EventHandler(this.buttonStartTimer_Click);
            // 
            // buttonEF
            // 
            this.buttonEF.AutoSize = true;
            this.buttonEF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.buttonEF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEF.Enabled = false;
            this.buttonEF.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonEF.FlatAppearance.BorderSize = 2;
            this.buttonEF.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(255)))));
            this.buttonEF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.buttonEF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.buttonEF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEF.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEF.ForeColor = System.Drawing.Color.White;
            this.buttonEF.Location = new System.Drawing.Point(213, 84);
            this.buttonEF.Name = "buttonEF";
            this.buttonEF.Size = new System.Drawing.Size(201, 72);
            this.buttonEF.TabIndex = 52;
            this.buttonEF.Text = "EF";
            this.buttonEF.UseCompatibleTextRendering = true;
            this.buttonEF.UseVisualStyleBackColor = false;
            this.buttonEF.Click += new System.EventHandler(this.buttonEF_Click);
            // 
            // panelAbout
            // 
            this.panelAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.panelAbout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAbout.Location = new System.Drawing.Point(0, 1320);
            this.panelAbout.Name = "panelAbout";
            this.panelAbout.Size = new System.Drawing.Size(1200, 180);
            this.panelAbout.TabIndex = 63;
            this.panelAbout.Visible = false;
            // 
            // panelTimermanual
            // 
            this.panelTimermanual.AutoScroll = true;
            this.panelTimermanual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.panelTimermanual.ColumnCount = 3;
            this.panelTimermanual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelTimermanual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelTimermanual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelTimermanual.Controls.Add(this.panelRed, 0, 0);
            this.panelTimermanual.Controls.Add(this.panelGreen, 1, 0);
            this.panelTimermanual.Controls.Add(this.panelYellow, 2, 0);
            this.panelTimermanual.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTimermanual.Location = new System.Drawing.Point(0, 1200);
            this.panelTimermanual.Name = "panelTimermanual";
            this.panelTimermanual.RowCount = 1;
            this.panelTimermanual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelTimermanual.Size = new System.Drawing.Size(1200, 120);
            this.panelTimermanual.TabIndex = 66;
            this.panelTimermanual.Visible = false;
            // 
            // panelGreen
            // 
            this.panelGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(255)))));
            this.panelGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGreen.Controls.Add(this.groupBoxGreen);
            this.panelGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGreen.Location = new System.Drawing.Point(399, 0);
            this.panelGreen.Margin = new System.Windows.Forms.Padding(0);
            this.panelGreen.Name = "panelGreen";
            this.panelGreen.Padding = new System.Windows.Forms.Padding(20);
            this.panelGreen.Size = new System.Drawing.Size(399, 120);
            this.panelGreen.TabIndex = 54;
            // 
            // panelDisplayText
            // 
            this.panelDisplayText.ColumnCount = 2;
            this.panelDisplayText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.66667F));
            this.panelDisplayText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.33333F));
            this.panelDisplayText.Controls.Add(this.tableLayoutInstructions, 1, 0);
            this.panelDisplayText.Controls.Add(this.tableLayoutLedTitle, 0, 0);
            this.panelDisplayText.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisplayText.Location = new System.Drawing.Point(0, 440);
            this.panelDisplayText.Name = "panelDisplayText";
            this.panelDisplayText.RowCount = 1;
            this.panelDisplayText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelDisplayText.Size = new System.Drawing.Size(1200, 180);
            this.panelDisplayText.TabIndex = 68;
            // 
            // tableLayoutInstructions
            // 
            this.tableLayoutInstructions.ColumnCount = 1;
            this.tableLayoutInstructions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutInstructions.Controls.Add(this.labelInstruction5, 0, 5);
            this.tableLayoutInstructions.Controls.Add(this.labelInstruction4, 0, 4);
            this.tableLayoutInstructions.Controls.Add(this.labelInstruction3, 0, 3);
            this.tableLayoutInstructions.Controls.Add(this.labelInstruction2, 0, 2);
            this.tableLayoutInstructions.Controls.Add(this.labelInstruction1, 0, 1);
            this.tableLayoutInstructions.Controls.Add(this.labelInstructionsTitle, 0, 0);
            this.tableLayoutInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutInstructions.Location = new System.Drawing.Point(503, 3);
            this.tableLayoutInstructions.Name = "tableLayoutInstructions";
            this.tableLayoutInstructions.RowCount = 6;
            this.tableLayoutInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutInstructions.Size = new System.Drawing.Size(694, 174);
            this.tableLayoutInstructions.TabIndex = 0;
            // 
            // labelInstruction5
            // 
            this.labelInstruction5.AutoSize = true;
            this.labelInstruction5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstruction5.ForeColor = System.Drawing.Color.White;
            this.labelInstruction5.Location = new System.Drawing.Point(3, 140);
            this.labelInstruction5.Name = "labelInstruction5";
            this.labelInstruction5.Size = new System.Drawing.Size(688, 34);
            this.labelInstruction5.TabIndex = 5;
            this.labelInstruction5.Text = "5. EMERGENCY STOP is for emergencies only - END and TURN do NOT move";
            this.labelInstruction5.Visible = false;
            // 
            // labelInstruction4
            // 
            this.labelInstruction4.AutoSize = true;
            this.labelInstruction4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstruction4.ForeColor = System.Drawing.Color.White;
            this.labelInstruction4.Location = new System.Drawing.Point(3, 112);
            this.labelInstruction4.Name = "labelInstruction4";
            this.labelInstruction4.Size = new System.Drawing.Size(688, 28);
            this.labelInstruction4.TabIndex = 4;
            this.labelInstruction4.Text = "4. If EF, press EF button and the sequence will stop without buzzer";
            // 
            // labelInstruction3
            // 
            this.labelInstruction3.AutoSize = true;
            this.labelInstruction3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstruction3.ForeColor = System.Drawing.Color.White;
            this.labelInstruction3.Location = new System.Drawing.Point(3, 84);
            this.labelInstruction3.Name = "labelInstruction3";
            this.labelInstruction3.Size = new System.Drawing.Size(688, 28);
            this.labelInstruction3.TabIndex = 3;
            this.labelInstruction3.Text = "3. All archers finished early? Press STOP TURN / STOP END to continue";
            // 
            // labelInstruction2
            // 
            this.labelInstruction2.AutoSize = true;
            this.labelInstruction2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstruction2.ForeColor = System.Drawing.Color.White;
            this.labelInstruction2.Location = new System.Drawing.Point(3, 56);
            this.labelInstruction2.Name = "labelInstruction2";
            this.labelInstruction2.Size = new System.Drawing.Size(688, 28);
            this.labelInstruction2.TabIndex = 2;
            this.labelInstruction2.Text = "2. To change next sequence, press SPACEBAR, ENTER or START";
            // 
            // labelInstruction1
            // 
            this.labelInstruction1.AutoSize = true;
            this.labelInstruction1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstruction1.ForeColor = System.Drawing.Color.White;
            this.labelInstruction1.Location = new System.Drawing.Point(3, 28);
            this.labelInstruction1.Name = "labelInstruction1";
            this.labelInstruction1.Size = new System.Drawing.Size(688, 28);
            this.labelInstruction1.TabIndex = 1;
            this.labelInstruction1.Text = "1. Select required SEQUENCE, TIMING and press START";
            // 
            // labelInstructionsTitle
            // 
            this.labelInstructionsTitle.AutoSize = true;
            this.labelInstructionsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstructionsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstructionsTitle.ForeColor = System.Drawing.Color.White;
            this.labelInstructionsTitle.Location = new System.Drawing.Point(3, 0);
            this.labelInstructionsTitle.Name = "labelInstructionsTitle";
            this.labelInstructionsTitle.Size = new System.Drawing.Size(688, 28);
            this.labelInstructionsTitle.TabIndex = 0;
            this.labelInstructionsTitle.Text = "Instructions :";
            // 
            // tableLayoutLedTitle
            // 
            this.tableLayoutLedTitle.ColumnCount = 2;
            this.tableLayoutLedTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.4251F));
            this.tableLayoutLedTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.5749F));
            this.tableLayoutLedTitle.Controls.Add(this.labelSubText, 0, 2);
            this.tableLayoutLedTitle.Controls.Add(this.textBoxSubText, 1, 2);
            this.tableLayoutLedTitle.Controls.Add(this.labelLedTitleHint, 0, 0);
            this.tableLayoutLedTitle.Controls.Add(this.textBoxPrimaryText, 1, 1);
            this.tableLayoutLedTitle.Controls.Add(this.labelPrimaryText, 0, 1);
            this.tableLayoutLedTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutLedTitle.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutLedTitle.Name = "tableLayoutLedTitle";
            this.tableLayoutLedTitle.RowCount = 4;
            this.tableLayoutLedTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutLedTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutLedTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutLedTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutLedTitle.Size = new System.Drawing.Size(494, 174);
            this.tableLayoutLedTitle.TabIndex = 1;
            // 
            // labelSubText
            // 
            this.labelSubText.AutoSize = true;
            this.labelSubText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSubText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubText.ForeColor = System.Drawing.Color.White;
            this.labelSubText.Location = new System.Drawing.Point(3, 86);
            this.labelSubText.Name = "labelSubText";
            this.labelSubText.Size = new System.Drawing.Size(168, 43);
            this.labelSubText.TabIndex = 5;
            this.labelSubText.Text = "Sub Text";
            this.labelSubText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxSubText
            // 
            this.textBoxSubText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSubText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSubText.Location = new System.Drawing.Point(177, 89);
            this.textBoxSubText.MaxLength = 18;
            this.textBoxSubText.Name = "textBoxSubText";
            this.textBoxSubText.Size = new System.Drawing.Size(314, 35);
            this.textBoxSubText.TabIndex = 3;
            this.textBoxSubText.TextChanged += new System.EventHandler(this.textBoxSubText_TextChanged);
            // 
            // labelLedTitleHint
            // 
            this.labelLedTitleHint.AutoSize = true;
            this.tableLayoutLedTitle.SetColumnSpan(this.labelLedTitleHint, 2);
            this.labelLedTitleHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLedTitleHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLedTitleHint.ForeColor = System.Drawing.Color.White;
            this.labelLedTitleHint.Location = new System.Drawing.Point(3, 0);
            this.labelLedTitleHint.Name = "labelLedTitleHint";
            this.labelLedTitleHint.Size = new System.Drawing.Size(488, 43);
            this.labelLedTitleHint.TabIndex = 1;
            this.labelLedTitleHint.Text = "Insert Tournament Short Name, Year etc";
            this.labelLedTitleHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPrimaryText
            // 
            this.textBoxPrimaryText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPrimaryText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPrimaryText.Location = new System.Drawing.Point(177, 46);
            this.textBoxPrimaryText.MaxLength = 10;
            this.textBoxPrimaryText.Name = "textBoxPrimaryText";
            this.textBoxPrimaryText.Size = new System.Drawing.Size(314, 35);
            this.textBoxPrimaryText.TabIndex = 2;
            this.textBoxPrimaryText.TextChanged += new System.EventHandler(this.textBoxPrimaryText_TextChanged);
            // 
            // labelPrimaryText
            // 
            this.labelPrimaryText.AutoSize = true;
            this.labelPrimaryText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPrimaryText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrimaryText.ForeColor = System.Drawing.Color.White;
            this.labelPrimaryText.Location = new System.Drawing.Point(3, 43);
            this.labelPrimaryText.Name = "labelPrimaryText";
            this.labelPrimaryText.Size = new System.Drawing.Size(168, 43);
            this.labelPrimaryText.TabIndex = 4;
            this.labelPrimaryText.Text = "Primary Text";
            this.labelPrimaryText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSecArcher
            // 
            this.labelSecArcher.AutoSize = true;
            this.labelSecArcher.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutMain.SetColumnSpan(this.labelSecArcher, 2);
            this.labelSecArcher.Dock = DockStyle.Fill;
            this.labelSecArcher.Font = new System.Drawing.Font("Arial Black", 50F, System.Drawing.FontStyle.Bold);
            this.labelSecArcher.ForeColor = System.Drawing.Color.Red;
            this.labelSecArcher.Location = new System.Drawing.Point(300, 0);
            this.labelSecArcher.Margin = new Padding(0);
            this.labelSecArcher.Name = "labelSecArcher";
            this.tableLayoutMain.SetRowSpan(this.labelSecArcher, 2);
            this.labelSecArcher.Size = new System.Drawing.Size(600, 120);
            this.labelSecArcher.TabIndex = 56;
            this.labelSecArcher.Text = "000";
            this.labelSecArcher.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSecArcher.UseMnemonic = false;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.BackColor = System.Drawing.Color.Black;
            this.tableLayoutMain.ColumnCount = 4;
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutMain.Controls.Add(this.comboBoxSound, 0, 1);
            this.tableLayoutMain.Controls.Add(this.labelSecArcher, 1, 0);
            this.tableLayoutMain.Controls.Add(this.tableLayoutEnd, 0, 2);
            this.tableLayoutMain.Controls.Add(this.tableLayoutTurn, 3, 2);
            this.tableLayoutMain.Controls.Add(this.panelGroupLabels, 1, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 4;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Size = new System.Drawing.Size(1200, 200);
            this.tableLayoutMain.TabIndex = 64;
            // 
            // comboBoxSound
            // 
            this.comboBoxSound.FormattingEnabled = true;
            this.comboBoxSound.Location = new System.Drawing.Point(4, 65);
            this.comboBoxSound.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxSound.Name = "comboBoxSound";
            this.comboBoxSound.Size = new System.Drawing.Size(80, 28);
            this.comboBoxSound.TabIndex = 10;
            this.comboBoxSound.Visible = false;
            // 
            // TimerControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.panelTimermanual);
            this.Controls.Add(this.panelDisplayText);
            this.Controls.Add(this.panelControlBar);
            this.Controls.Add(this.panelAbout);
            this.Controls.Add(this.tableLayoutMain);
            this.Controls.Add(this.btnClose);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "TimerControlPanel";
            this.Size = new System.Drawing.Size(1200, 1500);
            this.Load += new System.EventHandler(this.TimerControlPanel_Load);
            this.panelRed.ResumeLayout(false);
            this.groupBoxRed.ResumeLayout(false);
            this.groupBoxRed.PerformLayout();
            this.panelYellow.ResumeLayout(false);
            this.groupBoxYellow.ResumeLayout(false);
            this.groupBoxYellow.PerformLayout();
            this.groupBoxGreen.ResumeLayout(false);
            this.groupBoxGreen.PerformLayout();
            this.tableLayoutTurn.ResumeLayout(false);
            this.tableLayoutTurn.PerformLayout();
            this.tableLayoutEnd.ResumeLayout(false);
            this.tableLayoutEnd.PerformLayout();
            this.panelGroupLabels.ResumeLayout(false);
            this.panelControlBar.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.tableControls.ResumeLayout(false);
            this.tableControls.PerformLayout();
            this.panelTimermanual.ResumeLayout(false);
            this.panelGreen.ResumeLayout(false);
            this.panelDisplayText.ResumeLayout(false);
            this.tableLayoutInstructions.ResumeLayout(false);
            this.tableLayoutInstructions.PerformLayout();
            this.tableLayoutLedTitle.ResumeLayout(false);
            this.tableLayoutLedTitle.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
