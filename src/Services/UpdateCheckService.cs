using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem.Services
{
    /// <summary>
    /// Semakan kemas kini: HTTPS GET ke manifes kemas kini, bandingkan
    /// 'latest' vs versi terpasang, kembali pemberitahuan +
    /// halaman muat turun. Kalau tak dapat dihubungi / HTTP bukan 200 / JSON buruk dll, maka BUNGKAM —
    /// bukan banjir popup.
    /// Satu cuba lagi selepas kelewatan (lalai 5 s).
    /// </summary>
    public class UpdateCheckService
    {
        /// <summary>Manifes kemas kini (JSON); appSettings UpdateManifestUrl boleh menukar alamatnya.</summary>
        public static readonly string ManifestUrl =
            System.Configuration.ConfigurationManager.AppSettings["UpdateManifestUrl"] ?? "https://apps.timer-updates.example/timer.json";

        /// <summary>Pendakap elak pada Version.TryParse yang terima '3' (major sahaja) partial semver.</summary>
        private static readonly Regex VersionPattern =
            new Regex(@"^\d+\.\d+\.\d+(\.\d+)?$");

        /// <summary>
        /// One shared client for the process, as HttpClient is meant to be reused; the internal
        /// constructor builds its own client from a handler instead.
        /// </summary>
        private static readonly HttpClient Http;

        private readonly HttpClient _http;
        private readonly TimeSpan _retryDelay;

        /// <summary>TLS1.2 pastikan; sekali, statik.</summary>
        static UpdateCheckService()
        {
            // OR adds TLS 1.2 while keeping any protocols already enabled on .NET Framework.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            Http = new HttpClient { Timeout = TimeSpan.FromSeconds(25) };
        }

        public UpdateCheckService()
        {
            _http = Http;
            _retryDelay = TimeSpan.FromSeconds(5);
        }

        /// <summary>
        /// Lets callers inject the handler, timeout and retry delay so tests run without the
        /// network or the 5 s wait.
        /// </summary>
        internal UpdateCheckService(HttpMessageHandler handler, TimeSpan timeout, TimeSpan retryDelay)
        {
            _http = new HttpClient(handler) { Timeout = timeout };
            _retryDelay = retryDelay;
        }

        /// <summary>Versi terpasang dari metadata assembly.</summary>
        public static Version InstalledVersion() =>
            typeof(UpdateCheckService).Assembly.GetName().Version;

        /// <summary>Satu semakan penuh (satu cuba lagi selepas kelewatan); SEMUA ralat → Kind None.</summary>
        public async Task<UpdateDecision> CheckAsync(Version installed)
        {
            try
            {
                // TryFetchAsync returns null on every failure, so the network is tried twice at
                // most.
                string json = await TryFetchAsync().ConfigureAwait(false);
                if (json == null)
                {
                    // Cuba lagi sekali selepas kelewatan (ralat rangkaian/HTTP dicatat di TryFetchAsync)
                    await System.Threading.Tasks.Task.Delay(_retryDelay).ConfigureAwait(false);
                    json = await TryFetchAsync(isRetry: true).ConfigureAwait(false);
                    if (json == null)
                        return new UpdateDecision();   // kekal tenang
                }

                UpdateDecision d = Evaluate(json, installed);

                // Only real notices are logged, so routine checks leave no log entry.
                if (d.Kind != UpdateNoticeKind.None)
                    Logger.Info($"UpdateCheckService: {d.Kind} {d.Latest} (installed {installed})");

                return d;
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateCheckService.CheckAsync failed", ex);
                return new UpdateDecision();
            }
        }

        // ---------------------------------------------------------------------
        // Pengambilan manifes — HTTPS sahaja; SEMUA jenis gagal → null (bungkam)
        // ---------------------------------------------------------------------

        private async Task<string> TryFetchAsync(bool isRetry = false)
        {
            try
            {
                using (HttpResponseMessage resp = await _http.GetAsync(ManifestUrl).ConfigureAwait(false))
                {
                    // Only 200 is accepted; any other status, including other 2xx codes, counts as
                    // a failure.
                    if (resp.StatusCode != HttpStatusCode.OK)
                    {
                        LogFetchFailure(isRetry, $"{ManifestUrl} -> HTTP {(int)resp.StatusCode}", null);
                        return null;
                    }
                    return await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                LogFetchFailure(isRetry, $"{ManifestUrl} gagal", ex);
                return null;
            }
        }

        private static void LogFetchFailure(bool isRetry, string message, Exception ex)
        {
            // The first failure is logged as info because a retry follows; only the failure of the
            // retry is logged as an error.
            if (!isRetry)
                Logger.Info("UpdateCheckService: " + message + (ex != null ? " (" + ex.GetType().Name + ")" : "") + " — cuba semula");
            else if (ex != null)
                Logger.Error("UpdateCheckService: " + message + " (cubaan semula)", ex);
            else
                Logger.Error("UpdateCheckService: " + message + " (cubaan semula)");
        }

        // ---------------------------------------------------------------------
        // Taakulan ketat — manifes buruk → Kind None
        // ---------------------------------------------------------------------

        /// <summary>Nilai JSON dan bandingkan versi. Public untuk ujian unit; rangkaian tak disentuh.</summary>
        public static UpdateDecision Evaluate(string manifestJson, Version installed)
        {
            // JSON buruk → Kind None
            var none = new UpdateDecision();
            try
            {
                // Every reject path returns Kind None, so a bad manifest looks exactly like "no
                // update".
                if (string.IsNullOrWhiteSpace(manifestJson) || installed == null) return none;

                JObject o = JObject.Parse(manifestJson);
                string latestRaw = (string)o["latest"];
                Version latest = ParseVersion(latestRaw);
                if (latest == null) return none;

                string pageRaw = (string)o["page"];
                // A missing, relative or non-HTTPS page URL blocks the notice even when a newer
                // version exists.
                if (!Uri.TryCreate(pageRaw, UriKind.Absolute, out Uri page)
                    || page.Scheme != Uri.UriSchemeHttps) return none;   // halaman mesti HTTPS

                // Bandingkan dalam bentuk asas — revision 0 atau tiada dibuang sebelum perbandingan.
                var installedBase = Normalize(installed);
                if (latest <= installedBase) return none;   // terkini / terbaharu → bungkam

                Version critSince = ParseVersion((string)o["criticalSince"]);
                // Critical only when criticalSince parses and the installed base is below it; a
                // missing or bad criticalSince means a normal update.
                var kind = (critSince != null && installedBase < critSince)
                    ? UpdateNoticeKind.Critical     // versi terpasang lebih lama dari criticalSince
                    : UpdateNoticeKind.Available;   // selain itu, kemas kini biasa

                // Latest keeps the raw manifest text for display, not the normalized Version.
                return new UpdateDecision { Kind = kind, Latest = latestRaw, PageUrl = page.AbsoluteUri };
            }
            catch (Exception)
            {
                return none;
            }
        }

        /// <summary>Teks pemberitahuan untuk paparan; kosong bila tiada kemas kini.</summary>
        public static string NoticeText(UpdateDecision d) =>
            d.Kind == UpdateNoticeKind.Available
                ? "⬆ Versi " + d.Latest + " tersedia — klik"
                : d.Kind == UpdateNoticeKind.Critical
                    ? "⚠ Kemas kini PENTING " + d.Latest + " — klik"
                    : "";

        /// <summary>Raw '13.1.0' / '13.1.0.4' → Version dinormal ('3'/'3.1' tak sah). Null bila buruk.</summary>
        private static Version ParseVersion(string s) =>
            s != null && VersionPattern.IsMatch(s) ? Normalize(Version.Parse(s)) : null;

        private static Version Normalize(Version v) =>
            v.Revision > 0 ? v : new Version(v.Major, v.Minor, Math.Max(v.Build, 0));
    }
}
