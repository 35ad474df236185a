/* Stands in for VideoConverterDLL.dll, the native conversion engine that FuncDLL calls (not in
   the project). Probing, thumbnails, snapshots and conversion are handed to Debian's ffprobe and
   ffmpeg as child processes; the preview renderer is a clock that draws nothing.
   Times are microseconds, frame rate = den / num, bit rates kbit/s, paths arrive with '\'.
   GetCurrentTime, GetDuration and Abort act on the activity started last (render or convert). */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <inttypes.h>
#include <pthread.h>
#include <signal.h>
#include <spawn.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

extern char **environ;
int PostToWindow(void *hwnd, int msg, intptr_t wParam, intptr_t lParam); /* user32.c */

enum { MSG_CONVERTER_END = 2025, MSG_CONVERTER_CHANGE = 2026, FAILED = 5, MSG_RENDER_END = 0x400 + 1002 };
enum { EMBOSS = 1034, OLD_FILM = 1035, GRAY = 1036 };

/* StructDLL's structs, field by field (Pack=1) */
#pragma pack(push, 1)
typedef struct
{
    char m_audioStreamName[32];
    int m_audioStreamId, m_bAudioStream, m_AudioFormat, m_SampleRate, m_nChannel, m_BitsPerSample;
} AudioStreamInfo;

typedef struct
{
    int64_t m_Duration;
    int m_Seekable, m_Can_Deinterlace, m_bVideoStream, m_VideoFormat, m_Width, m_Height;
    int m_CodecWidth, m_CodecHeight, m_FrameRateNum, m_FrameRateDen, m_defaultAudioStream, m_AudioStreamCnt;
    AudioStreamInfo m_AudioStreamInfo[10];
    char m_Thumbnail[260];
} MediaInfo;

typedef struct
{
    int m_cbsize;
    uint16_t m_FileName[260];
    int m_MediaType;
    MediaInfo m_Info;
    int64_t m_MediaStartPos, m_MediaEndPos;
    int m_VideoDisable, m_AudioDisable, m_RotateAngle, m_RotateFlip_X, m_RotateFlip_Y;
    int m_cropX, m_cropY, m_cropW, m_cropH, m_ViewType, m_saturation, m_brightness, m_Contrast;
    int m_EffectID, m_audioStreamIndex;
} MediaItem;

typedef struct
{
    int cbSize;
    uint16_t outfile[256], format[64], target[64];
    int device;
    uint16_t vcodec[64];
    int video_tag, video_bitrate, video_quality, frame_num, frame_den, width, height;
    int aspect_width, aspect_height, video_disable;
    uint16_t acodec[64];
    int audio_tag, audio_bitrate, audio_quality, audio_sample_rate, audio_channels, audio_sample_bits;
    uint16_t audio_lang[8];
    int audio_disable, reserved;
    int64_t m_SplitTime;
    int unregistered;
    uint16_t logofile[256];
} ConvertOption;
#pragma pack(pop)

_Static_assert(sizeof(MediaInfo) == 876 && sizeof(MediaItem) == 1480 && sizeof(ConvertOption) == 1644, "StructDLL sizes");

/* UTF-16 to UTF-8 (o holds 3 * max + 1), '\' turned into '/' */
static void Utf8(const uint16_t *w, int max, char *o)
{
    for (int i = 0; i < max && w[i]; i++)
    {
        unsigned c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < max && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c == '\\')
            c = '/';
        if (c < 0x80)
            *o++ = c;
        else if (c < 0x800)
            *o++ = 0xC0 | c >> 6, *o++ = 0x80 | (c & 63);
        else if (c < 0x10000)
            *o++ = 0xE0 | c >> 12, *o++ = 0x80 | (c >> 6 & 63), *o++ = 0x80 | (c & 63);
        else
            *o++ = 0xF0 | c >> 18, *o++ = 0x80 | (c >> 12 & 63), *o++ = 0x80 | (c >> 6 & 63), *o++ = 0x80 | (c & 63);
    }
    *o = 0;
}

