/*
 * Checks licensing through the app config file. LicenseService reads LicensedSerials and
 * EnableTrial from appSettings, and SetAppSetting rewrites that file on disk between asserts. The
 * password prompt, change-password and license manager forms are driven by filling their text
 * boxes and clicking their buttons, then reading DialogResult and labels. TestBase puts back the
 * config text it saved when each test began, so a test's first asserts see the unlicensed,
 * no-trial state of the stored config.
 */
using System.Linq;
using System.Windows.Forms;
using ArcheryTimerSystem.License;
using ArcheryTimerSystem.Utils;
using Xunit;

namespace ArcheryTimerSystem.Tests
{
    public class LicenseTests : TestBase
    {
        [Fact]
        public void Serials_are_normalised_and_only_this_device_serial_licenses()
        {
            // Baseline: the stored config lists no serial that matches this device.
            Assert.False(LicenseService.IsLicensed());
            SetAppSetting("LicensedSerials", " ab12 , ,CD34,");
            // Entries are trimmed and upper-cased, and blank entries are dropped, so " ab12 ,
            // ,CD34," yields exactly AB12 and CD34 in that order.
            Assert.Equal(new[] { "AB12", "CD34" }, LicenseService.GetLicensedSerials());
            // Listed serials license nothing unless one of them is this device's own serial.
            Assert.False(LicenseService.IsLicensed());

            string serial = LicenseService.GetCurrentSerial();
            // The device serial is four groups of four upper-case hex digits joined by dashes, and
            // a second call must return the same text.
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", serial);
            Assert.Equal(serial, LicenseService.GetCurrentSerial());
            // The serial is saved lower-cased, and normalisation still matches it to the device
            // serial.
            SetAppSetting("LicensedSerials", "AB12, " + serial.ToLower());
            Assert.True(LicenseService.IsLicensed());
        }

        [Fact]
        public void Trial_is_on_only_when_EnableTrial_says_true()
        {
            // With no EnableTrial key present, the trial is off.
            Assert.False(LicenseService.IsTrialEnabled());
            SetAppSetting("EnableTrial", "TRUE");
            // "TRUE" counts as true in any letter case, but other words such as "yes" leave the
            // trial off.
            Assert.True(LicenseService.IsTrialEnabled());
            SetAppSetting("EnableTrial", "yes");
            Assert.False(LicenseService.IsTrialEnabled());
        }

        [Fact]
        public void The_password_prompt_accepts_the_default_password_until_a_new_hash_is_saved()
        {
            // Until a hash is saved, DEFAULT_PASSWORD must be accepted. A DialogResult of OK is
            // how the prompt reports a correct password.
            using (var prompt = new PasswordPromptForm())
            {
                prompt.Show();
                Find<TextBox>(prompt, "txtPassword").Text = PasswordHelper.DEFAULT_PASSWORD;
                Click(prompt, "btnOk");
                Assert.Equal(DialogResult.OK, prompt.DialogResult);
            }

            // Salted: the same password gives another hash each time. An unsalted SHA-256 hash
            // saved earlier still verifies.
            string hash = PasswordHelper.HashPassword("rahsia baru");
            Assert.NotEqual(hash, PasswordHelper.HashPassword("rahsia baru"));
            Assert.True(PasswordHelper.VerifyPassword("abc", "ba7636373b41d9e2f21ad155e806639ad2ece9a3b7841b1c721466f4d865d212"));
            // Saving the salted hash under LicenseManagerPassword replaces the default password,
            // and a new prompt must accept the matching plain text.
            SetAppSetting("LicenseManagerPassword", hash);
            using (var prompt = new PasswordPromptForm())
            {
                prompt.Show();
                Find<TextBox>(prompt, "txtPassword").Text = "rahsia baru";
                Click(prompt, "btnOk");
                Assert.Equal(DialogResult.OK, prompt.DialogResult);
            }
        }

        [Fact]
        public void Change_password_returns_the_new_password_when_both_boxes_match()
        {
            // Both boxes hold the same text, so OK must close the form and expose that text
            // through NewPassword.
            using (var form = new ChangePasswordForm())
            {
                form.Show();
                Find<TextBox>(form, "txtNewPassword").Text = "rahsia";
                Find<TextBox>(form, "txtConfirmPassword").Text = "rahsia";
                Click(form, "btnOk");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("rahsia", form.NewPassword);
            }
        }

        [Fact]
        public void The_license_manager_lists_the_saved_serials_and_adds_new_ones()
        {
            // Serials are stored lower-case and out of order; the list box must show them
            // upper-cased and sorted.
            SetAppSetting("LicensedSerials", "b2, a1");
            using (var form = new LicenseManagerForm())
            {
                form.Show();
                ListBox serials = Find<ListBox>(form, "lstSerials");
                Assert.Equal(new[] { "A1", "B2" }, serials.Items.Cast<string>());
                // The status label joins a license part and a trial part with a bar.
                Assert.Equal("Status: Licensed | Trial Disabled", Find<Label>(form, "lblStatus").Text);
                Assert.Equal(LicenseService.GetCurrentSerial(), Find<Label>(form, "lblCurrentSerial").Text);

                // A typed serial is trimmed and upper-cased before it goes into the list, and it
                // lands in sorted position.
                Find<TextBox>(form, "txtNewSerial").Text = " c3 ";
                Click(form, "btnAdd");
                Assert.Equal(new[] { "A1", "B2", "C3" }, serials.Items.Cast<string>());
            }
        }
    }
}
