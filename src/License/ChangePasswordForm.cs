/*
 * Collects a new License Manager password twice and returns it through NewPassword only when the
 * dialog is accepted. OK goes through BtnOk_Click, which validates before setting DialogResult.
 * Cancel and the Escape key close the dialog through btnCancel's preset DialogResult and leave
 * NewPassword unset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArcheryTimerSystem.License
{
    /// <summary>
    /// Kata laluan baru untuk License Manager: OK hanya bila tidak kosong dan kedua-dua kotak sama.
    /// </summary>
    public class ChangePasswordForm : Form
    {
        private Label lblNew;
        private TextBox txtNewPassword;
        private Label lblConfirm;
        private TextBox txtConfirmPassword;
        private Button btnOk;
        private Button btnCancel;

        public ChangePasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>The accepted password, set only when the dialog closes with OK.</summary>
        public string NewPassword { get; private set; }

        /// <summary>
        /// A whitespace-only entry is refused before the two boxes are compared, so "   " typed in
        /// both is still rejected. On a mismatch only the confirmation box is cleared, which leaves
        /// the first entry in place to be retyped against.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNewPassword.Text))
            {
                MessageBox.Show("The new password cannot be empty.", "Change Password",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNewPassword.Focus();
                return;
            }

            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show("The passwords do not match.", "Change Password",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtConfirmPassword.Clear();
                txtConfirmPassword.Focus();
                return;
            }

            // The text is stored exactly as typed, not trimmed. It is assigned before
            // DialogResult, so a caller that sees OK from ShowDialog can read it.
            NewPassword = txtNewPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Form Designer Initialization Code

        private void InitializeComponent()
        {
            lblNew = new Label();
            txtNewPassword = new TextBox();
            lblConfirm = new Label();
            txtConfirmPassword = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblNew
            // 
            lblNew.AutoSize = true;
            lblNew.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNew.ForeColor = Color.White;
            lblNew.Location = new Point(20, 20);
            lblNew.Name = "lblNew";
            lblNew.Text = "New Password:";
            // 
            // txtNewPassword
            // 
            txtNewPassword.BackColor = Color.FromArgb(30, 30, 30);
            txtNewPassword.Font = new Font("Consolas", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNewPassword.ForeColor = Color.White;
            txtNewPassword.Location = new Point(170, 18);
            txtNewPassword.Name = "txtNewPassword";
            txtNewPassword.Size = new Size(200, 23);
            txtNewPassword.TabIndex = 0;
            txtNewPassword.UseSystemPasswordChar = true;
            // 
            // lblConfirm
            // 
            lblConfirm.AutoSize = true;
            lblConfirm.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblConfirm.ForeColor = Color.White;
            lblConfirm.Location = new Point(20, 55);
            lblConfirm.Name = "lblConfirm";
            lblConfirm.Text = "Confirm Password:";
            // 
            // txtConfirmPassword
            // 
            txtConfirmPassword.BackColor = Color.FromArgb(30, 30, 30);
            txtConfirmPassword.Font = new Font("Consolas", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtConfirmPassword.ForeColor = Color.White;
            txtConfirmPassword.Location = new Point(170, 53);
            txtConfirmPassword.Name = "txtConfirmPassword";
            txtConfirmPassword.Size = new Size(200, 23);
            txtConfirmPassword.TabIndex = 1;
            txtConfirmPassword.UseSystemPasswordChar = true;
            // 
            // btnOk
            // 
            btnOk.BackColor = Color.FromArgb(0, 122, 204);
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(190, 95);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(85, 30);
            btnOk.TabIndex = 2;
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
            btnCancel.Location = new Point(285, 95);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 30);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // ChangePasswordForm
            // 
            AcceptButton = btnOk;
            BackColor = Color.FromArgb(45, 45, 48);
            CancelButton = btnCancel;
            ClientSize = new Size(390, 140);
            Controls.Add(lblNew);
            Controls.Add(txtNewPassword);
            Controls.Add(lblConfirm);
            Controls.Add(txtConfirmPassword);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangePasswordForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Password";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