/* Starts argv (on PATH) with its stdout into a pipe; returns the pid and the pipe's read end */
static pid_t Spawn(char **argv, int *fd)
{
    int p[2];
    pid_t pid;
    posix_spawn_file_actions_t fa;
    if (pipe2(p, O_CLOEXEC))
        return -1;
    posix_spawn_file_actions_init(&fa);
    posix_spawn_file_actions_adddup2(&fa, p[1], 1);
    if (posix_spawnp(&pid, argv[0], &fa, NULL, argv, environ))
        pid = -1;
    posix_spawn_file_actions_destroy(&fa);
    close(p[1]);
    if (pid < 0)
        close(p[0]);
    *fd = p[0];
    return pid;
}

/* Reads up to size - 1 bytes (EINTR-safe); returns the count, 0 at the end */
static int Read(int fd, char *buf, int size)
{
    int r;
    while ((r = read(fd, buf, size - 1)) < 0 && errno == EINTR)
        ;
    buf[r > 0 ? r : 0] = 0;
    return r > 0 ? r : 0;
}

static int Wait(pid_t pid)
{
    int st;
    while (waitpid(pid, &st, 0) < 0)
        if (errno != EINTR)
            return -1;
    return WIFEXITED(st) ? WEXITSTATUS(st) : -1;
}

/* Runs argv, collects its output in out; returns the exit status (0 = success) */
static int Run(char **argv, char *out, int size)
{
    int fd, n = 0, r;
    pid_t pid = Spawn(argv, &fd);
    if (pid < 0)
        return -1;
    while ((r = Read(fd, out + n, size - n)) > 0)
        n += r;
    close(fd);
    return Wait(pid);
}

/* Writes the video frame at time t of file to path (format from its extension) */
static int Frame(const char *file, int64_t t, const char *vf, const char *path)
{
    char ss[32], out[256];
    char *argv[] = { "ffmpeg", "-nostdin", "-v", "error", "-y", "-ss", ss, "-i", (char *)file,
                     "-frames:v", "1", "-vf", (char *)vf, (char *)path, NULL };
    snprintf(ss, sizeof ss, "%.6f", t / 1e6);
    unlink(path);
    return Run(argv, out, sizeof out) || access(path, F_OK);
}

/* ffprobe's view of one stream */
typedef struct
{
    char type[16], codec[32], lang[16], title[32], rate[32], rrate[32];
    int width, height, cwidth, cheight, srate, channels, bits, def;
} Stream;

/* Fills mi from the file; non-zero when it holds neither audio nor video.
   Frame rates "a/b" give den = a, num = b */
