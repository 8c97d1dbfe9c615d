/*
 * Stand-in for Windows' winmm.dll on machines without it (built as libwinmm.so beside the exe).
 * It is not a sound or video device: PlaySound reports each call on stderr and, when the call
 * is synchronous, waits for as long as the WAV clip would play, so repeated buzzes follow one
 * another in time; mciSendString reports each MCI command and answers success.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <time.h>

#define SND_ASYNC  0x0001
#define SND_MEMORY 0x0004
#define SND_PURGE  0x0040

static uint32_t read_u32(const unsigned char *p)
{
    return (uint32_t)p[0] | ((uint32_t)p[1] << 8) | ((uint32_t)p[2] << 16) | ((uint32_t)p[3] << 24);
}

/* Playing time of an in-memory RIFF/WAVE image in milliseconds, 0 when it is not one. */
static long wav_duration_ms(const unsigned char *wav, uint32_t *total)
{
    uint32_t byte_rate = 0, data_size = 0, size, pos = 12;
    if (memcmp(wav, "RIFF", 4) != 0 || memcmp(wav + 8, "WAVE", 4) != 0) return 0;
    *total = read_u32(wav + 4) + 8;
    while (pos + 8 <= *total) {
        size = read_u32(wav + pos + 4);
        if (memcmp(wav + pos, "fmt ", 4) == 0) byte_rate = read_u32(wav + pos + 16);
        if (memcmp(wav + pos, "data", 4) == 0) { data_size = size; break; }
        pos += 8 + size + (size & 1);
    }
    return byte_rate ? (long)((uint64_t)data_size * 1000 / byte_rate) : 0;
}

int PlaySound(const void *sound, void *module, uint32_t flags)
{
    uint32_t total = 0;
    long ms;
    (void)module;
    if (sound == NULL) {
        fprintf(stderr, "winmm: PlaySound stop (flags 0x%x)\n", flags);
        return 1;
    }
    if (!(flags & SND_MEMORY)) {
        fprintf(stderr, "winmm: PlaySound %s (flags 0x%x)\n", (const char *)sound, flags);
        return 0;
    }
    ms = wav_duration_ms((const unsigned char *)sound, &total);
    fprintf(stderr, "winmm: PlaySound %u bytes, %ld ms (flags 0x%x%s)\n", total, ms, flags,
            (flags & SND_ASYNC) ? ", async" : "");
    if (!(flags & SND_ASYNC) && ms > 0) {
        struct timespec wait = { ms / 1000, (ms % 1000) * 1000000L };
        nanosleep(&wait, NULL);
    }
    return 1;
}

int mciSendString(const char *command, char *return_data, int return_length, void *callback)
{
    (void)callback;
    fprintf(stderr, "winmm: mciSendString \"%s\"\n", command ? command : "");
    if (return_data != NULL && return_length > 0) return_data[0] = '\0';
    return 0;
}
