/* Stands in for winmm.dll's wave-out calls as NAudio 1.10's WaveOutEvent makes them (App.config maps
   winmm.dll to this libwinmm.so). Nothing is heard: each written buffer is held for its playing
   time at the rate given to waveOutOpen, one after another, then marked done (WHDR_DONE) and the
   callback event is set.
   Under Mono an AutoResetEvent's SafeWaitHandle is a handle of Mono's own (no OS object), so the
   event is set the way EventWaitHandle.Set does it, through Mono's
   System.Threading.NativeEventCalls.SetEvent_internal, called with the embedding API that the mono
   executable exports. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

#define WHDR_DONE 1
#define WHDR_PREPARED 2
#define WHDR_INQUEUE 16
#define WAVERR_STILLPLAYING 33

typedef struct { uint16_t wFormatTag, nChannels; uint32_t nSamplesPerSec, nAvgBytesPerSec; uint16_t nBlockAlign, wBitsPerSample, cbSize; } WAVEFORMATEX;
typedef struct wavehdr { char *lpData; uint32_t dwBufferLength, dwBytesRecorded; uintptr_t dwUser; uint32_t dwFlags, dwLoops; struct wavehdr *lpNext; uintptr_t reserved; } WAVEHDR;

typedef struct {
    pthread_mutex_t lock;
    pthread_cond_t wake;
    pthread_t thread;         /* the player, which runs only while buffers are queued */
    int playing;
    WAVEHDR *head, *tail;     /* the queue; head is playing */
    long long headEnd;        /* when head has played, in CLOCK_REALTIME ns */
    uint32_t bytesPerSecond;
    void *event;
} WAVEOUT;

static uint32_t volume = 0xFFFFFFFF;

void *mono_get_root_domain(void);
void *mono_threads_attach_coop(void *domain, void **dummy);
void mono_threads_detach_coop(void *cookie, void **dummy);
void *mono_get_corlib(void);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);

/* The player thread enters Mono only while it sets the event, as a native callback into managed
   code does; it is GC-safe while it waits, and it ends when the queue is empty, so it never holds
   up a collection or the end of the program. */
static void set_event(void *event)
{
    void *dummy;
    void *cookie = mono_threads_attach_coop(mono_get_root_domain(), &dummy);
    void *method = mono_class_get_method_from_name(mono_class_from_name(mono_get_corlib(), "System.Threading", "NativeEventCalls"), "SetEvent_internal", 1);
    void *args[] = { &event };
    mono_runtime_invoke(method, NULL, args, NULL);
    mono_threads_detach_coop(cookie, &dummy);
}

static long long now_ns(void)
{
    struct timespec now;
    clock_gettime(CLOCK_REALTIME, &now);
    return now.tv_sec * 1000000000LL + now.tv_nsec;
}

static long long duration_ns(WAVEOUT *w, WAVEHDR *h)
{
    return h->dwBufferLength * 1000000000LL / w->bytesPerSecond;
}

static void *player(void *arg)
{
    WAVEOUT *w = arg;
    pthread_mutex_lock(&w->lock);
    while (w->head != NULL)
    {
        if (now_ns() < w->headEnd)
        {
            struct timespec until = { w->headEnd / 1000000000LL, w->headEnd % 1000000000LL };
            pthread_cond_timedwait(&w->wake, &w->lock, &until);
        }
        else
        {
            WAVEHDR *h = w->head;
            w->head = h->lpNext;
            h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
            if (w->head != NULL)
            {
                w->headEnd += duration_ns(w, w->head);
            }
            pthread_mutex_unlock(&w->lock);
            set_event(w->event);
            pthread_mutex_lock(&w->lock);
        }
    }
    w->playing = 0;
    pthread_mutex_unlock(&w->lock);
    return NULL;
}

int waveOutOpen(WAVEOUT **phwo, uintptr_t uDeviceID, const WAVEFORMATEX *pwfx, void *dwCallback, uintptr_t dwInstance, uint32_t fdwOpen)
{
    WAVEOUT *w = calloc(1, sizeof(WAVEOUT));
    pthread_mutex_init(&w->lock, NULL);
    pthread_cond_init(&w->wake, NULL);
    w->bytesPerSecond = pwfx->nAvgBytesPerSec;
    w->event = dwCallback;
    *phwo = w;
    return 0;
}

int waveOutPrepareHeader(WAVEOUT *w, WAVEHDR *h, uint32_t size)
{
    h->dwFlags |= WHDR_PREPARED;
    return 0;
}

int waveOutUnprepareHeader(WAVEOUT *w, WAVEHDR *h, uint32_t size)
{
    h->dwFlags &= ~WHDR_PREPARED;
    return 0;
}

int waveOutWrite(WAVEOUT *w, WAVEHDR *h, uint32_t size)
{
    pthread_mutex_lock(&w->lock);
    if (h->dwFlags & WHDR_INQUEUE)
    {
        pthread_mutex_unlock(&w->lock);
        return WAVERR_STILLPLAYING;
    }
    h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->lpNext = NULL;
    if (w->head == NULL)
    {
        w->head = h;
        w->headEnd = now_ns() + duration_ns(w, h);
        pthread_cond_signal(&w->wake);
        if (!w->playing)
        {
            if (w->thread)
            {
                pthread_join(w->thread, NULL);
            }
            w->playing = 1;
            pthread_create(&w->thread, NULL, player, w);
        }
    }
    else
    {
        w->tail->lpNext = h;
    }
    w->tail = h;
    pthread_mutex_unlock(&w->lock);
    return 0;
}

/* Stops at once: every queued buffer is marked done. The caller (WaveOutEvent.Stop) sets the
   event itself. */
int waveOutReset(WAVEOUT *w)
{
    pthread_mutex_lock(&w->lock);
    for (WAVEHDR *h = w->head; h != NULL; h = h->lpNext)
    {
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    }
    w->head = NULL;
    pthread_cond_signal(&w->wake);
    pthread_mutex_unlock(&w->lock);
    return 0;
}

int waveOutClose(WAVEOUT *w)
{
    waveOutReset(w);
    if (w->thread)
    {
        pthread_join(w->thread, NULL);
    }
    pthread_mutex_destroy(&w->lock);
    pthread_cond_destroy(&w->wake);
    free(w);
    return 0;
}

/* One volume for the one output device, whatever handle (or none) is given. */
int waveOutSetVolume(WAVEOUT *w, uint32_t dwVolume)
{
    volume = dwVolume;
    return 0;
}

int waveOutGetVolume(WAVEOUT *w, uint32_t *pdwVolume)
{
    *pdwVolume = volume;
    return 0;
}