static int Probe(const char *file, MediaInfo *mi, int videodisable)
{
    char out[32768], *line, *save, key[64], val[256];
    Stream s[64] = { 0 };
    char *argv[] = { "ffprobe", "-v", "error", "-of", "flat", "-show_entries",
                     "format=duration:stream=codec_type,codec_name,width,height,coded_width,coded_height,"
                     "avg_frame_rate,r_frame_rate,sample_rate,channels,bits_per_raw_sample"
                     ":stream_tags=language,title:stream_disposition=default", (char *)file, NULL };
    int n, ns = 0, def = -1;
    if (Run(argv, out, sizeof out))
        return 1;
    for (line = strtok_r(out, "\n", &save); line; line = strtok_r(NULL, "\n", &save))
    {
        if (!strncmp(line, "format.duration=\"", 17))
            mi->m_Duration = (int64_t)(atof(line + 17) * 1e6 + 0.5);
        if (sscanf(line, "streams.stream.%d.%63[^=]=%255[^\n]", &n, key, val) != 3 || n < 0 || n >= 64)
            continue;
        char *v = val + (val[0] == '"'), *q = strrchr(v, '"');
        if (q)
            *q = 0;
        Stream *st = &s[n];
        ns = n >= ns ? n + 1 : ns;
        if (!strcmp(key, "codec_type")) snprintf(st->type, sizeof st->type, "%s", v);
        else if (!strcmp(key, "codec_name")) snprintf(st->codec, sizeof st->codec, "%s", v);
        else if (!strcmp(key, "tags.language")) snprintf(st->lang, sizeof st->lang, "%s", v);
        else if (!strcmp(key, "tags.title")) snprintf(st->title, sizeof st->title, "%s", v);
        else if (!strcmp(key, "avg_frame_rate")) snprintf(st->rate, sizeof st->rate, "%s", v);
        else if (!strcmp(key, "r_frame_rate")) snprintf(st->rrate, sizeof st->rrate, "%s", v);
        else if (!strcmp(key, "width")) st->width = atoi(v);
        else if (!strcmp(key, "height")) st->height = atoi(v);
        else if (!strcmp(key, "coded_width")) st->cwidth = atoi(v);
        else if (!strcmp(key, "coded_height")) st->cheight = atoi(v);
        else if (!strcmp(key, "sample_rate")) st->srate = atoi(v);
        else if (!strcmp(key, "channels")) st->channels = atoi(v);
        else if (!strcmp(key, "bits_per_raw_sample")) st->bits = atoi(v);
        else if (!strcmp(key, "disposition.default")) st->def = atoi(v);
    }
    for (int i = 0; i < ns; i++)
    {
        Stream *st = &s[i];
        if (!strcmp(st->type, "video") && !videodisable && !mi->m_bVideoStream)
        {
            mi->m_bVideoStream = 1;
            mi->m_Width = st->width;
            mi->m_Height = st->height;
            mi->m_CodecWidth = st->cwidth;
            mi->m_CodecHeight = st->cheight;
            if (sscanf(st->rate, "%d/%d", &mi->m_FrameRateDen, &mi->m_FrameRateNum) != 2 || !mi->m_FrameRateNum)
                sscanf(st->rrate, "%d/%d", &mi->m_FrameRateDen, &mi->m_FrameRateNum);
        }
        else if (!strcmp(st->type, "audio") && mi->m_AudioStreamCnt < 10)
        {
            AudioStreamInfo *a = &mi->m_AudioStreamInfo[mi->m_AudioStreamCnt];
            snprintf(a->m_audioStreamName, sizeof a->m_audioStreamName, "%s%s%s",
                     st->title[0] ? st->title : st->codec, st->lang[0] ? " " : "", st->lang);
            a->m_audioStreamId = i;
            a->m_bAudioStream = 1;
            a->m_SampleRate = st->srate;
            a->m_nChannel = st->channels;
            a->m_BitsPerSample = st->bits;
            if (st->def && def < 0)
                def = mi->m_defaultAudioStream = mi->m_AudioStreamCnt;
            mi->m_AudioStreamCnt++;
        }
    }
    mi->m_Seekable = mi->m_Duration > 0;
    return !mi->m_bVideoStream && !mi->m_AudioStreamCnt;
}

/* GetMediaInfo(2): probes file, and for video writes a 160-pixel-wide thumbnail at time t
   (t < 0: at 1 s, or mid-way in shorter clips). The MediaInfo stays allocated for the caller */
static int Info(const uint16_t *file, const uint16_t *thumb, MediaInfo **info, int videodisable, int64_t t)
{
    char f[781], th[781];
    MediaInfo *mi = *info = calloc(1, sizeof *mi);
    Utf8(file, 260, f);
    Utf8(thumb, 260, th);
    if (Probe(f, mi, videodisable))
        return 1;
    if (!mi->m_bVideoStream)
        return 0;
    memcpy(mi->m_Thumbnail, th, strnlen(th, sizeof mi->m_Thumbnail - 1));
    return Frame(f, t >= 0 ? t : mi->m_Duration > 2000000 ? 1000000 : mi->m_Duration / 2, "scale=160:-2", th);
}

