/*
 * Runs the archery round timer screen: button clicks, arrow and Enter keys, and three one-second
 * WinForms timers all go to a shared TimerEngine. The engine returns lists of TimerEffect, which
 * TimerEffectApplier turns into changes on the labels, buttons, timers, external display and
 * sound. The engine's round position (roundStep, stepSecondsLeft, stepSecondsTotal) is also kept
 * in this control's fields. Each engine call is therefore preceded by SyncEngineStateFromFields
 * and followed by SyncFieldsFromEngineState. Preset buttons and the manual red/green/yellow combos
 * go through TimingPresetController, LED options through LedSettingsController, and the About
 * panel through AboutPanelController.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using ArcheryTimerSystem.Display;
using ArcheryTimerSystem.Services;
using ArcheryTimerSystem.Sound;
using ArcheryTimerSystem.License;
using ArcheryTimerSystem.Timing;
using ArcheryTimerSystem.Utils;
using System.ComponentModel;

namespace ArcheryTimerSystem
{
    public partial class TimerControlPanel : UserControl
    {
        /// <summary>
        /// Mirror of the engine's round state; it is pushed into the engine before each call and
        /// copied back after it, so changing it without a sync leaves the two apart.
        /// </summary>
        int stepSecondsLeft;
        int stepSecondsTotal;
        int roundStep;
        /// <summary>
        /// Set only by the Pause button; while it is true, Start just re-enables timerRound and
        /// returns without touching the engine.
        /// </summary>
        bool paused;

        // Services
        private ISoundService soundService;
        /// <summary>
        /// Created by the field initializer, so it exists even in the designer, where the
        /// constructor returns before any service is built.
        /// </summary>
        private readonly TimerEngine _timerEngine = new TimerEngine();
        private DisplayService _displayService;
        private SettingsService _settingsService;

        // Controllers for the effects, timing presets, LED settings and About panel.
        private TimerEffectApplier _effects;
        private TimingPresetController _timing;
        private LedSettingsController _ledSettings;
        private AboutPanelController _about;

        // Wall-clock countdown timer.
        private readonly Timer timerCountdown = new Timer { Interval = 1000 };

        /// <summary>
        /// Hidden keeps the designer from writing this property into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IExternalDisplay ExternalDisplay { get; }

        /// <summary>
        /// At design time both dependencies are passed as null, so no LED form or sound service is
        /// created inside the designer.
        /// </summary>
        public TimerControlPanel()
            : this(
                externalDisplay: LicenseManager.UsageMode == LicenseUsageMode.Designtime ? null : new LedDisplayForm(),
                soundSvc: LicenseManager.UsageMode == LicenseUsageMode.Designtime ? null : new SoundService())
        {
        }

        public TimerControlPanel(IExternalDisplay externalDisplay, ISoundService soundSvc)
        {
            // Read once here; the same check gates the early return below.
            bool isDesigner = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            InitializeComponent();

            // In the designer the constructor stops here, so every service and controller stays
            // null; later code reaches _displayService only through ?. for that reason.
            if (isDesigner)
                return;

            // Get-only, so it can be set only here; Load returns early when it is null.
            ExternalDisplay = externalDisplay;
            soundService = soundSvc;
            _displayService = new DisplayService(externalDisplay);
            _settingsService = new SettingsService();

            // Applies timer effects to the labels, buttons, timers, display and sound.
            _effects = new TimerEffectApplier(
                new EffectTargets
                {
                    TimeLabel = labelSecArcher,
                    LeftGroup = labelLeftGroup,
                    RightGroup = labelRightGroup,
                    ActiveGroup = labelActiveGroup,
                    EndValue = labelEndValue,
                    TurnValue = labelTurnValue,
                    Pause = buttonPause,
                    EmergencyStop = buttonEmergencyStop,
                    EF = buttonEF,
                    StopEarly = buttonStopEarly,
                    RoundTimer = timerRound,
                    IdleTimer = timerIdleDisplay,
                    CountdownTimer = timerCountdown
                },
                _displayService,
                soundService,
                _timerEngine,
                StopRound);

            // Reads nothing yet; LoadAndApply runs later in Load, once the control is on a form.
            _ledSettings = new LedSettingsController(externalDisplay, _displayService);
            // The two info labels are created in code rather than by the designer and handed to
            // the About controller to place on panelAbout.
            lblVersionSerial = AboutPanelController.CreateInfoLabel("lblVersionSerial", "Version 20.0.0 | Serial: N/A");
            lblLicenseStatus = AboutPanelController.CreateInfoLabel("lblLicenseStatus", "License: TRIAL");
            // RefreshLicenseGating is passed as a callback so the About panel can ask the hosting
            // MainForm to re-gate features.
            _about = new AboutPanelController(panelAbout, lblVersionSerial, lblLicenseStatus, this,
                RefreshLicenseGating);
            _about.Build();

            // Timing mode, presets and preset-button enabling.
            _timing = new TimingPresetController(
                _timerEngine,
                panelTimermanual,
                comboBoxTimerSetting,
                comboBoxSecondYellow,
                comboBoxSecondRed,
                PresetButtonMap(),
                () => LicenseService.IsLicensed() || LicenseService.IsTrialEnabled(),
                () => roundStep == 0
                    && _timerEngine.Sequence.Phase != SessionPhase.Countdown,
                ApplyTimerEffects);

            // Must run before InitializeComponentsForMode, which reads _timing.IsManualOn and may
            // call _timing.ResetInputsToDefaults.
            _timing.CreateControls();
            // Also fills comboBoxSound, so it must run before InitializeSoundPlayer, which reads
            // the selected sound name.
            InitializeComponentsForMode();
            InitializeSoundPlayer();
            // timerCountdown is built in code, so its Tick handler is attached here instead of in
            // InitializeComponent.
            timerCountdown.Tick += timerCountdown_Tick;
        }

        // Maps the fixed preset buttons to their seconds.
        private (int seconds, Button button)[] PresetButtonMap()
        {
            // Eleven fixed pairs; the seconds here match the ApplyPreset values used by the
            // matching button handlers further down.
            return new (int seconds, Button button)[]
            {
                (30, button30), (40, button40), (60, button60), (80, button80), (90, button90), (120, button120), (150, button150),
                (160, button160), (180, button180), (200, button200), (240, button240)
            };
        }

        // Delegates to the LED/settings controller.
        public void ApplySliderValue(string name, int value) => _ledSettings.ApplySliderValue(name, value);
        public ArcheryTimerSystem.Utils.LED1Settings GetCurrentSliderSettings() => _ledSettings.GetCurrentSliderSettings();
        public void SetLED2Enabled(bool enabled) => _ledSettings.SetLED2Enabled(enabled);
        public bool GetLED2Enabled() => _ledSettings.GetLED2Enabled();
        public void ToggleSimpleMode() => _ledSettings.ToggleSimpleMode();
        public void SetSimpleModeEnabled(bool enabled) => _ledSettings.SetSimpleModeEnabled(enabled);
        public bool GetSimpleModeEnabled() => _ledSettings.GetSimpleModeEnabled();
        public void ToggleRotateMode() => _ledSettings.ToggleRotateMode();
        public void SetRotateModeEnabled(bool enabled) => _ledSettings.SetRotateModeEnabled(enabled);
        public bool GetRotateModeEnabled() => _ledSettings.GetRotateModeEnabled();

        /// <summary>
        /// Brings the inputs back to their starting state; it runs from the constructor and again
        /// from ResetInitialValues.
        /// </summary>
        private void InitializeComponentsForMode()
        {
            // The idle display timer stays off until StopRound turns it on again.
            timerIdleDisplay.Enabled = false;

            // The fill is guarded, so repeat calls from ResetInitialValues do not duplicate the
            // combo items.
            setInitialComboboxTimerAll();

            // Preset mode is forced back to its defaults here.
            if (!_timing.IsManualOn)
                setComboSelectedIndex();
            // Rebuilds the sound list from the embedded resource set and selects the first entry
            // if there is one.
            checkresources();

            // _displayService is null only in the designer, where this path is not reached; the ?.
            // keeps the call harmless anyway.
            _displayService?.UpdateMainTime(labelSecArcher);
            _displayService?.UpdateGroupLabels(labelLeftGroup, labelRightGroup);

            buttonNext.Visible = true;
            buttonPrev.Visible = true;

            // Re-applies the current mode so the manual panel and preset buttons match it after a
            // reset.
            _timing.SetManualMode(_timing.IsManualOn);
        }

        /// <summary>
        /// Sets the highlight colours first, then either resumes a paused round or starts the next
        /// step from the engine.
        /// </summary>
        private void buttonStartTimer_Click(object sender, EventArgs e)
        {
            buttonStartTimer.BackColor = Color.LimeGreen;
            buttonPause.BackColor = Color.FromArgb(0, 150, 255);
            buttonEmergencyStop.BackColor = Color.FromArgb(160, 0, 0);
            buttonEF.BackColor = Color.FromArgb(0, 150, 255);
            buttonStopEarly.BackColor = Color.FromArgb(0, 150, 255);

            // Resume path: the engine is not called, so the round continues from the
            // stepSecondsLeft it had when paused.
            if (paused)
            {
                timerRound.Enabled = true;
                paused = false;
                buttonPause.Enabled = true;
                return;
            }

            // Push fields, let the engine leave idle, then pull its state back before deciding
            // whether to advance.
            SyncEngineStateFromFields();
            _timerEngine.StartFromIdle();
            SyncFieldsFromEngineState();

            // The step is advanced when roundStep is 0 or even. For example, 0 or 2 advances,
            // while 1 or 3 leaves the running step as it is.
            if (roundStep == 0)
            {
                AdvanceRoundStepViaEngine();
            }
            else if (roundStep % 2 == 0)
            {
                AdvanceRoundStepViaEngine();
            }

            // In either branch the pause, emergency stop, EF and stop buttons end up enabled for
            // the running round.
            if (!paused)
            {
                buttonPause.Enabled = true;
                buttonEmergencyStop.Enabled = true;
                buttonEF.Enabled = true;
                buttonStopEarly.Enabled = true;
            }
            else
            {
                paused = false;
                buttonPause.Enabled = true;
                buttonEmergencyStop.Enabled = true;
                buttonEF.Enabled = true;
                buttonStopEarly.Enabled = true;
            }
        }

        /// <summary>
        /// The engine decides what an emergency stop changes; its effects are applied after the
        /// fields are synced back.
        /// </summary>
        private void buttonEmergencyStop_Click(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.EmergencyStop();
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        /// <summary>
        /// Passes the engine's current prep and yellow seconds; ApplyAdvanceEffects syncs the
        /// fields back itself, so there is no sync after the call.
        /// </summary>
        private void buttonStopEarly_Click(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.StopTurnEarly(_timerEngine.Settings.PrepSeconds, _timerEngine.Settings.YellowSeconds);

            ApplyAdvanceEffects(effects);
        }

        /// <summary>
        /// Called by TimerEffectApplier through the callback given in the constructor, when an
        /// effect ends the round.
        /// </summary>
        private void StopRound(bool playBuzzer)
        {
            timerRound.Enabled = false;
            timerIdleDisplay.Enabled = true;
            paused = false;
            // Shows the full-time display for the current yellow setting before the buttons go
            // back to idle colours.
            ApplyTimerEffects(_timerEngine.FullTimeDisplayEffects(_timerEngine.Settings.YellowSeconds));
            // The returned task is not awaited, so the buzzer plays while the UI carries on.
            if (playBuzzer)
                PlayBuzzerThriceAsync();

            buttonStartTimer.BackColor = Color.FromArgb(0, 150, 255);
            buttonPause.BackColor = Color.FromArgb(0, 150, 255);
            buttonEmergencyStop.BackColor = Color.Red;
            buttonEF.BackColor = Color.FromArgb(0, 150, 255);
            buttonStopEarly.BackColor = Color.FromArgb(0, 150, 255);
        }

        /// <summary>
        /// Stops only the WinForms timer; the engine state stays as it is so Start can resume it.
        /// </summary>
        private void buttonPause_Click(object sender, EventArgs e)
        {
            buttonPause.BackColor = Color.Red;
            buttonStartTimer.BackColor = Color.FromArgb(0, 150, 255);
            buttonEmergencyStop.BackColor = Color.FromArgb(160, 0, 0);
            buttonEF.BackColor = Color.FromArgb(0, 150, 255);
            buttonStopEarly.BackColor = Color.FromArgb(0, 150, 255);
            timerRound.Enabled = false;
            paused = true;
            buttonPause.Enabled = false;

            // The Start button's enabled state follows the engine's CanStartRound, not the paused
            // flag.
            UpdateStartEnabled();
        }

        /// <summary>
        /// Ends the sequence locally without calling the engine and without sounding the buzzer.
        /// </summary>
        private void buttonEF_Click(object sender, EventArgs e)
        {
            buttonStartTimer.BackColor = Color.FromArgb(0, 150, 255);
            buttonPause.BackColor = Color.FromArgb(0, 150, 255);
            buttonEmergencyStop.BackColor = Color.FromArgb(160, 0, 0);
            buttonEF.BackColor = Color.Red;
            UpdateStartEnabled();

            paused = false;
            timerRound.Enabled = false;
            buttonPause.Enabled = false;
            buttonEmergencyStop.Enabled = false;
            buttonEF.Enabled = false;
            buttonStopEarly.Enabled = false;
            // Only the field is reset here; the engine receives the 0 on the next
            // SyncEngineStateFromFields.
            roundStep = 0;

            labelSecArcher.Text = "EF";
            labelSecArcher.ForeColor = Color.Red;
            _displayService?.UpdateMainTime(labelSecArcher);
        }

        /// <summary>
        /// Used only by StopRound, which does not await it.
        /// </summary>
        private Task PlayBuzzerThriceAsync()
        {
            return soundService.PlayThriceAsync();
        }

        /// <summary>
        /// Runs after checkresources, so it uses the first sound resource, or "buzzer" when the
        /// list is empty.
        /// </summary>
        private void InitializeSoundPlayer()
        {
            try
            {
                // Any exception from initialising the sound is swallowed, so a missing sound does
                // not stop construction.
                string selectedSound = comboBoxSound.SelectedItem?.ToString() ?? "buzzer";
                soundService.Initialize(selectedSound);
                Logger.Log($"Initialized sound resource: {selectedSound}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The external display and saved LED settings are applied here rather than in the
        /// constructor because both need the control to be loaded.
        /// </summary>
        private void TimerControlPanel_Load(object sender, EventArgs e)
        {
            // ExternalDisplay is null in the designer or when a caller passes null, and then none
            // of the setup below runs.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || ExternalDisplay == null) return;

            _ledSettings.LoadAndApply();
            _displayService?.CheckScreenConfiguration();

            // Render the current sequence state on first load.
            RenderSequence(_timerEngine.Sequence.Describe());
            UpdateStartEnabled();
            _about.RefreshInfo();
        }

        /// <summary>
        /// Next, Prev, Up and Down all use the same pattern: push fields, call one engine move,
        /// pull fields, apply effects.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.AdvanceNext();
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.AdvancePrev();
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        private void buttonUP_Click(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.AdvanceUp();
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.AdvanceDown();
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        /// <summary>
        /// Maps the arrow keys and Enter to the sequence moves and Start, but only while focus is
        /// not in an editable control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While a text, list or number box is being edited, the arrows and Enter stay with it.
            if (ActiveControl is TextBoxBase || ActiveControl is ComboBox || ActiveControl is UpDownBase)
                return base.ProcessCmdKey(ref msg, keyData);

            // keyData is compared exactly, so the same key with Shift, Ctrl or Alt held does not
            // match and goes to the base handler.
            if (keyData == Keys.Up)
            {
                buttonUP_Click(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Down)
            {
                buttonDown_Click(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Left)
            {
                buttonPrev_Click(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Right)
            {
                buttonNext_Click(this, EventArgs.Empty);
                return true;
            }
            // Enter is consumed even when no round can start, so it never reaches a focused button
            // as a click.
            if (keyData == Keys.Return)
            {
                // Only start when the active phase can actually run a round.
                if (_timerEngine.Sequence.CanStartRound)
                    buttonStartTimer_Click(this, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Re-initialises the sound service with the selected entry on each press, so a new choice
        /// is heard at once.
        /// </summary>
        private void buttonSoundTest_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedResource = comboBoxSound.SelectedItem?.ToString() ?? "buzzer";
                soundService.Initialize(selectedResource);
                soundService.PlayOnceAsync();
            }
            catch (Exception ex)
            {
                // Failures are reported with the message and stack trace instead of being
                // swallowed as at startup.
                MessageBox.Show(ex.Message + ": " + ex.StackTrace.ToString(), "Error");
            }
        }

        /// <summary>
        /// Fills each of the three combos with 0 to 300, 301 items, so a SelectedIndex equals its
        /// value in seconds.
        /// </summary>
        public void setInitialComboboxTimerAll()
        {
            // Only the green combo is checked; all three are filled together, so its count stands
            // for all of them.
            if (comboBoxTimerSetting.Items.Count > 0) return;

            for (int i = 0; i <= 300; i++)
            {
                comboBoxTimerSetting.Items.Add(i);
            }

            for (int i = 0; i <= 300; i++)
            {
                comboBoxSecondYellow.Items.Add(i);
            }

            for (int i = 0; i <= 300; i++)
            {
                comboBoxSecondRed.Items.Add(i);
            }
        }

        /// <summary>
        /// Because index equals seconds, the green combo is set to 210 seconds and the others to
        /// the TimingSettings defaults; each default must be between 0 and 300 or the assignment
        /// throws.
        /// </summary>
        public void setComboSelectedIndex()
        {
            _timing.ResetInputsToDefaults();
            comboBoxSecondRed.SelectedIndex = TimingSettings.DefaultPrepSeconds;
            comboBoxTimerSetting.SelectedIndex = 210;
            comboBoxSecondYellow.SelectedIndex = TimingSettings.DefaultYellowSeconds;
        }

        /// <summary>
        /// Clears first so a reset replaces the list rather than appending to it.
        /// </summary>
        private void checkresources()
        {
            comboBoxSound.Items.Clear();
            foreach (var name in GetResourceNames(GetType().Assembly, System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                comboBoxSound.Items.Add(name);
            }
            if (comboBoxSound.Items.Count > 0)
            {
                comboBoxSound.SelectedIndex = 0;
            }
        }

        private void button240_Click(object sender, EventArgs e) => _timing.ApplyPreset(240);
        private void button200_Click(object sender, EventArgs e) => _timing.ApplyPreset(200);
        private void button180_Click(object sender, EventArgs e) => _timing.ApplyPreset(180);
        private void button160_Click(object sender, EventArgs e) => _timing.ApplyPreset(160);
        private void button150_Click(object sender, EventArgs e) => _timing.ApplyPreset(150);
        private void button120_Click(object sender, EventArgs e) => _timing.ApplyPreset(120);
        private void button90_Click(object sender, EventArgs e) => _timing.ApplyPreset(90);
        private void button80_Click(object sender, EventArgs e) => _timing.ApplyPreset(80);
        private void button60_Click(object sender, EventArgs e) => _timing.ApplyPreset(60);
        private void button40_Click(object sender, EventArgs e) => _timing.ApplyPreset(40);
        private void button30_Click(object sender, EventArgs e) => _timing.ApplyPreset(30);

        /// <summary>
        /// Lists the keys of the embedded resource named after the assembly plus
        /// ".Properties.ResourceSound", for example MyApp.Properties.ResourceSound.
        /// </summary>
        private List<string> GetResourceNames(Assembly asm, System.Globalization.CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager($"{asm.GetName().Name}.Properties.ResourceSound", asm);
            // The true, true arguments load the set if needed and fall back to parent cultures, so
            // a neutral-culture set is still found.
            ResourceSet rs = rm.GetResourceSet(culture, true, true);

            var names = new List<string>();
            foreach (DictionaryEntry p in rs)
            {
                names.Add((string)p.Key);
            }

            // Only the key strings are kept, so the loaded resource set can be released before
            // returning.
            rm.ReleaseAllResources();
            return names;
        }

        /// <summary>
        /// Uses the engine's current prep and yellow seconds; ApplyAdvanceEffects syncs the fields
        /// afterwards.
        /// </summary>
        private void AdvanceRoundStepViaEngine()
        {
            SyncEngineStateFromFields();
            ApplyAdvanceEffects(_timerEngine.AdvanceRoundStep(_timerEngine.Settings.PrepSeconds, _timerEngine.Settings.YellowSeconds));
        }

        // Apply advance effects, then mirror the current countdown value back into
        // the label text so advances that reset the countdown still refresh the display.
        private void ApplyAdvanceEffects(List<TimerEffect> effects)
        {
            // When the engine is idle there is no countdown to show, so nothing is added to the
            // list.
            if (!_timerEngine.IsIdle)
            {
                // FormatMasa may return null, and then no text effect is added. Note that the
                // caller's list is changed in place.
                var text = TimerEngine.FormatMasa(_timerEngine.StepSecondsLeft);
                if (text != null)
                    effects.Add(TimerEffect.SetCountdownText(text));
            }

            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        /// <summary>
        /// Every effect goes through this one applier, which holds all the target controls set up
        /// in the constructor.
        /// </summary>
        private void ApplyTimerEffects(List<TimerEffect> effects)
        {
            _effects.Apply(effects);
        }

        private void RenderSequence(SequenceState state)
        {
            _effects.RenderSequence(state);
        }

        /// <summary>
        /// Must run before each engine call so the engine sees changes made directly to the fields,
        /// such as EF setting roundStep to 0.
        /// </summary>
        private void SyncEngineStateFromFields()
        {
            _timerEngine.RoundStep = roundStep;
            _timerEngine.StepSecondsLeft = stepSecondsLeft;
            _timerEngine.StepSecondsTotal = stepSecondsTotal;
        }

        /// <summary>
        /// Must run after each engine call; otherwise the next push would overwrite the engine's
        /// new state with old values.
        /// </summary>
        private void SyncFieldsFromEngineState()
        {
            roundStep = _timerEngine.RoundStep;
            stepSecondsLeft = _timerEngine.StepSecondsLeft;
            stepSecondsTotal = _timerEngine.StepSecondsTotal;
        }

        /// <summary>
        /// Fires every 1000 ms while a round runs; Pause and StopRound turn it off.
        /// </summary>
        private void timerRound_Tick(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.OnRoundTick(_timerEngine.Settings.PrepSeconds, _timerEngine.Settings.YellowSeconds);
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        /// <summary>
        /// Runs only after StopRound enables it, and drives the idle display with the yellow
        /// setting.
        /// </summary>
        private void timerIdleDisplay_Tick(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.OnIdleDisplayTick(_timerEngine.Settings.YellowSeconds);
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        /// <summary>
        /// Attached in the constructor; the countdown timer is switched on and off only through
        /// effects and ResetInitialValues.
        /// </summary>
        private void timerCountdown_Tick(object sender, EventArgs e)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.OnCountdownTick();
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
        }

        /// <summary>
        /// Two groups show the left and right labels; any other count shows the single active-group
        /// label instead.
        /// </summary>
        public void SelectMode(ShootingMode mode)
        {
            _timerEngine.ConfigureGroups(ShootingModes.GroupCount(mode), ShootingModes.GroupNames(mode));

            bool dual = _timerEngine.Sequence.GroupCount == 2;
            labelLeftGroup.Visible = dual;
            labelRightGroup.Visible = dual;
            labelActiveGroup.Visible = !dual;

            RenderSequence(_timerEngine.Sequence.Describe());
        }

        /// <summary>
        /// UpdateStartEnabled runs last because the new phase decides whether a round can start.
        /// </summary>
        public void SelectPhase(SessionPhase phase)
        {
            SyncEngineStateFromFields();
            var effects = _timerEngine.SelectPhase(phase);
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
            UpdateStartEnabled();
        }

        public void SelectCountdownPhase()
        {
            // Selecting Countdown again is ignored, so a running countdown is not reset.
            if (_timerEngine.Sequence.Phase == SessionPhase.Countdown) return;

            SyncEngineStateFromFields();
            var effects = _timerEngine.SelectCountdownPhase();
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
            UpdateStartEnabled();
        }

        /// <summary>
        /// StartCountdown, AddCountdown and StopCountdown push the fields first, then hand the
        /// engine's effects to RunCountdownCommand.
        /// </summary>
        public void StartCountdown(int seconds)
        {
            SyncEngineStateFromFields();
            RunCountdownCommand(_timerEngine.StartCountdown(seconds));
        }

        public void AddCountdown(int seconds)
        {
            SyncEngineStateFromFields();
            RunCountdownCommand(_timerEngine.AddCountdown(seconds));
        }

        public void StopCountdown()
        {
            SyncEngineStateFromFields();
            RunCountdownCommand(_timerEngine.StopCountdown());
        }

        /// <summary>
        /// Read-only views of the engine's countdown and phase state for the hosting form.
        /// </summary>
        public int CountdownRemainingSeconds => _timerEngine.Countdown.Remaining;
        public bool IsCountdownRunning => _timerEngine.Countdown.IsRunning;
        public bool IsCountdownPhase => _timerEngine.Sequence.Phase == SessionPhase.Countdown;

        /// <summary>
        /// Pulls the engine state back, applies the effects, and refreshes Start, since the
        /// countdown state can change CanStartRound.
        /// </summary>
        private void RunCountdownCommand(List<TimerEffect> effects)
        {
            SyncFieldsFromEngineState();
            ApplyTimerEffects(effects);
            UpdateStartEnabled();
        }

        /// <summary>
        /// This is the single place where Start is enabled or disabled from the engine's
        /// CanStartRound.
        /// </summary>
        private void UpdateStartEnabled()
        {
            buttonStartTimer.Enabled = _timerEngine.Sequence.CanStartRound;
        }

        private void comboBoxTimerSetting_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        public void SetAboutPanelVisible(bool visible)
        {
            panelAbout.Visible = visible;
        }

        private void comboBoxTimerSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the engine and the inputs to their starting state, then redraws the sequence and
        /// phase banner.
        /// </summary>
        public void ResetInitialValues()
        {
            // Remember whether a countdown was active before resetting.
            bool wasCountdown = _timerEngine.Sequence.Phase == SessionPhase.Countdown;

            // The phase is read before this call, so wasCountdown still holds the phase from
            // before the reset.
            _timerEngine.Reset();
            SyncFieldsFromEngineState();
            timerRound.Enabled = false;
            timerCountdown.Enabled = false;
            paused = false;

            InitializeComponentsForMode();

            // Leaving a countdown shows the sequence labels again.
            if (wasCountdown)
                ApplyTimerEffects(new List<TimerEffect> { TimerEffect.SetSequenceLabelsVisible(true) });

            RenderSequence(_timerEngine.Sequence.Describe());
            // The banner effect is built after the reset, so it shows the phase from the engine's
            // new state.
            ApplyTimerEffects(new List<TimerEffect> { _timerEngine.BuildPhaseBannerEffect() });
            UpdateStartEnabled();
        }

        public void closeLEDpanel()
        {
            _displayService?.Close();
        }

        public void HideAllGroupLabels()
        {
            _displayService?.HideAllGroupLabels();
        }

        public void ResetGroupLabels()
        {
            _displayService?.ResetGroupLabels();
        }

        private void textBoxPrimaryText_TextChanged(object sender, EventArgs e)
        {
            _displayService?.SetHeaderTopText(textBoxPrimaryText);
        }

        private void textBoxSubText_TextChanged(object sender, EventArgs e)
        {
            _displayService?.SetHeaderBottomText(textBoxSubText);
        }

        /// <summary>
        /// The timing and About panels are shown one at a time: showing one hides the other, and
        /// BringToFront raises it above the docked panels.
        /// </summary>
        public void showPanelTimermanual()
        {
            if (panelTimermanual != null)
            {
                panelTimermanual.Visible = true;
                panelTimermanual.BringToFront();
            }
            if (panelAbout != null) panelAbout.Visible = false;
        }

        public void showPanelAbout()
        {
            if (panelTimermanual != null)
                panelTimermanual.Visible = false;
            if (panelAbout != null)
            {
                panelAbout.Visible = true;
                panelAbout.BringToFront();
            }
        }

        public void hideAllPanels()
        {
            if (panelTimermanual != null) panelTimermanual.Visible = false;
            if (panelAbout != null) panelAbout.Visible = false;
        }

        /// <summary>
        /// A visible panel is hidden together with the other; a hidden one is shown through the
        /// show method, which closes the other.
        /// </summary>
        public void togglePanelTimermanual()
        {
            if (panelTimermanual != null)
            {
                if (panelTimermanual.Visible) { hideAllPanels(); return; }
                showPanelTimermanual();
            }
        }

        public void togglePanelAbout()
        {
            if (panelAbout != null)
            {
                if (panelAbout.Visible) { hideAllPanels(); return; }
                showPanelAbout();
            }
        }

        /// <summary>
        /// Gives false when the panel does not exist.
        /// </summary>
        public bool IsPanelTimermanualVisible() => panelTimermanual?.Visible ?? false;
        public bool IsPanelAboutVisible() => panelAbout?.Visible ?? false;

        /// <summary>
        /// Hidden from designer serialisation, and not read or written anywhere in this control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LastMediaFilePath { get; set; }

        public void ShowMedia(string filePath) => _displayService?.ShowMedia(filePath);
        public void HideMedia() => _displayService?.HideMedia();
        public void PauseMedia() => _displayService?.PauseMedia();
        public void ResumeMedia() => _displayService?.ResumeMedia();
        /// <summary>
        /// False when no display service exists, as in the designer.
        /// </summary>
        public bool IsMediaVisible => _displayService?.IsMediaVisible ?? false;

        /// <summary>
        /// Works only when the control is hosted in MainForm; under any other form the call does
        /// nothing.
        /// </summary>
        public void RefreshLicenseGating()
        {
            if (FindForm() is MainForm mainForm)
                mainForm.UpdateLicenseGating();
        }
    }
}
