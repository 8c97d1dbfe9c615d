/*
 * Builds the About tab and keeps its labels in step with the license state. Build lays a
 * one-column table into the panel, holding the two labels passed to the constructor and a Manage
 * License button. RefreshInfo rewrites those labels from LicenseService and VersionHelper.
 * Clicking the button opens a password prompt, modal to the owner window, and only on OK the
 * license manager dialog. When that dialog also returns OK, OnLicenseSaved refreshes the labels
 * and then runs the gating callback supplied by the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArcheryTimerSystem.License;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem
{
    /// <summary>
    /// About-tab UI: version/serial/license labels, the Manage License button
    /// and its password-gated dialog flow.
    /// </summary>
    internal sealed class AboutPanelController
    {
        /// <summary>
        /// Container that Build fills. Adding the labels into its table moves them out of any
        /// parent they had before, since a WinForms control has only one parent.
        /// </summary>
        private readonly Control _panelAbout;
        private readonly Label _versionLabel;
        private readonly Label _licenseLabel;
        private readonly IWin32Window _owner;
        /// <summary>
        /// Invoked by OnLicenseSaved after the labels are refreshed; what it updates is up to the
        /// caller.
        /// </summary>
        private readonly Action _refreshLicenseGating;

        public AboutPanelController(
            Control panelAbout,
            Label versionLabel,
            Label licenseLabel,
            IWin32Window owner,
            Action refreshLicenseGating)
        {
            _panelAbout = panelAbout;
            _versionLabel = versionLabel;
            _licenseLabel = licenseLabel;
            _owner = owner;
            _refreshLicenseGating = refreshLicenseGating;
        }

        /// <summary>
        /// Makes a white bold 9 pt label that fills its cell, with text left-aligned, vertically
        /// centred and 5 px in from the left.
        /// </summary>
        public static Label CreateInfoLabel(string name, string text)
        {
            return new Label
            {
                Name = name,
                Text = text,
                ForeColor = Color.White,
                Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(5, 0, 0, 0)
            };
        }

        /// <summary>Populate <c>panelAbout</c> with the labels and the Manage License button.</summary>
        public void Build()
        {
            // A single 7.5 pt font, used only for the button text.
            Font rowFont = new Font("Microsoft Sans Serif", 7.5f, FontStyle.Regular);

            // The 48 px button plus its 12 px top and bottom margins needs 72 px of height in the
            // last row.
            Button manageLicenseButton = new Button
            {
                Name = "btnManageLicense",
                Text = "Manage License...",
                Size = new Size(170, 48),
                BackColor = Color.FromArgb(0, 122, 204),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = rowFont,
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(5, 12, 5, 12)
            };
            manageLicenseButton.Click += OnManageLicenseClick;

            FlowLayoutPanel buttonWrapper = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                AutoSize = false,
                Padding = new Padding(4, 0, 4, 0)
            };
            buttonWrapper.Controls.Add(manageLicenseButton);

            // Rows split 30/30/40 percent for version, license and the button row, so the taller
            // button gets the largest share. Each Build call adds another table to the panel.
            TableLayoutPanel infoStack = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent,
                ColumnCount = 1,
                RowCount = 3,
                Padding = new Padding(8, 4, 8, 4)
            };
            infoStack.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            infoStack.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
            infoStack.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
            infoStack.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));

            infoStack.Controls.Add(_versionLabel, 0, 0);
            infoStack.Controls.Add(_licenseLabel, 0, 1);
            infoStack.Controls.Add(buttonWrapper, 0, 2);

            _panelAbout.Controls.Add(infoStack);
        }

        /// <summary>
        /// Reads serial, version and license state fresh on each call, so it can be rerun whenever
        /// the license changes.
        /// </summary>
        public void RefreshInfo()
        {
            string serial = LicenseService.GetCurrentSerial();
            string currentVersion = VersionHelper.GetVersion();

            // A null, empty or whitespace serial is shown as N/A, giving text such as Version {v}
            // | Serial: N/A.
            if (!string.IsNullOrWhiteSpace(serial))
                _versionLabel.Text = $"Version {currentVersion} | Serial: {serial}";
            else
                _versionLabel.Text = $"Version {currentVersion} | Serial: N/A";

            // Shows VALID when IsLicensed() returns true and TRIAL in every other case.
            _licenseLabel.Text = $"License: {(LicenseService.IsLicensed() ? "VALID" : "TRIAL")}";
        }

        internal void OnLicenseSaved()
        {
            RefreshInfo();
            _refreshLicenseGating();
            Logger.Info("License Manager closed with changes saved");
        }

        private void OnManageLicenseClick(object sender, EventArgs e)
        {
            try
            {
                // The using blocks dispose each dialog once it closes, and the license manager is
                // created only after the prompt returns OK.
                using (PasswordPromptForm prompt = new PasswordPromptForm())
                {
                    DialogResult result = prompt.ShowDialog(_owner);

                    if (result == DialogResult.OK)
                    {
                        using (LicenseManagerForm form = new LicenseManagerForm())
                        {
                            // If the license manager closes with anything but OK, the labels and
                            // gating are left untouched.
                            if (form.ShowDialog(_owner) == DialogResult.OK)
                            {
                                OnLicenseSaved();
                            }
                        }
                    }
                    else if (result == DialogResult.Abort)
                    {
                        // An Abort result from the prompt is logged as a warning; any other non-OK
                        // result is logged as a cancellation.
                        Logger.Warning("License Manager access denied - maximum password attempts exceeded");
                    }
                    else
                    {
                        Logger.Info("License Manager access cancelled by user");
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from either dialog or from OnLicenseSaved is shown in a message box
                // and logged, instead of leaving the click handler.
                MessageBox.Show(
                    $"Ralat semasa buka license management:\n{ex.Message}",
                    "Manage License Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Logger.Error("Error opening license management", ex);
            }
        }
    }
}