int VideoConverter_GetMediaInfo(const uint16_t *file, const uint16_t *thumb, MediaInfo **info, int videodisable)
{
    return Info(file, thumb, info, videodisable, -1);
}

int VideoConverter_GetMediaInfo2(const uint16_t *file, const uint16_t *thumb, MediaInfo **info, int64_t t)
{
    return Info(file, thumb, info, 0, t);
}

/* Items are laid Cbsize apart */
static const MediaItem *Item(const MediaItem *items, int i)
{
    return (const MediaItem *)((const char *)items + (size_t)i * (items->m_cbsize ? items->m_cbsize : sizeof *items));
}

/* An item's span; an unset end means the end of the file */
static int64_t Span(const MediaItem *m)
{
    return (m->m_MediaEndPos > m->m_MediaStartPos ? m->m_MediaEndPos : m->m_Info.m_Duration) - m->m_MediaStartPos;
}

static double Now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1e6 + t.tv_nsec / 1e3;
}

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static int converting; /* the activity started last: 1 convert, 0 render */

/* The renderer: a clock over the items' spans */
static MediaItem *clips;
static int nclips, playing, paused, clockGen, crop[4];
static int64_t clockDur, clockBase;
static double clockStart;
static void *msgHwnd;

static int64_t ClockPos(void)
{
    int64_t p = paused ? clockBase : clockBase + (int64_t)(Now() - clockStart);
    return p < clockDur ? p : clockDur;
}

/* Posts the render end to the SetMsgHWND window when the clock reaches the end */
static void *ClockThread(void *gen)
{
    for (;;)
    {
        usleep(50000);
        pthread_mutex_lock(&mu);
        int stop = (intptr_t)gen != clockGen || !playing, end = !stop && ClockPos() >= clockDur;
        void *h = msgHwnd;
        if (end)
            playing = 0;
        pthread_mutex_unlock(&mu);
        if (end)
            PostToWindow(h, MSG_RENDER_END, 0, 0);
        if (stop || end)
            return NULL;
    }
}

int VideoConverter_Render(const MediaItem *items, void *hParent, int w, int h, int count, void *hCrop, int cw, int ch)
{
    pthread_t th;
    pthread_mutex_lock(&mu);
    free(clips);
    clips = malloc(count * sizeof *clips);
    nclips = count;
    clockDur = clockBase = crop[2] = crop[3] = 0; /* a crop is set for the render that follows */
    for (int i = 0; i < count; i++)
        clips[i] = *Item(items, i), clockDur += Span(&clips[i]);
    clockStart = Now();
    playing = 1;
    paused = converting = 0;
    intptr_t gen = ++clockGen;
    pthread_mutex_unlock(&mu);
    if (pthread_create(&th, NULL, ClockThread, (void *)gen))
        return 1;
    pthread_detach(th);
    return 0;
}

int VideoConverter_Pause(void)
{
    pthread_mutex_lock(&mu);
    clockBase = ClockPos();
    paused = 1;
    pthread_mutex_unlock(&mu);
    return 0;
}

int VideoConverter_Resume(void)
{
    pthread_mutex_lock(&mu);
    clockStart = Now();
    paused = 0;
    pthread_mutex_unlock(&mu);
    return 0;
}

int VideoConverter_RenderSeek(int64_t t)
{
    pthread_mutex_lock(&mu);
    clockBase = t;
    clockStart = Now();
    pthread_mutex_unlock(&mu);
    return 0;
}

void VideoConverter_SetMsgHWND(void *hwnd)
{
    pthread_mutex_lock(&mu);
    msgHwnd = hwnd;
    pthread_mutex_unlock(&mu);
}

void VideoConverter_Render_SetCrop(int x, int y, int w, int h)
{
    pthread_mutex_lock(&mu);
    crop[0] = x, crop[1] = y, crop[2] = w, crop[3] = h;
    pthread_mutex_unlock(&mu);
}

