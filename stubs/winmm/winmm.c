/*
 * Stand-in for winmm.dll, the Windows sound device as NAudio 1.10's WaveOut and WaveIn reach it
 * (waveOut and waveIn functions, declared in NAudio's WaveInterop). Built as libwinmm.so, the name
 * Mono probes for "winmm.dll" next to NAudio.dll.
 *
 * There is no sound card behind it. Each open device has a thread that keeps the device's clock:
 * an output buffer is taken and handed back done (WHDR_DONE, MM_WOM_DONE) once its play time has
 * passed; an input buffer comes back after its duration filled with silence in the requested
 * format (MM_WIM_DATA). waveOutGetPosition reports what has been "played" since open or reset.
 *
 * NAudio passes either a function to call (CALLBACK_FUNCTION) or the handle of a window
 * (CALLBACK_WINDOW: the plain WaveOut/WaveIn made on a WinForms thread). Windows would post the
 * message to that window. Mono's WinForms has no user32 message queue; its equivalent is the
 * internal System.Windows.Forms.XplatUI.PostMessage, which this library calls through the Mono
 * runtime that hosts it, so the window's WndProc gets the message on its own thread as on
 * Windows. Without Mono or WinForms the buffers are still taken, and Reset and Close work.
 */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define WAVERR_BADFORMAT 32
#define WAVERR_STILLPLAYING 33
#define WAVERR_UNPREPARED 34

#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_WINDOW 0x10000
#define CALLBACK_FUNCTION 0x30000

#define WHDR_DONE 1
#define WHDR_PREPARED 2
#define WHDR_INQUEUE 0x10

#define MM_WOM_DONE 0x3BD
#define MM_WIM_DATA 0x3C0

#define TIME_MS 1
#define TIME_SAMPLES 2
#define TIME_BYTES 4

typedef struct {
    uint16_t wFormatTag, nChannels;
    uint32_t nSamplesPerSec, nAvgBytesPerSec;
    uint16_t nBlockAlign, wBitsPerSample;
} WAVEFORMAT;

typedef struct wavehdr {
    char *lpData;
    uint32_t dwBufferLength, dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags, dwLoops;
    struct wavehdr *lpNext; /* reserved for the driver: links the device's queue */
    uintptr_t reserved;
} WAVEHDR;

typedef struct {
    uint32_t wType;
    uint32_t u; /* ms, sample or cb, as wType says */
} MMTIME;

typedef void (*WAVEPROC)(void *handle, uint32_t msg, uintptr_t instance, uintptr_t p1, uintptr_t p2);

typedef struct device {
    struct device *next; /* in the list of open devices */
    int input;
    WAVEFORMAT fmt;
    uint32_t callbackType;
    uintptr_t callback, instance;
    void *domain; /* Mono domain of the thread that opened the device */
    pthread_mutex_t lock;
    pthread_cond_t cond;
    pthread_t thread;
    WAVEHDR *head, *tail;
    int running; /* input: between waveInStart and waveInStop; output: always */
    int closing, freeOnExit;
    struct timespec headStart; /* when the first queued buffer started playing/recording */
    uint64_t doneBytes;
} Device;

/* Open devices: a handle that is not (any more) among them is refused, as NAudio closes a handle
 * again when a WaveOut is finalized after being disposed. */
static Device *devices;
static pthread_mutex_t devicesLock = PTHREAD_MUTEX_INITIALIZER;

static int isOpen(Device *d)
{
    pthread_mutex_lock(&devicesLock);
    Device *o = devices;
    while (o && o != d) o = o->next;
    pthread_mutex_unlock(&devicesLock);
    return o != NULL;
}

/* The Mono runtime that hosts this library, found by name in the process, and
 * System.Windows.Forms.XplatUI.PostMessage(IntPtr hwnd, Msg message, IntPtr wParam, IntPtr lParam). */
static struct {
    int (*shuttingDown)(void);
    void *(*domainGet)(void);
    void *(*attach)(void *domain);
    void (*detach)(void *thread);
    void *(*runtimeInvoke)(void *method, void *obj, void **params, void **exc);
    void *postMessage;
} mono;
static pthread_mutex_t monoLock = PTHREAD_MUTEX_INITIALIZER;

