/*
 * Provides a dialog for editing the application's licensed serial numbers and trial-mode flag, and
 * for changing the manager password in the application's XML configuration file. On construction
 * the controls are built, then LicenseService supplies the serials, trial flag and current device
 * serial. Add, remove and CSV import change only an in-memory set and refresh the list and status
 * label. Nothing reaches disk until Save writes both settings into appSettings and closes with OK.
 * Change Password is the exception: it writes its hashed value to the file at once, whether or not
 * the dialog is later saved or cancelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ArcheryTimerSystem.Utils;
using Newtonsoft.Json;

namespace ArcheryTimerSystem.License
{
    public class LicenseManagerForm : Form
    {
        /// <summary>
        /// Set of serials being edited. The default comparer is case-sensitive, so the trimming and
        /// uppercasing done in add and import is what makes "ab1" and "AB1" count as one entry.
        /// Values loaded from LicenseService are kept exactly as returned.
        /// </summary>
        private HashSet<string> _serials;
        /// <summary>
        /// Trial flag as loaded. UpdateStatus reads this field while Save reads the checkbox, so
        /// ticking the checkbox changes what is saved but not the status label text.
        /// </summary>
        private bool _trialEnabled;

        private System.ComponentModel.IContainer components;
        private Label lblCurrentTitle;
        private Label lblCurrentSerial;
        private Label lblStatus;
        private Label lblSerials;
        private ListBox lstSerials;
        private Label lblAdd;
        private TextBox txtNewSerial;
        private Button btnAdd;
        private Button btnRemove;
        private CheckBox chkEnableTrial;
        private Button btnImport;
        private Button btnExport;
        private Button btnChangePassword;
        private Button btnSave;
        private Button btnCancel;
        private Button btnCopySerial;

        public LicenseManagerForm()
        {
            // InitializeComponent must run first because LoadCurrentSettings writes straight into
            // the labels, list box and checkbox it creates.
            InitializeComponent();
            LoadCurrentSettings();
        }

        #region Helper Methods (Membaca konfigurasi dari App.config)

        /// <summary>
        /// Memuatkan tetapan semasa daripada App.config menggunakan LicenseService.
        /// </summary>
        private void LoadCurrentSettings()
        {
            try
            {
                // Building a new HashSet collapses any duplicate serials the service returns and
                // gives the form its own set to edit.
                _serials = new HashSet<string>(LicenseService.GetLicensedSerials());
                _trialEnabled = LicenseService.IsTrialEnabled();
                
                string currentSerial = LicenseService.GetCurrentSerial();
                // "Unknown" is the value BtnCopySerial_Click checks so that it refuses to copy
                // when no serial was found.
                lblCurrentSerial.Text = currentSerial ?? "Unknown";

                UpdateStatus();
                RefreshSerialsList();
                chkEnableTrial.Checked = _trialEnabled;
            }
            catch (Exception ex)
            {
                // On failure the error is shown and logged, but the form still opens with the
                // designer placeholder texts such as "[Serial]" left in the labels.
                MessageBox.Show($"Error loading license settings:\n{ex.Message}", "Load Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                 Logger.Error("LicenseManager: Error loading settings", ex);
            }
        }

        /// <summary>
        /// Menganggar status lesen berdasarkan kekosongan senarai serial.
        /// </summary>
        private void UpdateStatus()
        {
            // Licensed means only that the set is non-empty. For example, no serials with trial on
            // gives "Status: Unlicensed | Trial Enabled".
            string statusText = _serials.Count > 0 ? "Licensed" : "Unlicensed";
            string trialText = _trialEnabled ? " | Trial Enabled" : " | Trial Disabled";
            lblStatus.Text = $"Status: {statusText}{trialText}";
        }

        /// <summary>
        /// Mengemas kini senarai serial dalam ListBox.
        /// </summary>
        private void RefreshSerialsList()
        {
            // The list is rebuilt from scratch each time so that it mirrors the set, sorted in the
            // same order used by export and save.
            lstSerials.Items.Clear();
            foreach (var serial in _serials.OrderBy(s => s))
            {
                lstSerials.Items.Add(serial);
            }
        }
        #endregion

        #region Event Handlers (Menambah, Buang, Import, Eksport, Copy, Simpan)

        /// <summary>
        /// Tambah serial baru ke dalam senarai.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Trims and uppercases the input so that " ab-12 " becomes "AB-12" before the
            // duplicate check, matching the normalisation used by import.
            string newSerial = txtNewSerial.Text.Trim().ToUpper();

            if (string.IsNullOrWhiteSpace(newSerial))
            {
                MessageBox.Show("Please enter a serial number.", "Input Required",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNewSerial.Focus();
                return;
            }

            // Duplicates are compared after normalisation, so re-entering an existing serial
            // clears the box instead of adding a second copy.
            if (_serials.Contains(newSerial))
            {
                MessageBox.Show("This serial number is already in the list.", "Duplicate Serial",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNewSerial.Clear();
                txtNewSerial.Focus();
                return;
            }

            _serials.Add(newSerial);
            RefreshSerialsList();
            txtNewSerial.Clear();
            txtNewSerial.Focus();
            UpdateStatus();

            Logger.Info($"LicenseManager: Serial added: {newSerial}");
        }

        /// <summary> Buang serial yang dipilih daripada senarai.</summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (lstSerials.SelectedItem == null)
            {
                MessageBox.Show("Please select a serial number to remove.", "Selection Required",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The list items are the set's own strings, so the selected text removes exactly that
            // entry.
            string selectedSerial = lstSerials.SelectedItem.ToString();
            var result = MessageBox.Show(
                $"Remove serial: {selectedSerial}?",
                "Confirm Removal",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                _serials.Remove(selectedSerial);
                RefreshSerialsList();
                UpdateStatus();

                Logger.Info($"LicenseManager: Serial removed: {selectedSerial}");
            }
        }
        
        /// <summary> Import serial daripada fail CSV.</summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                using (var ofd = new OpenFileDialog())
                {
                    ofd.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
                    ofd.Title = "Import Serials from CSV";
                    
                    if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                        // Reads the whole file at once. Each line, trimmed and uppercased, is one
                        // serial, with no splitting on commas or quotes, so a line "a,b" becomes
                        // the single serial "A,B".
                        var lines = File.ReadAllLines(ofd.FileName);
                        int importedCount = 0;

                        foreach (var line in lines)
                        {
                            var serial = line.Trim().ToUpper();
                            
                            // Blank lines and serials already present are skipped and not counted,
                            // including repeats earlier in the same file. A file with lines "x1",
                            // "X1" and an empty line imports 1.
                            if (!string.IsNullOrWhiteSpace(serial) && !_serials.Contains(serial))
                            {
                                _serials.Add(serial);
                                importedCount++;
                            }
                        }

                        RefreshSerialsList();
                        UpdateStatus();

                        MessageBox.Show($"Imported {importedCount} new serial(s).", "Import Complete",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                        Logger.Info($"LicenseManager: Imported {importedCount} serials from {ofd.FileName}");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error importing file:\n{ex.Message}", "Import Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Error("LicenseManager: Import failed", ex);
            }
        }

        /// <summary> Eksport senarai serial ke fail CSV.</summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty set returns before the save dialog opens, so no empty file is written.
                if (_serials.Count == 0)
                {
                    MessageBox.Show("No serials to export.", "No Data",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                using (var sfd = new SaveFileDialog())
                {
                    sfd.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
                    sfd.Title = "Export Serials to CSV";
                    sfd.FileName = "licensed_serials.csv";

                    if (sfd.ShowDialog(this) == DialogResult.OK)
                    {
                        // Writes one serial per line in sorted order with no header, the same
                        // shape that BtnImport_Click reads back.
                        var lines = string.Join(Environment.NewLine, _serials.OrderBy(s => s));
                        File.WriteAllText(sfd.FileName, lines);

                        MessageBox.Show($"Exported {_serials.Count} serial(s) to {Path.GetFileName(sfd.FileName)}",
                            "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                        Logger.Info($"LicenseManager: Exported {_serials.Count} serials to {sfd.FileName}");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error exporting file:\n{ex.Message}", "Export Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Error("LicenseManager: Export failed", ex);
            }
        }
        
        /// <summary> Tukar kata laluan pengurus dan simpan ke App.config.</summary>
        private void BtnChangePassword_Click(object sender, EventArgs e)
        {
            try
            {
                using (var cpForm = new ChangePasswordForm())
                {
                    if (cpForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The new password is hashed before storage. The hash goes straight to the
                        // file here, independent of a later Save or Cancel.
                        string hashedPassword = PasswordHelper.HashPassword(cpForm.NewPassword);
                        var configPath = GetConfigPath();

                        if (configPath == null || !File.Exists(configPath))
                        {
                            MessageBox.Show("Unable to locate App.config file.", "Change Password Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        XDocument doc = XDocument.Load(configPath);
                        var appSettings = doc.Root?.Element("appSettings");

                        if (appSettings == null)
                        {
                            MessageBox.Show("Invalid configuration file format.", "Change Password Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Replaces an existing LicenseManagerPassword entry or appends one; no
                        // other setting is touched before the document is saved.
                        UpdateOrAddSetting(appSettings, "LicenseManagerPassword", hashedPassword);
                        doc.Save(configPath);

                        MessageBox.Show("Password changed successfully!", "Change Password",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                        Logger.Info("LicenseManager: Password changed");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error changing password:\n{ex.Message}", "Change Password Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Error("LicenseManager: Error changing password", ex);
            }
        }

        /// <summary> Simpan semua perubahan ke App.config.</summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var configPath = GetConfigPath();

                if (configPath == null)
                {
                    MessageBox.Show("Unable to locate App.config file.", "Save Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                XDocument doc = XDocument.Load(configPath);
                var appSettings = doc.Root?.Element("appSettings");

                if (appSettings == null)
                {
                    MessageBox.Show("Invalid configuration file format.", "Save Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Serial disimpan dalam susunan dan dipisahkan dengan koma
                string serialsValue = string.Join(",", _serials.OrderBy(s => s));
                // With a set holding "B" and "A", the stored value is "A,B". An empty set stores
                // an empty value rather than removing the key.
                UpdateOrAddSetting(appSettings, "LicensedSerials", serialsValue);

                // Update EnableTrial
                UpdateOrAddSetting(appSettings, "EnableTrial", chkEnableTrial.Checked.ToString().ToLower());

                // Both keys are written in one save. EnableTrial ends up as "true" or "false"
                // because bool.ToString gives "True" or "False", which is then lowered.
                doc.Save(configPath);

                MessageBox.Show(
                    "License configuration saved successfully!\n\nRestart the application for changes to take effect.",
                    "Save Successful",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                    
                Logger.Info($"LicenseManager: Saved {_serials.Count} serials, Trial={chkEnableTrial.Checked}");

                // Setting DialogResult lets the code that called ShowDialog see OK before the form
                // closes.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error saving configuration:\n{ex.Message}", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Error("LicenseManager: Error saving configuration", ex);
            }
        }

        /// <summary> Tutup boreng tanpa menyimpan perubahan.</summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel drops all unsaved edits to serials and trial mode. A password
            // already changed stays changed.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary> Salin serial semasa ke clipboard.</summary>
        private void BtnCopySerial_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the label rather than calling LicenseService again, so the copied text is
                // exactly what is shown on screen.
                string serialToCopy = lblCurrentSerial.Text;
                if (!string.IsNullOrEmpty(serialToCopy) && serialToCopy != "Unknown")
                {
                    // Any clipboard failure falls into the catch below, which shows the error but,
                    // unlike the other handlers, does not log it.
                    Clipboard.SetText(serialToCopy);
                    MessageBox.Show($"Serial number disalin ke clipboard:\n{serialToCopy}", 
                        "Copy Serial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Serial number tidak dijumpai.", 
                        "Copy Serial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ralat semasa copy serial:\n{ex.Message}", 
                    "Copy Serial Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Returns the first of three candidate paths that exists, checked in order: the running
        /// domain's configuration file, then App.config, then ArcheryTimerSystem.exe.config in the
        /// base directory. Returns null if none exist, which is why callers test only for null.
        /// </summary>
        private string GetConfigPath()
        {
            // Cuba cari fail konfigurasi domain aplikasi atau dalam direktori aplikasi
            return new[]
            {
                AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.config"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ArcheryTimerSystem.exe.config")
            }.FirstOrDefault(File.Exists);
        }

        /// <summary>
        /// Finds the first add element whose key attribute equals key exactly, with a
        /// case-sensitive match, and overwrites its value. Otherwise it appends a new add element
        /// with key and value at the end of appSettings. Changes stay in memory until the caller
        /// saves the document.
        /// </summary>
        private void UpdateOrAddSetting(XElement appSettings, string key, string value)
        {
            var setting = appSettings.Elements("add")
                .FirstOrDefault(e => e.Attribute("key")?.Value == key);

            if (setting != null)
            {
                setting.Attribute("value").Value = value;
            }
            else
            {
                appSettings.Add(new XElement("add",
                    new XAttribute("key", key),
                    new XAttribute("value", value)));
            }
        }

        #endregion

        #region Form Designer Initialization Code

        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
        
        /// <summary>
        /// Builds and lays out every control and wires each button to its handler. AcceptButton
        /// makes Enter trigger Save Changes even while typing in the new-serial box, and
        /// CancelButton makes Escape close the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            lblCurrentTitle = new Label();
            lblCurrentSerial = new Label();
            btnCopySerial = new Button();
            lblStatus = new Label();
            lblSerials = new Label();
            lstSerials = new ListBox();
            lblAdd = new Label();
            txtNewSerial = new TextBox();
            btnAdd = new Button();
            btnRemove = new Button();
            chkEnableTrial = new CheckBox();
            btnImport = new Button();
            btnExport = new Button();
            btnChangePassword = new Button();
            btnSave = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblCurrentTitle
            // 
            lblCurrentTitle.AutoSize = true;
            lblCurrentTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCurrentTitle.ForeColor = Color.White;
            lblCurrentTitle.Location = new Point(20, 20);
            lblCurrentTitle.Name = "lblCurrentTitle";
            lblCurrentTitle.Size = new Size(125, 15);
            lblCurrentTitle.TabIndex = 0;
            lblCurrentTitle.Text = "Current Device Serial:";
            // 
            // lblCurrentSerial
            // 
            lblCurrentSerial.AutoSize = true;
            lblCurrentSerial.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCurrentSerial.ForeColor = Color.LightGreen;
            lblCurrentSerial.Location = new Point(185, 20);
            lblCurrentSerial.Name = "lblCurrentSerial";
            lblCurrentSerial.Size = new Size(52, 15);
            lblCurrentSerial.TabIndex = 1;
            lblCurrentSerial.Text = "[Serial]";
            // 
            // btnCopySerial
            // 
            btnCopySerial.BackColor = Color.FromArgb(64, 64, 64);
            btnCopySerial.FlatStyle = FlatStyle.Flat;
            btnCopySerial.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCopySerial.ForeColor = Color.White;
            btnCopySerial.Location = new Point(430, 13);
            btnCopySerial.Name = "btnCopySerial";
            btnCopySerial.Size = new Size(100, 28);
            btnCopySerial.TabIndex = 9;
            btnCopySerial.Text = "Copy Serial";
            btnCopySerial.UseVisualStyleBackColor = false;
            btnCopySerial.Click += BtnCopySerial_Click;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.ForeColor = Color.Yellow;
            lblStatus.Location = new Point(20, 50);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(47, 15);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "[Status]";
            // 
            // lblSerials
            // 
            lblSerials.AutoSize = true;
            lblSerials.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSerials.ForeColor = Color.White;
            lblSerials.Location = new Point(20, 80);
            lblSerials.Name = "lblSerials";
            lblSerials.Size = new Size(162, 15);
            lblSerials.TabIndex = 3;
            lblSerials.Text = "Licensed Serial Numbers:";
            // 
            // lstSerials
            // 
            lstSerials.BackColor = Color.FromArgb(30, 30, 30);
            lstSerials.Font = new Font("Consolas", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstSerials.ForeColor = Color.White;
            lstSerials.Location = new Point(20, 105);
            lstSerials.Name = "lstSerials";
            lstSerials.Size = new Size(580, 150);
            lstSerials.TabIndex = 4;
            // 
            // lblAdd
            // 
            lblAdd.AutoSize = true;
            lblAdd.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAdd.ForeColor = Color.White;
            lblAdd.Location = new Point(20, 270);
            lblAdd.Name = "lblAdd";
            lblAdd.Size = new Size(95, 15);
            lblAdd.TabIndex = 5;
            lblAdd.Text = "Add New Serial:";
            // 
            // txtNewSerial
            // 
            txtNewSerial.BackColor = Color.FromArgb(30, 30, 30);
            txtNewSerial.CharacterCasing = CharacterCasing.Upper;
            txtNewSerial.Font = new Font("Consolas", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNewSerial.ForeColor = Color.White;
            txtNewSerial.Location = new Point(170, 270);
            txtNewSerial.MaxLength = 50;
            txtNewSerial.Name = "txtNewSerial";
            txtNewSerial.Size = new Size(200, 23);
            txtNewSerial.TabIndex = 0;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = Color.FromArgb(0, 122, 204);
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdd.ForeColor = Color.White;
            btnAdd.Location = new Point(410, 270);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(70, 30);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += BtnAdd_Click;
            // 
            // btnRemove
            // 
            btnRemove.BackColor = Color.FromArgb(180, 0, 0);
            btnRemove.FlatStyle = FlatStyle.Flat;
            btnRemove.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRemove.ForeColor = Color.White;
            btnRemove.Location = new Point(480, 270);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(100, 30);
            btnRemove.TabIndex = 2;
            btnRemove.Text = "Remove";
            btnRemove.UseVisualStyleBackColor = false;
            btnRemove.Click += BtnRemove_Click;
            // 
            // chkEnableTrial
            // 
            chkEnableTrial.AutoSize = true;
            chkEnableTrial.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkEnableTrial.ForeColor = Color.White;
            chkEnableTrial.Location = new Point(20, 310);
            chkEnableTrial.Name = "chkEnableTrial";
            chkEnableTrial.Size = new Size(317, 19);
            chkEnableTrial.TabIndex = 3;
            chkEnableTrial.Text = "Enable Trial Mode (Allow unlicensed usage)";
            chkEnableTrial.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            btnImport.BackColor = Color.FromArgb(64, 64, 64);
            btnImport.FlatStyle = FlatStyle.Flat;
            btnImport.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnImport.ForeColor = Color.White;
            btnImport.Location = new Point(20, 350);
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(130, 35);
            btnImport.TabIndex = 4;
            btnImport.Text = "Import CSV...";
            btnImport.UseVisualStyleBackColor = false;
            btnImport.Click += BtnImport_Click;
            // 
            // btnExport
            // 
            btnExport.BackColor = Color.FromArgb(64, 64, 64);
            btnExport.FlatStyle = FlatStyle.Flat;
            btnExport.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExport.ForeColor = Color.White;
            btnExport.Location = new Point(160, 350);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(130, 35);
            btnExport.TabIndex = 5;
            btnExport.Text = "Export CSV...";
            btnExport.UseVisualStyleBackColor = false;
            btnExport.Click += BtnExport_Click;
            // 
            // btnChangePassword
            // 
            btnChangePassword.BackColor = Color.FromArgb(128, 0, 128);
            btnChangePassword.FlatStyle = FlatStyle.Flat;
            btnChangePassword.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnChangePassword.ForeColor = Color.White;
            btnChangePassword.Location = new Point(300, 350);
            btnChangePassword.Name = "btnChangePassword";
            btnChangePassword.Size = new Size(130, 35);
            btnChangePassword.TabIndex = 6;
            btnChangePassword.Text = "Change Password...";
            btnChangePassword.UseVisualStyleBackColor = false;
            btnChangePassword.Click += BtnChangePassword_Click;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.FromArgb(0, 122, 204);
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.ForeColor = Color.White;
            btnSave.Location = new Point(320, 410);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(180, 40);
            btnSave.TabIndex = 7;
            btnSave.Text = "Save Changes";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += BtnSave_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(64, 64, 64);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.ForeColor = Color.White;
            btnCancel.Location = new Point(500, 410);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 40);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += BtnCancel_Click;
            // 
            // LicenseManagerForm
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(45, 45, 48);
            CancelButton = btnCancel;
            ClientSize = new Size(620, 520);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(btnChangePassword);
            Controls.Add(btnExport);
            Controls.Add(btnImport);
            Controls.Add(chkEnableTrial);
            Controls.Add(btnRemove);
            Controls.Add(btnAdd);
            Controls.Add(txtNewSerial);
            Controls.Add(lblAdd);
            Controls.Add(lstSerials);
            Controls.Add(lblSerials);
            Controls.Add(btnCopySerial);
            Controls.Add(lblStatus);
            Controls.Add(lblCurrentSerial);
            Controls.Add(lblCurrentTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LicenseManagerForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "License Manager";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
