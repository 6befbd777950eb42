/*
 * Stand-in for Msacm32.dll, the Windows Audio Compression Manager, with the stream functions
 * NAudio 1.10's WaveFormatConversionStream (AcmStream, AcmStreamHeader) calls: acmStreamOpen,
 * acmStreamSize, acmStreamPrepareHeader, acmStreamConvert, acmStreamUnprepareHeader and
 * acmStreamClose. Built as libMsacm32.so, the name Mono probes for "Msacm32.dll" next to NAudio.dll.
 *
 * It converts PCM for real, as the ACM's PCM converter does: 8 or 16 bits, one or more channels
 * (to one channel by averaging, from one channel by copying), and any sample rate to any other by
 * linear interpolation between neighbouring frames. The interpolation position and the last frame
 * are kept from one buffer to the next, so a stream converts as one piece.
 */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_NOMEM 7
#define MMSYSERR_INVALPARAM 11
#define ACMERR_NOTPOSSIBLE 512
#define ACMERR_UNPREPARED 514

#define ACM_STREAMSIZEF_DESTINATION 1
#define ACM_STREAMCONVERTF_START 0x10
#define ACMSTREAMHEADER_STATUSF_DONE 0x10000
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x20000

#define MAX_CHANNELS 8

typedef struct {
    uint16_t wFormatTag, nChannels;
    uint32_t nSamplesPerSec, nAvgBytesPerSec;
    uint16_t nBlockAlign, wBitsPerSample;
} WAVEFORMAT;

typedef struct {
    uint32_t cbStruct, fdwStatus;
    uintptr_t dwUser;
    uint8_t *pbSrc;
    uint32_t cbSrcLength, cbSrcLengthUsed;
    uintptr_t dwSrcUser;
    uint8_t *pbDst;
    uint32_t cbDstLength, cbDstLengthUsed;
    uintptr_t dwDstUser;
} ACMSTREAMHEADER;

typedef struct {
    WAVEFORMAT src, dst;
    /* Position of the next output frame, in 1/dst.nSamplesPerSec of an input frame, counted from
     * the first frame of the next input buffer; below 0 it lies after `last`, the previous buffer's
     * final frame. */
    int64_t position;
    double last[MAX_CHANNELS];
} Stream;

static int supported(const WAVEFORMAT *f)
{
    return f->wFormatTag == 1 && (f->wBitsPerSample == 8 || f->wBitsPerSample == 16) && f->nChannels >= 1 &&
           f->nChannels <= MAX_CHANNELS && f->nSamplesPerSec > 0 && f->nBlockAlign == f->nChannels * f->wBitsPerSample / 8;
}

uint32_t acmStreamOpen(Stream **handle, void *driver, const WAVEFORMAT *src, const WAVEFORMAT *dst, void *filter,
                       uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    if (!src || !dst) return MMSYSERR_INVALPARAM;
    if (!supported(src) || !supported(dst)) return ACMERR_NOTPOSSIBLE;
    if (src->nChannels != dst->nChannels && src->nChannels != 1 && dst->nChannels != 1) return ACMERR_NOTPOSSIBLE;
    Stream *s = (Stream *)calloc(1, sizeof(Stream));
    if (!s) return MMSYSERR_NOMEM;
    s->src = *src;
    s->dst = *dst;
    *handle = s;
    return MMSYSERR_NOERROR;
}

uint32_t acmStreamClose(Stream *s, uint32_t flags)
{
    free(s);
    return MMSYSERR_NOERROR;
}

/* Bytes of output that `size` bytes of input can give at most (one frame more than the rate
 * ratio, for the position carried between buffers), or input bytes needed for `size` of output. */
uint32_t acmStreamSize(Stream *s, uint32_t size, uint32_t *result, uint32_t flags)
{
    uint64_t srcRate = s->src.nSamplesPerSec, dstRate = s->dst.nSamplesPerSec;
    if (flags & ACM_STREAMSIZEF_DESTINATION) {
        uint64_t frames = size / s->dst.nBlockAlign;
        *result = (uint32_t)((frames * srcRate + dstRate - 1) / dstRate * s->src.nBlockAlign);
    } else {
        uint64_t frames = size / s->src.nBlockAlign;
        *result = (uint32_t)(((frames * dstRate + srcRate - 1) / srcRate + 1) * s->dst.nBlockAlign);
    }
    return MMSYSERR_NOERROR;
}