/* Called on the managed thread that opens a device. */
static void findRuntime(void)
{
    pthread_mutex_lock(&monoLock);
    if (!mono.attach) {
        mono.domainGet = (void *(*)(void))dlsym(RTLD_DEFAULT, "mono_domain_get");
        mono.detach = (void (*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_detach");
        mono.runtimeInvoke = (void *(*)(void *, void *, void **, void **))dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
        mono.shuttingDown = (int (*)(void))dlsym(RTLD_DEFAULT, "mono_runtime_is_shutting_down");
        if (mono.shuttingDown && mono.domainGet && mono.detach && mono.runtimeInvoke)
            mono.attach = (void *(*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_attach");
    }
    if (mono.attach && !mono.postMessage) {
        void *(*imageLoaded)(const char *) = (void *(*)(const char *))dlsym(RTLD_DEFAULT, "mono_image_loaded");
        void *(*classFromName)(void *, const char *, const char *) =
            (void *(*)(void *, const char *, const char *))dlsym(RTLD_DEFAULT, "mono_class_from_name");
        void *(*methodFromName)(void *, const char *, int) =
            (void *(*)(void *, const char *, int))dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
        void *image = imageLoaded && classFromName && methodFromName ? imageLoaded("System.Windows.Forms") : NULL;
        void *klass = image ? classFromName(image, "System.Windows.Forms", "XplatUI") : NULL;
        mono.postMessage = klass ? methodFromName(klass, "PostMessage", 4) : NULL;
    }
    pthread_mutex_unlock(&monoLock);
}

static void notify(Device *d, WAVEHDR *h)
{
    uint32_t msg = d->input ? MM_WIM_DATA : MM_WOM_DONE;
    /* The device thread joins the runtime only for the call: at exit Mono aborts and waits for every
     * thread it knows, and one waiting here for the next buffer would never return to managed code.
     * Once the runtime is shutting down (a device left open at exit) it is not called any more. */
    int onDeviceThread = pthread_equal(pthread_self(), d->thread);
    if (onDeviceThread && d->domain && mono.shuttingDown()) return;
    void *thread = onDeviceThread && d->domain ? mono.attach(d->domain) : NULL;
    if (d->callbackType == CALLBACK_FUNCTION) {
        ((WAVEPROC)d->callback)(d, msg, d->instance, (uintptr_t)h, 0);
    } else if (d->callbackType == CALLBACK_WINDOW && mono.postMessage) {
        intptr_t hwnd = (intptr_t)d->callback, wParam = (intptr_t)d, lParam = (intptr_t)h;
        int32_t message = (int32_t)msg;
        void *args[4] = { &hwnd, &message, &wParam, &lParam };
        void *exc = NULL;
        mono.runtimeInvoke(mono.postMessage, NULL, args, &exc);
    }
    if (thread) mono.detach(thread);
}

static uint64_t nsOf(const struct timespec *t) { return (uint64_t)t->tv_sec * 1000000000u + (uint64_t)t->tv_nsec; }

static struct timespec now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t;
}

/* Bytes the head buffer has played or recorded so far, whole blocks only. */
static uint32_t headBytes(Device *d)
{
    if (!d->head || !d->running) return 0;
    struct timespec t = now();
    uint64_t bytes = (nsOf(&t) - nsOf(&d->headStart)) * d->fmt.nAvgBytesPerSec / 1000000000u;
    bytes -= bytes % d->fmt.nBlockAlign;
    return bytes < d->head->dwBufferLength ? (uint32_t)bytes : d->head->dwBufferLength;
}

/* Takes the head buffer off the queue, done, with `bytes` of it played or recorded (as silence). */
static WAVEHDR *finishHead(Device *d, uint32_t bytes)
{
    WAVEHDR *h = d->head;
    d->head = h->lpNext;
    if (!d->head) d->tail = NULL;
    h->lpNext = NULL;
    if (d->input) {
        memset(h->lpData, d->fmt.wFormatTag == 1 && d->fmt.wBitsPerSample == 8 ? 0x80 : 0, bytes);
        h->dwBytesRecorded = bytes;
    }
    d->doneBytes += bytes;
    h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    return h;
}

static void *deviceThread(void *arg)
{
    Device *d = (Device *)arg;
    pthread_mutex_lock(&d->lock);
    while (!d->closing) {
        if (!d->head || !d->running) {
            pthread_cond_wait(&d->cond, &d->lock);
            continue;
        }
        uint64_t dueNs = nsOf(&d->headStart) + (uint64_t)d->head->dwBufferLength * 1000000000u / d->fmt.nAvgBytesPerSec;
        struct timespec due = { (time_t)(dueNs / 1000000000u), (long)(dueNs % 1000000000u) };
        struct timespec t = now();
        if (nsOf(&t) < dueNs) {
            pthread_cond_timedwait(&d->cond, &d->lock, &due);
            continue;
        }
        WAVEHDR *h = finishHead(d, d->head->dwBufferLength);
        d->headStart = due; /* the next buffer follows on without a gap */
        pthread_mutex_unlock(&d->lock);
        notify(d, h);
        pthread_mutex_lock(&d->lock);
    }
    int freeOnExit = d->freeOnExit;
    pthread_mutex_unlock(&d->lock);
    if (freeOnExit) {
        pthread_mutex_destroy(&d->lock);
        pthread_cond_destroy(&d->cond);
        free(d);
    }
    return NULL;
}

static uint32_t openDevice(Device **handle, int input, intptr_t deviceId, const WAVEFORMAT *fmt,
                           uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    /* One device: 0, or the wave mapper (-1). */
    if (deviceId != 0 && deviceId != -1 && (uint32_t)deviceId != 0xFFFFFFFFu) return MMSYSERR_BADDEVICEID;
    if (!fmt || fmt->nBlockAlign == 0 || fmt->nAvgBytesPerSec == 0 || fmt->nChannels == 0) return WAVERR_BADFORMAT;

    Device *d = (Device *)calloc(1, sizeof(Device));
    if (!d) return MMSYSERR_NOMEM;
    d->input = input;
    d->fmt = *fmt;
    d->callbackType = flags & CALLBACK_TYPEMASK;
    d->callback = callback;
    d->instance = instance;
    d->running = !input;
    findRuntime();
    if (mono.attach) d->domain = mono.domainGet();
    pthread_condattr_t ca;
    pthread_condattr_init(&ca);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    pthread_cond_init(&d->cond, &ca);
    pthread_condattr_destroy(&ca);
    pthread_mutex_init(&d->lock, NULL);
    if (pthread_create(&d->thread, NULL, deviceThread, d) != 0) {
        pthread_mutex_destroy(&d->lock);
        pthread_cond_destroy(&d->cond);
        free(d);
        return MMSYSERR_NOMEM;
    }
    pthread_mutex_lock(&devicesLock);
    d->next = devices;
    devices = d;
    pthread_mutex_unlock(&devicesLock);
    *handle = d;
    return MMSYSERR_NOERROR;
}

static uint32_t closeDevice(Device *d)
{
    pthread_mutex_lock(&devicesLock);
    Device **link = &devices;
    while (*link && *link != d) link = &(*link)->next;
    if (!*link) {
        pthread_mutex_unlock(&devicesLock);
        return MMSYSERR_INVALHANDLE;
    }
    pthread_mutex_lock(&d->lock);
    if (d->head) {
        pthread_mutex_unlock(&d->lock);
        pthread_mutex_unlock(&devicesLock);
        return WAVERR_STILLPLAYING;
    }
    *link = d->next;
    pthread_mutex_unlock(&devicesLock);
    d->closing = 1;
    /* Closed from inside a callback on the device thread: the thread frees the device as it ends. */
    d->freeOnExit = pthread_equal(pthread_self(), d->thread);
    pthread_cond_signal(&d->cond);
    pthread_mutex_unlock(&d->lock);
    if (d->freeOnExit) {
        pthread_detach(d->thread);
    } else {
        pthread_join(d->thread, NULL);
        pthread_mutex_destroy(&d->lock);
        pthread_cond_destroy(&d->cond);
        free(d);
    }
    return MMSYSERR_NOERROR;
}

static uint32_t prepare(WAVEHDR *h)
{
    h->dwFlags |= WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

static uint32_t unprepare(WAVEHDR *h)
{
    if (h->dwFlags & WHDR_INQUEUE) return WAVERR_STILLPLAYING;
    h->dwFlags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

static uint32_t enqueue(Device *d, WAVEHDR *h)
{
    if (!(h->dwFlags & WHDR_PREPARED)) return WAVERR_UNPREPARED;
    if (h->dwFlags & WHDR_INQUEUE) return WAVERR_STILLPLAYING;
    pthread_mutex_lock(&d->lock);
    h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->dwBytesRecorded = 0;
    h->lpNext = NULL;
    if (d->tail) {
        d->tail->lpNext = h;
    } else {
        d->head = h;
        d->headStart = now();
    }
    d->tail = h;
    pthread_cond_signal(&d->cond);
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

/* Returns every queued buffer done, in order, on the calling thread, and sets the position to 0. */
static uint32_t reset(Device *d)
{
    pthread_mutex_lock(&d->lock);
    WAVEHDR *first = NULL, *last = NULL;
    while (d->head) {
        WAVEHDR *h = finishHead(d, 0);
        if (last) last->lpNext = h; else first = h;
        last = h;
    }
    d->doneBytes = 0;
    if (d->input) d->running = 0;
    pthread_cond_signal(&d->cond);
    pthread_mutex_unlock(&d->lock);
    while (first) {
        WAVEHDR *next = first->lpNext;
        first->lpNext = NULL;
        notify(d, first);
        first = next;
    }
    return MMSYSERR_NOERROR;
}

/* ---- output ---- */

uint32_t waveOutOpen(Device **handle, intptr_t deviceId, const WAVEFORMAT *fmt, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    return openDevice(handle, 0, deviceId, fmt, callback, instance, flags);
}

uint32_t waveOutPrepareHeader(Device *d, WAVEHDR *h, uint32_t size) { return isOpen(d) ? prepare(h) : MMSYSERR_INVALHANDLE; }
uint32_t waveOutUnprepareHeader(Device *d, WAVEHDR *h, uint32_t size) { return isOpen(d) ? unprepare(h) : MMSYSERR_INVALHANDLE; }
uint32_t waveOutWrite(Device *d, WAVEHDR *h, uint32_t size) { return isOpen(d) ? enqueue(d, h) : MMSYSERR_INVALHANDLE; }
uint32_t waveOutReset(Device *d) { return isOpen(d) ? reset(d) : MMSYSERR_INVALHANDLE; }
uint32_t waveOutClose(Device *d) { return closeDevice(d); }

uint32_t waveOutGetPosition(Device *d, MMTIME *time, uint32_t size)
{
    if (!isOpen(d)) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    uint64_t bytes = d->doneBytes + headBytes(d);
    pthread_mutex_unlock(&d->lock);
    if (time->wType == TIME_MS) {
        time->u = (uint32_t)(bytes * 1000 / d->fmt.nAvgBytesPerSec);
    } else if (time->wType == TIME_SAMPLES) {
        time->u = (uint32_t)(bytes / d->fmt.nBlockAlign);
    } else {
        time->wType = TIME_BYTES;
        time->u = (uint32_t)bytes;
    }
    return MMSYSERR_NOERROR;
}

/* ---- input ---- */

uint32_t waveInOpen(Device **handle, intptr_t deviceId, const WAVEFORMAT *fmt, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    return openDevice(handle, 1, deviceId, fmt, callback, instance, flags);
}

uint32_t waveInPrepareHeader(Device *d, WAVEHDR *h, uint32_t size) { return isOpen(d) ? prepare(h) : MMSYSERR_INVALHANDLE; }
uint32_t waveInUnprepareHeader(Device *d, WAVEHDR *h, uint32_t size) { return isOpen(d) ? unprepare(h) : MMSYSERR_INVALHANDLE; }
uint32_t waveInAddBuffer(Device *d, WAVEHDR *h, uint32_t size) { return isOpen(d) ? enqueue(d, h) : MMSYSERR_INVALHANDLE; }
uint32_t waveInReset(Device *d) { return isOpen(d) ? reset(d) : MMSYSERR_INVALHANDLE; }
uint32_t waveInClose(Device *d) { return closeDevice(d); }

uint32_t waveInStart(Device *d)
{
    if (!isOpen(d)) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    if (!d->running) {
        d->running = 1;
        d->headStart = now();
        pthread_cond_signal(&d->cond);
    }
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

/* Stops recording; the buffer being filled comes back done with what it holds so far. */
uint32_t waveInStop(Device *d)
{
    if (!isOpen(d)) return MMSYSERR_INVALHANDLE;
    WAVEHDR *h = NULL;
    pthread_mutex_lock(&d->lock);
    if (d->running) {
        uint32_t bytes = headBytes(d);
        if (bytes > 0) h = finishHead(d, bytes);
        d->running = 0;
    }
    pthread_mutex_unlock(&d->lock);
    if (h) notify(d, h);
    return MMSYSERR_NOERROR;
}
