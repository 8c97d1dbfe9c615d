using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ArcheryTimerSystem.Utils;
using Microsoft.Win32;

namespace ArcheryTimerSystem.License
{
    /// <summary>
    /// Semakan lesen: serial peranti ini dibandingkan dengan senarai LicensedSerials dalam
    /// appSettings fail konfigurasi program (fail yang sama disimpan oleh LicenseManagerForm).
    /// Tetapan dibaca semula pada setiap panggilan supaya perubahan yang baru disimpan terus berkesan.
    /// </summary>
    public static class LicenseService
    {
        /// <summary>Trimmed, upper-cased and without blanks, as LicenseManagerForm stores them.</summary>
        public static List<string> GetLicensedSerials()
        {
            return (ReadSetting("LicensedSerials") ?? "")
                .Split(',')
                .Select(s => s.Trim().ToUpper())
                .Where(s => s.Length > 0)
                .ToList();
        }

        public static bool IsTrialEnabled()
        {
            return string.Equals(ReadSetting("EnableTrial"), "true", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsLicensed()
        {
            string serial = GetCurrentSerial();
            return serial != null && GetLicensedSerials().Contains(serial);
        }

        /// <summary>
        /// This device's serial: a hash of the machine's own identity (Windows' MachineGuid, or the
        /// machine-id of the system elsewhere), so it stays the same from run to run. Null when the
        /// identity can't be read.
        /// </summary>
        public static string GetCurrentSerial()
        {
            try
            {
                string machineId = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null) as string;
                foreach (string path in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                {
                    if (string.IsNullOrWhiteSpace(machineId) && File.Exists(path))
                        machineId = File.ReadAllText(path);
                }
                if (string.IsNullOrWhiteSpace(machineId)) return null;

                using (SHA256 sha256 = SHA256.Create())
                {
                    byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(machineId.Trim().ToUpperInvariant()));
                    string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                    return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4))).ToUpper();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LicenseService: serial peranti tidak dapat dibaca", ex);
                return null;
            }
        }

        /// <summary>
        /// Opens the program's configuration file afresh on every call (RefreshSection does not
        /// reread the file under Mono), so a value saved a moment ago is what is returned.
        /// </summary>
        internal static string ReadSetting(string key)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings[key]?.Value;
        }
    }
}