/* Writes the frame at the clock's position, cut to the SetCrop area, to path */
int VideoConverter_GetCurrentBitmap2(const uint16_t *path)
{
    char file[781], out[3073], vf[64] = "null";
    int k = 0;
    pthread_mutex_lock(&mu);
    if (!nclips)
        return pthread_mutex_unlock(&mu), 1;
    int64_t p = ClockPos();
    for (; k < nclips - 1 && p >= Span(&clips[k]); k++)
        p -= Span(&clips[k]);
    Utf8(clips[k].m_FileName, 260, file);
    if (crop[2] > 0 && crop[3] > 0)
        snprintf(vf, sizeof vf, "crop=%d:%d:%d:%d", crop[2], crop[3], crop[0], crop[1]);
    p += clips[k].m_MediaStartPos;
    pthread_mutex_unlock(&mu);
    Utf8(path, 1024, out);
    return Frame(file, p, vf, out);
}

/* The conversion: one ffmpeg child at a time */
static struct
{
    pid_t pid;
    int running, aborted, joinable, split;
    int64_t pos, dur;
    void *hMsg;
    char out[781]; /* the output file, or the pieces' name pattern when split */
    pthread_t th;
} job;

/* Removes the partial output (every piece when split) */
static void RemoveOutput(void)
{
    char name[800];
    if (!job.split)
        unlink(job.out);
    for (int i = 1; job.split; i++)
        if (snprintf(name, sizeof name, job.out, i), unlink(name))
            break;
}

/* Follows ffmpeg's -progress output, then posts the end (after FAILED when it failed) */
static void *ConvertThread(void *arg)
{
    int fd = (intptr_t)arg, n = 0;
    char buf[4096], line[256];
    int64_t us;
    while (Read(fd, buf, sizeof buf))
        for (char *p = buf; *p; p++)
            if (*p != '\n')
                line[n < 255 ? n++ : n] = *p;
            else if (line[n] = 0, n = 0, sscanf(line, "out_time_us=%" SCNd64, &us) == 1 && us > 0)
            {
                pthread_mutex_lock(&mu);
                job.pos = us;
                pthread_mutex_unlock(&mu);
            }
    close(fd);
    int status = Wait(job.pid);
    pthread_mutex_lock(&mu);
    if (job.aborted)
        RemoveOutput();
    int failed = !job.aborted && status;
    void *h = job.hMsg;
    job.running = 0;
    pthread_mutex_unlock(&mu);
    if (failed)
        PostToWindow(h, MSG_CONVERTER_CHANGE, FAILED, 0);
    PostToWindow(h, MSG_CONVERTER_END, 0, 0);
    return NULL;
}

typedef struct
{
    char **v;
    int n;
} Args;

static void Arg(Args *a, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    if (vasprintf(&a->v[a->n], fmt, ap) >= 0)
        a->v[++a->n] = NULL;
    va_end(ap);
}

/* Builds the ffmpeg command: each item's span as an input, its crop, rotation, flips, picture
   adjustments and effect, scaled to one size, joined in order (concat), the watermark when
   unregistered, then the option's codecs, bit rates, frame rate, audio, format and pieces */
