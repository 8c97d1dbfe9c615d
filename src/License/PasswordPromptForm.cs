/*
 * Guards the License Manager with a password, checked against the hash stored under
 * LicenseManagerPassword in the program's settings, or against the default hash while that setting
 * is blank. Each wrong entry counts toward a limit of three per dialog instance. The third closes
 * the dialog with Abort, so a caller can tell a lockout apart from Cancel. Blank entries are
 * refused without being counted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem.License
{
    /// <summary>
    /// Kata laluan sebelum License Manager dibuka. OK bila betul; selepas tiga cubaan salah dialog
    /// ditutup dengan DialogResult.Abort; Cancel atau tutup memberi DialogResult.Cancel.
    /// </summary>
    public class PasswordPromptForm : Form
    {
        private const int MaxAttempts = 3;
        /// <summary>
        /// Counts wrong passwords for this dialog instance only; a new PasswordPromptForm starts
        /// again at zero.
        /// </summary>
        private int _failedAttempts;

        private Label lblPrompt;
        private TextBox txtPassword;
        private Button btnOk;
        private Button btnCancel;

        public PasswordPromptForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The hash written by Change Password, or the default password's hash while none is set.
        /// </summary>
        private static string GetPasswordHash()
        {
            // ReadSetting reopens the configuration file on each call, so a password saved by
            // Change Password a moment earlier is the one checked here.
            string hash = LicenseService.ReadSetting("LicenseManagerPassword");
            return string.IsNullOrWhiteSpace(hash) ? PasswordHelper.GetDefaultPasswordHash() : hash;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtPassword.Text))
            {
                MessageBox.Show("Please enter the password.", "Input Required",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }

            if (PasswordHelper.VerifyPassword(txtPassword.Text, GetPasswordHash()))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Worked case: after the first miss the message reads "2 attempt(s) left" and after
            // the second "1". The third miss reaches MaxAttempts and closes the dialog with Abort
            // instead of warning again.
            _failedAttempts++;
            if (_failedAttempts >= MaxAttempts)
            {
                MessageBox.Show("Too many wrong passwords. Access denied.", "Access Denied",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            MessageBox.Show($"Wrong password. {MaxAttempts - _failedAttempts} attempt(s) left.", "Access Denied",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtPassword.Clear();
            txtPassword.Focus();
        }

        #region Form Designer Initialization Code

        private void InitializeComponent()
        {
            lblPrompt = new Label();
            txtPassword = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblPrompt
            // 
            lblPrompt.AutoSize = true;
            lblPrompt.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPrompt.ForeColor = Color.White;
            lblPrompt.Location = new Point(20, 20);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Text = "License Manager Password:";
            // 
            // txtPassword
            // 
            txtPassword.BackColor = Color.FromArgb(30, 30, 30);
            txtPassword.Font = new Font("Consolas", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPassword.ForeColor = Color.White;
            txtPassword.Location = new Point(20, 45);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(300, 23);
            txtPassword.TabIndex = 0;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // btnOk
            // 
            btnOk.BackColor = Color.FromArgb(0, 122, 204);
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(140, 85);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(85, 30);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += BtnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(64, 64, 64);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = Color.White;
            btnCancel.Location = new Point(235, 85);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 30);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // PasswordPromptForm
            // 
            AcceptButton = btnOk;
            BackColor = Color.FromArgb(45, 45, 48);
            CancelButton = btnCancel;
            ClientSize = new Size(340, 130);
            Controls.Add(lblPrompt);
            Controls.Add(txtPassword);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PasswordPromptForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Manage License";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
