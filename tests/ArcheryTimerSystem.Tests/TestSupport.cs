/*
 * Shared fixtures for the UI tests. TestBase sends settings files to a new temporary folder, turns
 * off log files, saves the app config text and writes that text back in Dispose. SetAppSetting
 * edits appSettings in that file between asserts. Find, Click, Field and Call reach controls by
 * name and private members through reflection. PanelTestBase builds a real TimerControlPanel and
 * LED window with a RecordingSound and shows them in a host form. xUnit creates a test class
 * instance for each test, so the constructor and Dispose bracket every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using ArcheryTimerSystem.Display;
using ArcheryTimerSystem.Sound;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem.Tests
{
    /// <summary>Records which buzzer the program asked for.</summary>
    internal sealed class RecordingSound : ISoundService
    {
        /// <summary>
        /// Requests in the order they were made; tests read the last entries.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Completed tasks are returned, so callers that await go on at once.
        /// </summary>
        public Task PlayOnceAsync() { Calls.Add("once"); return Task.CompletedTask; }
        public Task PlayTwiceAsync() { Calls.Add("twice"); return Task.CompletedTask; }
        public Task PlayThriceAsync() { Calls.Add("thrice"); return Task.CompletedTask; }
        public void Initialize(string resourceName) { Calls.Add("init " + resourceName); }
        public void Dispose() { }
    }

    /// <summary>
    /// Settings files go to a fresh folder, no log file is written, and appSettings changes are
    /// undone at the end.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        private readonly string _configPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        private readonly string _configText;
        /// <summary>
        /// A new GUID for each instance gives each test its own folder.
        /// </summary>
        protected readonly string TempDir = Path.Combine(Path.GetTempPath(), "archery-tests-" + Guid.NewGuid().ToString("N"));

        protected TestBase()
        {
            Directory.CreateDirectory(TempDir);
            SettingsPaths.RootOverride = TempDir;
            Logger.FileOutputDisabled = true;
            // The config text is saved here so that Dispose can undo every SetAppSetting made in
            // the test.
            _configText = File.ReadAllText(_configPath);
        }

        protected static void SetAppSetting(string key, string value)
        {
            string path = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XDocument doc = XDocument.Load(path);
            XElement appSettings = doc.Root.Element("appSettings");
            // Any existing entries for the key are removed first, so the key appears exactly once
            // after the new entry is added.
            appSettings.Elements("add").Where(e => (string)e.Attribute("key") == key).Remove();
            appSettings.Add(new XElement("add", new XAttribute("key", key), new XAttribute("value", value)));
            doc.Save(path);
        }

        public virtual void Dispose()
        {
            // Writes back the saved text, however many keys the test changed.
            File.WriteAllText(_configPath, _configText);
            SettingsPaths.RootOverride = null;
            // Deletes the folder recursively, along with any settings files written into it.
            Directory.Delete(TempDir, true);
        }

        internal static T Find<T>(Control root, string name) where T : Control
            => (T)root.Controls.Find(name, true).Single();

        /// <summary>
        /// PerformClick does nothing on a disabled button, so clicking a locked control leaves the
        /// state unchanged.
        /// </summary>
        internal static void Click(Control root, string name) => Find<Button>(root, name).PerformClick();

        internal static T Field<T>(object target, string name)
            => (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        internal static object Call(object target, string name, params object[] args)
            => target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }

    /// <summary>
    /// A shown window hosting a TimerControlPanel with its real LED window, as MainForm hosts it,
    /// with the buzzer recorded instead of played.
    /// </summary>
    public abstract class PanelTestBase : TestBase
    {
        /// <summary>
        /// Field initializers run before the constructor body, so Led and Sound exist when Panel is
        /// built.
        /// </summary>
        internal readonly RecordingSound Sound = new RecordingSound();
        internal readonly LedDisplayForm Led = new LedDisplayForm();
        internal readonly TimerControlPanel Panel;
        private readonly Form _host = new Form();

        protected PanelTestBase()
        {
            // The panel gets the real LED window and the recording buzzer.
            Panel = new TimerControlPanel(Led, Sound);
            _host.Controls.Add(Panel);
            // Showing the host makes the panel's controls visible, as the Visible checks in the
            // tests need.
            _host.Show();
        }

        internal string LedText(string name) => Find<Label>(Led, name).Text;

        /// <summary>One second of the round timer.</summary>
        internal void TickRound() => Call(Panel, "timerRound_Tick", this, EventArgs.Empty);

        public override void Dispose()
        {
            // The panel closes the LED window before the host and the settings folder are
            // disposed.
            Panel.closeLEDpanel();
            _host.Dispose();
            base.Dispose();
        }
    }
}