static void Command(Args *a, const MediaItem *items, int count, const ConvertOption *o, int64_t *dur, char *out, int *split)
{
    char file[781], s[193], *graph;
    size_t len;
    FILE *g = open_memstream(&graph, &len);
    int video = 0, audio = 0, W = o->width, H = o->height, wm, i;
    const MediaItem *m;
    for (i = count - 1; i >= 0; i--)
    {
        m = Item(items, i);
        audio |= !m->m_AudioDisable;
        if (!m->m_VideoDisable)
        {
            int r = m->m_RotateAngle % 180, w = m->m_cropW > 0 ? m->m_cropW : m->m_Info.m_Width;
            int h = m->m_cropH > 0 ? m->m_cropH : m->m_Info.m_Height;
            video = 1;
            if (o->width <= 0 || o->height <= 0)
                W = (r ? h : w) & ~1, H = (r ? w : h) & ~1; /* the first video item's picture */
            else
                W = r ? o->height : o->width, H = r ? o->width : o->height; /* the option's size, before rotation */
        }
    }
    video &= !o->video_disable;
    audio &= !o->audio_disable;
    wm = video && o->unregistered;
    *dur = 0;
    Arg(a, "ffmpeg"), Arg(a, "-nostdin"), Arg(a, "-nostats"), Arg(a, "-v"), Arg(a, "error"), Arg(a, "-y");
    Arg(a, "-progress"), Arg(a, "pipe:1");
    for (i = 0; i < count; i++)
    {
        m = Item(items, i);
        int64_t span = Span(m);
        *dur += span;
        Utf8(m->m_FileName, 260, file);
        Arg(a, "-ss"), Arg(a, "%.6f", m->m_MediaStartPos / 1e6), Arg(a, "-t"), Arg(a, "%.6f", span / 1e6);
        Arg(a, "-i"), Arg(a, "%s", file);
        if (video && m->m_VideoDisable)
            fprintf(g, "color=c=black:s=%dx%d:d=%.6f", W, H, span / 1e6);
        else if (video)
        {
            fprintf(g, "[%d:v:0]", i);
            if (m->m_cropW > 0 && m->m_cropH > 0)
                fprintf(g, "crop=%d:%d:%d:%d,", m->m_cropW, m->m_cropH, m->m_cropX, m->m_cropY);
            fprintf(g, "%s%s%s", m->m_RotateAngle == 90 ? "transpose=cclock," : m->m_RotateAngle == 270 ? "transpose=clock," :
                    m->m_RotateAngle == 180 ? "hflip,vflip," : "", m->m_RotateFlip_X ? "hflip," : "", m->m_RotateFlip_Y ? "vflip," : "");
            if (m->m_brightness || m->m_Contrast || m->m_saturation)
                fprintf(g, "eq=brightness=%.3f:contrast=%.3f:saturation=%.3f,", m->m_brightness / 200.0,
                        1 + m->m_Contrast / 200.0, 1 + m->m_saturation / 200.0);
            fprintf(g, "%s", m->m_EffectID == GRAY ? "hue=s=0," :
                    m->m_EffectID == EMBOSS ? "convolution=0m=-2 -1 0 -1 0 1 0 1 2:0bias=128,hue=s=0," :
                    m->m_EffectID == OLD_FILM ? "colorchannelmixer=.393:.769:.189:0:.349:.686:.168:0:.272:.534:.131,noise=alls=20:allf=t," : "");
        }
        if (video)
            fprintf(g, "%sscale=%d:%d,setsar=1[v%d];", m->m_VideoDisable ? "," : "", W, H, i);
        if (audio && m->m_AudioDisable)
            fprintf(g, "anullsrc=d=%.6f[a%d];", span / 1e6, i);
        else if (audio)
            fprintf(g, "[%d:a:%d]anull[a%d];", i, m->m_audioStreamIndex, i);
    }
    for (i = 0; i < count; i++)
        fprintf(g, video ? (audio ? "[v%d][a%d]" : "[v%d]") : "[a%d]", i, i);
    fprintf(g, "concat=n=%d:v=%d:a=%d%s%s", count, video, audio, video ? "[c]" : "", audio ? "[a]" : "");
    if (video && o->frame_num > 0 && o->frame_den > 0)
        fprintf(g, ";[c]fps=%d/%d[c]", o->frame_den, o->frame_num);
    if (wm)
    {
        Utf8(o->logofile, 256, file);
        Arg(a, "-i"), Arg(a, "%s", file);
        fprintf(g, ";[c][%d:v]overlay=main_w-overlay_w-10:main_h-overlay_h-10[c]", count);
    }
    fclose(g);
    Arg(a, "-filter_complex"), Arg(a, "%s", graph);
    free(graph);
    if (video)
    {
        Arg(a, "-map"), Arg(a, "[c]");
        if (o->vcodec[0])
            Utf8(o->vcodec, 64, s), Arg(a, "-c:v"), Arg(a, "%s", s);
        if (o->video_bitrate > 0)
            Arg(a, "-b:v"), Arg(a, "%dk", o->video_bitrate);
    }
    if (audio)
    {
        Arg(a, "-map"), Arg(a, "[a]");
        if (o->acodec[0])
            Utf8(o->acodec, 64, s), Arg(a, "-c:a"), Arg(a, "%s", s);
        if (o->audio_bitrate > 0)
            Arg(a, "-b:a"), Arg(a, "%dk", o->audio_bitrate);
        if (o->audio_sample_rate > 0)
            Arg(a, "-ar"), Arg(a, "%d", o->audio_sample_rate);
        if (o->audio_channels > 0)
            Arg(a, "-ac"), Arg(a, "%d", o->audio_channels);
    }
    Utf8(o->format, 64, s);
    Utf8(o->outfile, 256, out);
    if ((*split = o->m_SplitTime > 0 && o->m_SplitTime < *dur))
    {
        double t = o->m_SplitTime / 1e6;
        char *dot = strrchr(out, '.'), ext[781] = "";
        if (dot && !strchr(dot, '/'))
            strcpy(ext, dot), *dot = 0;
        strcat(strcat(out, "_%d"), ext); /* name_1.ext, name_2.ext, ... */
        Arg(a, "-f"), Arg(a, "segment"), Arg(a, "-segment_time"), Arg(a, "%.6f", t);
        Arg(a, "-segment_start_number"), Arg(a, "1"), Arg(a, "-reset_timestamps"), Arg(a, "1");
        if (s[0])
            Arg(a, "-segment_format"), Arg(a, "%s", s);
        if (video)
            Arg(a, "-force_key_frames"), Arg(a, "expr:gte(t,n_forced*%.6f)", t);
    }
    else if (s[0])
        Arg(a, "-f"), Arg(a, "%s", s);
    Arg(a, "%s", out);
}

