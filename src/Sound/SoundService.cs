using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ArcheryTimerSystem.Properties;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem.Sound
{
    /// <summary>
    /// Implementasi SoundService menggunakan winmm PlaySound — WAVE ditanam dalam EXE sebagai binary resource
    /// (Properties.ResourceSound).
    /// Warm-up headless, cache bait dalam RAM, fire PlaySound pada await Task.CompletedTask.
    /// </summary>
    public class SoundService : ISoundService
    {
        /// <summary>
        /// PlaySound flag values are bit flags combined with OR; SND_SYNC is zero, so it only
        /// documents intent and changes nothing when OR'ed in.
        /// </summary>
        private const uint SND_SYNC     = 0x0000;   // Play synchronously (default).
        private const uint SND_ASYNC    = 0x0001;   // Play asynchronously.
        private const uint SND_NODEFAULT = 0x0002;  // No default sound if sound not found.
        /// <summary>
        /// Every call here passes the WAV bytes themselves, so SND_MEMORY must be set or winmm
        /// would treat the array as a file name.
        /// </summary>
        private const uint SND_MEMORY   = 0x0004;   // pszSound ialah penuding imej WAV dalam memori (bukan nama fail).
        private const uint SND_PURGE    = 0x0040;   // Hentikan bunyi PlaySound yang sedang dimainkan (semua utas).

        // Cache bait WAV dalam RAM.
        private byte[] _clipBytes;

        /// <summary>
        /// Pins the clip that an SND_ASYNC play is reading, so the GC cannot move it under winmm;
        /// freed once a later play has replaced that sound, or at Dispose.
        /// </summary>
        private GCHandle _asyncClipPin;

        // Headless warm-up flag — sekali sahaja bagi semua instance.
        private static readonly object _warmUpLock = new object();
        /// <summary>
        /// Static, so the silent warm-up runs at most once per process no matter how many
        /// SoundService instances call Initialize.
        /// </summary>
        private static bool _warmedUp;

        /// <summary>
        /// The byte[] overload lets the managed array be passed straight through as the in-memory
        /// WAV image; Dispose also passes null through it for SND_PURGE.
        /// </summary>
        [DllImport("winmm.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool PlaySound(byte[] pszSound, IntPtr hModule, uint fdwSound);

        public void Initialize(string resourceName)
        {
            // Muat WAV dari embedded Properties.ResourceSound, simpan dalam RAM
            using (Stream stream = ResourceSound.ResourceManager.GetStream(resourceName))
            {
                // A missing resource leaves _clipBytes null, and every play method then returns
                // silently instead of throwing; warm-up is skipped too.
                if (stream != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        stream.CopyTo(ms);
                        // The whole clip is copied into RAM so each play reads memory rather than
                        // the resource stream.
                        _clipBytes = ms.ToArray();
                    }
                }
                else
                {
                    Logger.Warning("SoundService.Initialize: resource tidak dijumpai — " + resourceName);
                    _clipBytes = null;
                    return;
                }
            }

            // Warm-up headless: first PlaySound call pays winmm/device init cost; do
            // it sekarang on a background thread so first button click is fast.
            WarmUp();
        }

        /// <summary>Panggilan PlaySound pertama menanggung kos init peranti — bunyi senyap singkat dimainkan di latar.</summary>
        private static void WarmUp()
        {
            // The flag is set inside the lock before the background task starts, so concurrent
            // Initialize calls cannot queue two warm-ups.
            lock (_warmUpLock)
            {
                if (_warmedUp) return;
                _warmedUp = true;
            }

            // SND_NODEFAULT elak Windows dengar beep kalau silent buffer somehow tidak valid.

            // Headless warm-up — panggil PlaySound(SND_MEMORY) dengan data silent 60ms
            // pada background thread supaya device init cost terjadi sebelum user klik.
            Task.Run(() =>
            {
                // Runs on a pool thread and is never awaited, so a failure here is only logged and
                // Initialize never sees it.
                try
                {
                    byte[] silent = GenerateSilentWav(durationMs: 60);
                    // SND_SYNC blocks only this background thread until the 60 ms of silence
                    // finishes.
                    PlaySound(silent, IntPtr.Zero, SND_MEMORY | SND_NODEFAULT | SND_SYNC);
                }
                catch (Exception ex)
                {
                    Logger.Error("SoundService.WarmUp gagal", ex);
                }
            });
        }

        private static byte[] GenerateSilentWav(int durationMs)
        {
            // 8000 samples per second at one byte each, so 60 ms gives 480 samples and 480 data
            // bytes.
            int sampleCount = (8000 * durationMs) / 1000;
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms, System.Text.Encoding.ASCII, true))
            {
                w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                // RIFF chunk size is the file length minus 8: 36 header bytes after it plus the
                // data, e.g. 36 + 480 = 516.
                w.Write(36 + sampleCount);
                w.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
                w.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                w.Write(16);
                w.Write((short)1); // PCM
                w.Write((short)1); // Mono
                // Sample rate 8000 Hz, followed by byte rate 8000 (8000 Hz × 1 channel × 1 byte).
                w.Write(8000);
                w.Write(8000);
                // Block align 1 byte per frame and 8 bits per sample; these must agree with the
                // rate and byte rate above.
                w.Write((short)1);
                w.Write((short)8);
                w.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                w.Write(sampleCount);

                // 8-bit PCM 'silent' = every sample at midpoint (128 unsigned).
                byte[] silenceData = new byte[sampleCount];
                for (int i = 0; i < sampleCount; i++) silenceData[i] = 128;
                w.Write(silenceData);
                return ms.ToArray();
            }
        }


        /// <summary>
        /// Returns without waiting for playback; the single beep continues after the task
        /// completes.
        /// </summary>
        public async Task PlayOnceAsync()
        {
            // PlayOnce dipanggil dari event handler start. PlayOnceAsync kembali
            // secepat mungkin — PlaySound dengan SND_ASYNC.
            PlayAsyncFireAndForget();
            // Present only so the method satisfies the async signature; there is no real wait.
            await Task.CompletedTask;
        }

        public Task PlayTwiceAsync()
        {
            // SND_SYNC makes each beep finish before the next starts, so the repeats are heard
            // separately; the pool thread keeps the caller from blocking.
            return Task.Run(() =>
            {
                PlaySync();
                PlaySync();
            });
        }

        public Task PlayThriceAsync()
        {
            return Task.Run(() =>
            {
                PlaySync();
                PlaySync();
                PlaySync();
            });
        }

        private void PlayAsyncFireAndForget()
        {
            if (_clipBytes == null) return;
            try
            {
                // SND_ASYNC returns at once; winmm still reads _clipBytes while playing, so it stays
                // pinned. This call replaces the sound that the previous pin held.
                GCHandle previousPin = _asyncClipPin;
                _asyncClipPin = GCHandle.Alloc(_clipBytes, GCHandleType.Pinned);
                PlaySound(_clipBytes, IntPtr.Zero, SND_MEMORY | SND_NODEFAULT | SND_ASYNC);
                if (previousPin.IsAllocated) previousPin.Free();
            }
            catch (Exception ex)
            {
                Logger.Error("SoundService.PlayAsyncFireAndForget gagal", ex);
            }
        }

        private void PlaySync()
        {
            if (_clipBytes == null) return;
            try
            {
                PlaySound(_clipBytes, IntPtr.Zero, SND_MEMORY | SND_NODEFAULT | SND_SYNC);
            }
            catch (Exception ex)
            {
                Logger.Error("SoundService.PlaySync gagal", ex);
            }
        }

        /// <summary>
        /// Purges any playing sound before clearing the bytes, so winmm is no longer reading the
        /// array once it is dropped.
        /// </summary>
        public void Dispose()
        {
            // PlaySound(null) = explicitly stop any sound currently being played by winmm.
            PlaySound(null, IntPtr.Zero, SND_PURGE);
            if (_asyncClipPin.IsAllocated) _asyncClipPin.Free();
            _clipBytes = null;
        }
    }
}