uint32_t acmStreamPrepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    h->fdwStatus |= ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

uint32_t acmStreamUnprepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    h->fdwStatus &= ~ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

/* Reads input frame i and mixes it to the output's channels, as values from -1 to 1. */
static void readFrame(const Stream *s, const uint8_t *data, int64_t i, double *out)
{
    double in[MAX_CHANNELS];
    const uint8_t *p = data + i * s->src.nBlockAlign;
    for (int c = 0; c < s->src.nChannels; c++) {
        in[c] = s->src.wBitsPerSample == 8 ? (p[c] - 128) / 128.0 : (int16_t)(p[2 * c] | p[2 * c + 1] << 8) / 32768.0;
    }
    if (s->dst.nChannels == s->src.nChannels) {
        for (int c = 0; c < s->dst.nChannels; c++) out[c] = in[c];
    } else if (s->dst.nChannels == 1) {
        double sum = 0;
        for (int c = 0; c < s->src.nChannels; c++) sum += in[c];
        out[0] = sum / s->src.nChannels;
    } else {
        for (int c = 0; c < s->dst.nChannels; c++) out[c] = in[0];
    }
}

static void writeFrame(const Stream *s, uint8_t *p, const double *v)
{
    for (int c = 0; c < s->dst.nChannels; c++) {
        if (s->dst.wBitsPerSample == 8) {
            long x = lround(v[c] * 128.0) + 128;
            p[c] = (uint8_t)(x < 0 ? 0 : x > 255 ? 255 : x);
        } else {
            long x = lround(v[c] * 32768.0);
            x = x < -32768 ? -32768 : x > 32767 ? 32767 : x;
            p[2 * c] = (uint8_t)(x & 0xFF);
            p[2 * c + 1] = (uint8_t)((x >> 8) & 0xFF);
        }
    }
}

uint32_t acmStreamConvert(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    if (!(h->fdwStatus & ACMSTREAMHEADER_STATUSF_PREPARED)) return ACMERR_UNPREPARED;
    if (flags & ACM_STREAMCONVERTF_START) s->position = 0;

    const int64_t srcRate = s->src.nSamplesPerSec, dstRate = s->dst.nSamplesPerSec;
    const int64_t inFrames = h->cbSrcLength / s->src.nBlockAlign;
    const int64_t outCapacity = h->cbDstLength / s->dst.nBlockAlign;
    int64_t outFrames = 0, consumed = inFrames;
    double a[MAX_CHANNELS], b[MAX_CHANNELS], v[MAX_CHANNELS];

    for (;;) {
        /* Output frame lies between input frames i and i + 1, `frac` of the way. */
        int64_t i = s->position >= 0 ? s->position / dstRate : -1;
        int64_t frac = s->position - i * dstRate;
        if (i + (frac ? 1 : 0) >= inFrames) break;
        if (outFrames == outCapacity) {
            consumed = i > 0 ? i : 0; /* the rest comes again in the next buffer */
            break;
        }
        if (i < 0) {
            for (int c = 0; c < s->dst.nChannels; c++) a[c] = s->last[c];
        } else {
            readFrame(s, h->pbSrc, i, a);
        }
        if (frac) {
            readFrame(s, h->pbSrc, i + 1, b);
            for (int c = 0; c < s->dst.nChannels; c++) v[c] = a[c] + (b[c] - a[c]) * frac / dstRate;
        } else {
            for (int c = 0; c < s->dst.nChannels; c++) v[c] = a[c];
        }
        writeFrame(s, h->pbDst + outFrames * s->dst.nBlockAlign, v);
        outFrames++;
        s->position += srcRate;
    }

    if (consumed > 0) {
        readFrame(s, h->pbSrc, consumed - 1, s->last);
        s->position -= consumed * dstRate;
    }
    h->cbSrcLengthUsed = (uint32_t)(consumed * s->src.nBlockAlign);
    h->cbDstLengthUsed = (uint32_t)(outFrames * s->dst.nBlockAlign);
    h->fdwStatus |= ACMSTREAMHEADER_STATUSF_DONE;
    return MMSYSERR_NOERROR;
}