int VideoConverter_Convert(const MediaItem *items, int count, const ConvertOption *o, void *hRend, int rw, int rh, void *hMsg)
{
    Args a = { calloc(count * 16 + 64, sizeof(char *)), 0 };
    int fd = -1, ok = 0;
    pthread_mutex_lock(&mu);
    if (!job.running)
    {
        if (job.joinable)
            pthread_join(job.th, NULL);
        memset(&job, 0, sizeof job);
        Command(&a, items, count, o, &job.dur, job.out, &job.split);
        job.hMsg = hMsg;
        job.pid = Spawn(a.v, &fd);
        ok = job.running = job.joinable = job.pid > 0 && !pthread_create(&job.th, NULL, ConvertThread, (void *)(intptr_t)fd);
        converting = 1;
    }
    pthread_mutex_unlock(&mu);
    for (int i = 0; i < a.n; i++)
        free(a.v[i]);
    free(a.v);
    return !ok;
}

/* Stops the activity started last; a stopped conversion loses its output and still posts its end */
int VideoConverter_Abort(void)
{
    pthread_mutex_lock(&mu);
    int join = converting && job.joinable;
    if (!converting)
        playing = 0, clockGen++;
    else if (job.running)
        job.aborted = 1, kill(job.pid, SIGKILL);
    job.joinable &= !join;
    pthread_mutex_unlock(&mu);
    if (join)
        pthread_join(job.th, NULL);
    return 0;
}

int64_t VideoConverter_GetCurrentTime(void)
{
    pthread_mutex_lock(&mu);
    int64_t t = converting ? job.pos : ClockPos();
    pthread_mutex_unlock(&mu);
    return t;
}

int64_t VideoConverter_GetDuration(void)
{
    pthread_mutex_lock(&mu);
    int64_t t = converting ? job.dur : clockDur;
    pthread_mutex_unlock(&mu);
    return t;
}
