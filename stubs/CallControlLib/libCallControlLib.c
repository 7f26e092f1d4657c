// Stand-in for CallControlLib.dll (SIP/RTP softphone engine): call states, registrar and devices simulated, no network or sound.
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef void (*RegCb)(int, int, int);
typedef void (*CallCb)(int, const char *, int, int);
typedef void (*ErrCb)(int);
typedef void (*LogCb)(const char *);

enum { EV_REG, EV_CALL, EV_TESTERR, EV_RECERR };
typedef struct { int used; long long due, seq; int kind, gen, s, p1, p2; char num[128]; } Event;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static RegCb onReg; static CallCb onCall; static ErrCb onTest, onRec; static LogCb onLog;
static Event q[64];
static long long seq;
static int inited, epoch, inCb, started, reg, cstate, busy, held, testcall, answerMs;
static int cgen, rgen, props[45], vol[2] = { 50, 50 };
static char number[128], waiting[128], server[256], ctlPath[1024], accounts[1024];
static long ctlOffset;
static pthread_t worker;
static FILE *rec[2]; static long long recStart[2];

static long long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000;
}

static void copy(char *dst, const char *src, size_t max)
{
    snprintf(dst, max, "%s", src ? src : "");
}

/* Queues a callback; call events carry the call generation, so they are dropped once that call ended. */
static void post(int delay, int kind, int s, const char *num, int p1, int p2)
{
    for (int i = 0; i < 64; i++)
        if (!q[i].used) {
            Event *e = &q[i];
            e->used = 1; e->due = now_ms() + delay; e->seq = seq++;
            e->kind = kind; e->gen = kind == EV_REG ? rgen : cgen;
            e->s = s; e->p1 = p1; e->p2 = p2;
            copy(e->num, num, sizeof e->num);
            return;
        }
}

/* Writes a 8 kHz 16-bit mono WAV of silence as long as the recording ran. */
static void rec_stop(int i)
{
    if (!rec[i])
        return;
    unsigned int n = (unsigned int)(now_ms() - recStart[i]) * 16, v;
    unsigned short h[2];
    fwrite("RIFF", 1, 4, rec[i]); v = 36 + n; fwrite(&v, 4, 1, rec[i]);
    fwrite("WAVEfmt ", 1, 8, rec[i]); v = 16; fwrite(&v, 4, 1, rec[i]);
    h[0] = 1; h[1] = 1; fwrite(h, 2, 2, rec[i]);
    v = 8000; fwrite(&v, 4, 1, rec[i]); v = 16000; fwrite(&v, 4, 1, rec[i]);
    h[0] = 2; h[1] = 16; fwrite(h, 2, 2, rec[i]);
    fwrite("data", 1, 4, rec[i]); fwrite(&n, 4, 1, rec[i]);
    for (; n; n--)
        fputc(0, rec[i]);
    fclose(rec[i]);
    rec[i] = NULL;
}

static int rec_start(int i, const char *file)
{
    if (!file || !*file)
        return 3;
    if (rec[i])
        return 2;
    if (!(rec[i] = fopen(file, "wb")))
        return 7;
    recStart[i] = now_ms();
    return 0;
}

/* Ends the current call (the caller holds the lock); returns 0 if there was none. */
static int end_call(char *num)
{
    if (cstate < 2)
        return 0;
    cgen++;
    cstate = 1; held = 0; *waiting = 0;
    rec_stop(1);
    copy(num, number, 128);
    return 1;
}

/* With CCSTUB_ACCOUNTS set, a registration succeeds only for a "user password" line in that
   file; without it, any non-empty account registers. */
static int account_ok(const char *user, const char *pw)
{
    char u[256], p[256];
    int ok = !*accounts && *user && *pw;
    FILE *f = *accounts ? fopen(accounts, "r") : NULL;
    while (f && !ok && fscanf(f, "%255s %255s", u, p) == 2)
        ok = !strcmp(u, user) && !strcmp(p, pw);
    if (f)
        fclose(f);
    return ok;
}

static void command(const char *line)
{
    char cmd[32] = "", arg[128] = "", n[128];
    sscanf(line, "%31s %127s", cmd, arg);
    if (!strcmp(cmd, "incoming") && *arg && reg) {
        if (cstate == 1 && !busy) {
            cgen++;
            cstate = 2;
            copy(number, arg, sizeof number);
            post(0, EV_CALL, 3, arg, 1, 0);
        } else if (busy)
            post(0, EV_CALL, 7, arg, 0, 0);
        else {
            copy(waiting, arg, sizeof waiting);
            post(0, EV_CALL, 3, arg, 1, 0);
        }
    } else if (!strcmp(cmd, "answer") && cstate == 3)
        post(0, EV_CALL, 5, number, 0, 0);
    else if (!strcmp(cmd, "remote-hangup") && end_call(n))
        post(0, EV_CALL, 6, n, 2, 0);
    else if (!strcmp(cmd, "busy") && cstate == 3 && end_call(n))
        post(0, EV_CALL, 6, n, 1, 486);
    else if (!strcmp(cmd, "testcall-error") && testcall) {
        testcall = 0;
        post(0, EV_TESTERR, atoi(arg), NULL, 0, 0);
    } else if (!strcmp(cmd, "recording-error") && rec[0]) {
        rec_stop(0);
        post(0, EV_RECERR, atoi(arg), NULL, 0, 0);
    }
}

/* Reads the lines appended to the control file since the last poll. */
static void poll_ctl(void)
{
    char line[256];
    FILE *f = *ctlPath ? fopen(ctlPath, "r") : NULL;
    if (!f)
        return;
    fseek(f, 0, SEEK_END);
    if (ftell(f) < ctlOffset)
        ctlOffset = 0;
    fseek(f, ctlOffset, SEEK_SET);
    while (fgets(line, sizeof line, f) && strchr(line, '\n')) {
        ctlOffset = ftell(f);
        command(line);
    }
    fclose(f);
}

static void *run(void *arg)
{
    int mine = (int)(long)arg;
    for (long tick = 0;; tick++) {
        Event e, *best = NULL;
        pthread_mutex_lock(&mu);
        if (!inited || epoch != mine) {
            pthread_mutex_unlock(&mu);
            return NULL;
        }
        if (tick % 10 == 0)
            poll_ctl();
        long long t = now_ms();
        for (int i = 0; i < 64; i++)
            if (q[i].used && q[i].due <= t && (!best || q[i].due < best->due || (q[i].due == best->due && q[i].seq < best->seq)))
                best = &q[i];
        int deliver = 0;
        if (best) {
            e = *best;
            best->used = 0;
            if (e.kind == EV_REG) {
                deliver = e.gen == rgen;
                if (deliver && e.s == 2 && e.p1 == 1)
                    reg = started;
            } else if (e.kind == EV_CALL) {
                deliver = e.gen == cgen && (e.s > 2 || cstate == 3);
                if (deliver && e.s == 5) {
                    deliver = cstate == 2 || cstate == 3;
                    if (deliver)
                        cstate = 4;
                }
            } else
                deliver = 1;
            inCb = deliver;
        }
        char log[256];
        int dbg = deliver && props[17] == 1 && props[16] == 2 && onLog;
        if (dbg)
            snprintf(log, sizeof log, "CallControl stand-in: event %d state %d %s %d %d", e.kind, e.s, e.num, e.p1, e.p2);
        pthread_mutex_unlock(&mu);
        if (!best) {
            usleep(20000);
            continue;
        }
        if (dbg)
            onLog(log);
        if (deliver && e.kind == EV_REG && onReg)
            onReg(e.s, e.p1, e.p2);
        else if (deliver && e.kind == EV_CALL && onCall)
            onCall(e.s, e.num, e.p1, e.p2);
        else if (deliver && e.kind == EV_TESTERR && onTest)
            onTest(e.s);
        else if (deliver && e.kind == EV_RECERR && onRec)
            onRec(e.s);
        pthread_mutex_lock(&mu);
        inCb = 0;
        pthread_mutex_unlock(&mu);
    }
}

int CCInitialize(RegCb r, CallCb c, ErrCb t, ErrCb rc, LogCb l)
{
    FILE *f;
    pthread_mutex_lock(&mu);
    if (inited) {
        pthread_mutex_unlock(&mu);
        return 11;
    }
    onReg = r; onCall = c; onTest = t; onRec = rc; onLog = l;
    memset(q, 0, sizeof q);
    memset(props, 0, sizeof props);
    copy(ctlPath, getenv("CCSTUB_CTL"), sizeof ctlPath);
    copy(accounts, getenv("CCSTUB_ACCOUNTS"), sizeof accounts);
    answerMs = getenv("CCSTUB_ANSWER_MS") ? atoi(getenv("CCSTUB_ANSWER_MS")) : 3000;
    ctlOffset = 0;
    if (*ctlPath && (f = fopen(ctlPath, "r"))) {
        fseek(f, 0, SEEK_END);
        ctlOffset = ftell(f);
        fclose(f);
    }
    inited = 1; started = reg = cstate = busy = held = testcall = 0;
    *waiting = 0;
    epoch++;
    pthread_create(&worker, NULL, run, (void *)(long)epoch);
    pthread_detach(worker);
    pthread_mutex_unlock(&mu);
    return 0;
}

void CCTerminate(void)
{
    pthread_mutex_lock(&mu);
    inited = started = reg = cstate = testcall = 0;
    cgen++; rgen++;
    memset(q, 0, sizeof q);
    rec_stop(0); rec_stop(1);
    /* waits (bounded, in case the callback waits for this thread) until a running callback has returned */
    for (int i = 0; i < 200 && inCb && !pthread_equal(pthread_self(), worker); i++) {
        pthread_mutex_unlock(&mu);
        usleep(10000);
        pthread_mutex_lock(&mu);
    }
    epoch++;
    pthread_mutex_unlock(&mu);
}

int CCStart(const char *srv, unsigned short port, const char *user, const char *pw, int codec)
{
    int rc = 0;
    pthread_mutex_lock(&mu);
    if (!inited)
        rc = 4;
    else if (started)
        rc = 2;
    else if (!srv || !*srv || !port || !user || !pw || (codec != 1 && codec != 2))
        rc = 3;
    else {
        started = 1; cstate = 1;
        copy(server, srv, sizeof server);
        post(100, EV_REG, 1, NULL, 0, 0);
        if (account_ok(user, pw))
            post(300, EV_REG, 2, NULL, 1, 3600);
        else
            post(300, EV_REG, 2, NULL, 3, 0);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStop(void)
{
    char n[128];
    int rc = 0;
    pthread_mutex_lock(&mu);
    if (!inited)
        rc = 4;
    else if (!started)
        rc = 2;
    else {
        if (end_call(n))
            post(0, EV_CALL, 6, n, 2, 0);
        rgen++;
        started = reg = cstate = 0;
        post(50, EV_REG, 1, NULL, 0, 0);
        post(150, EV_REG, 2, NULL, 2, 0);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCCall(const char *num, int privacy)
{
    int rc = 0;
    pthread_mutex_lock(&mu);
    if (!inited)
        rc = 4;
    else if (!reg || cstate != 1)
        rc = 2;
    else if (!num || !*num || (privacy != 0 && privacy != 1))
        rc = 3;
    else {
        cgen++;
        cstate = 3;
        copy(number, num, sizeof number);
        post(50, EV_CALL, 1, num, 0, 0);
        post(1000, EV_CALL, 2, num, 0, 0);
        if (answerMs >= 0)
            post(answerMs, EV_CALL, 5, num, 0, 0);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCConnect(void)
{
    int rc = 0;
    pthread_mutex_lock(&mu);
    if (!inited)
        rc = 4;
    else if (cstate != 2)
        rc = 2;
    else
        post(100, EV_CALL, 5, number, 0, 0);
    pthread_mutex_unlock(&mu);
    return rc;
}

/* The DISCONNECTED of a local hang-up is delivered before this returns, on the caller's thread. */
int CCHangup(void)
{
    char n[128];
    int rc;
    pthread_mutex_lock(&mu);
    rc = !inited ? 4 : end_call(n) ? 0 : 2;
    CallCb cb = onCall;
    pthread_mutex_unlock(&mu);
    if (!rc && cb)
        cb(6, n, 2, 0);
    return rc;
}

int CCReject(int code)
{
    char n[128];
    int rc = 0;
    pthread_mutex_lock(&mu);
    if (!inited)
        rc = 4;
    else if (*waiting)
        *waiting = 0;
    else if (cstate != 2 || !end_call(n))
        rc = 2;
    pthread_mutex_unlock(&mu);
    return rc;
}

static int in_call(int want_held)
{
    return !inited ? 4 : cstate != 4 || held != want_held ? 2 : 0;
}

int CCHold(const char *wav)
{
    pthread_mutex_lock(&mu);
    int rc = in_call(0);
    if (!rc)
        held = 1;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCRetreive(void)
{
    pthread_mutex_lock(&mu);
    int rc = in_call(1);
    if (!rc)
        held = 0;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCSendDtmf(char key)
{
    pthread_mutex_lock(&mu);
    int rc = in_call(0);
    if (!rc && (!key || !strchr("0123456789*#ABCD", key)))
        rc = 3;
    pthread_mutex_unlock(&mu);
    return rc;
}

static int is_device(const char *name)
{
    return name && !strcmp(name, "DefaultDevice");
}

int CCSetPropertyInt(int id, int value)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : id < 1 || id > 44 || id == 9 ? 3 : 0;
    if (!rc)
        props[id] = value;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCSetPropertyString(int id, const char *value)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : id < 1 || id > 44 || id == 9 || ((id == 5 || id == 6) && !is_device(value)) ? 3 : 0;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCGetRegistrationState(void) { return reg; }

int CCGetCallState(void) { return cstate; }

int CCSetBusy(int b)
{
    busy = b != 0;
    return inited ? 0 : 4;
}

int CCSetVolume(int type, const char *name, int value)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : (type != 0 && type != 1) || !is_device(name) || value < 0 || value > 100 ? 3 : 0;
    if (!rc)
        vol[type] = value;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCGetVolume(int type, const char *name)
{
    return (type == 0 || type == 1) && is_device(name) ? vol[type] : 0;
}

int CCGetSoundDeviceCount(int type)
{
    return type == 0 || type == 1;
}

int CCGetSoundDeviceName(int type, int index, char *out, int max)
{
    if ((type != 0 && type != 1) || index != 0 || !out || max < (int)sizeof "DefaultDevice")
        return 3;
    strcpy(out, "DefaultDevice");
    return 0;
}

int CCStartRecording(const char *file, const char *device)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : !is_device(device) ? 3 : rec_start(0, file);
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStopRecording(void)
{
    pthread_mutex_lock(&mu);
    int rc = rec[0] ? 0 : 2;
    rec_stop(0);
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStartCallRecording(const char *file)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : cstate != 4 && !testcall ? 2 : rec_start(1, file);
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStopCallRecording(void)
{
    pthread_mutex_lock(&mu);
    int rc = rec[1] ? 0 : 2;
    rec_stop(1);
    pthread_mutex_unlock(&mu);
    return rc;
}

/* The test call "plays" a recorded WAV: it must exist and start with a RIFF header. */
int CCStartTestCall(const char *srv, unsigned short port, const char *wav, const char *device)
{
    char magic[4] = "";
    FILE *f = wav ? fopen(wav, "rb") : NULL;
    if (f) {
        fread(magic, 1, 4, f);
        fclose(f);
    }
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : testcall ? 2 : !srv || !*srv || !port || !is_device(device) || memcmp(magic, "RIFF", 4) ? 3 : 0;
    if (!rc)
        testcall = 1;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStopTestCall(void)
{
    pthread_mutex_lock(&mu);
    int rc = testcall ? 0 : 2;
    testcall = 0;
    rec_stop(1);
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCSetMicMute(int mute) { return inited ? 0 : 4; }

static int need_started(void)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : !started ? 2 : 0;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStartPresendRtp(void) { return need_started(); }

int CCStopPresendRtp(void) { return need_started(); }

int CCPreSleep(void) { return inited ? 0 : 4; }

int CCPostSleep(void) { return inited ? 0 : 4; }

static int address(char *out, int max, const char *addr)
{
    int rc = need_started();
    if (!rc && (!out || max <= (int)strlen(addr)))
        rc = 3;
    if (!rc)
        strcpy(out, addr);
    return rc;
}

int CCGetLastTransportLocalAddress(char *out, int max) { return address(out, max, "127.0.0.1"); }

int CCGetTransportRemoteAddress(char *out, int max) { return address(out, max, server); }

/* The link is gone: the call ends with a network error and the registration is lost. */
int CCNetworkDisconnected(void)
{
    char n[128];
    pthread_mutex_lock(&mu);
    int rc = !inited ? 4 : 0;
    if (started) {
        if (end_call(n))
            post(0, EV_CALL, 6, n, 4, 0);
        reg = 0;
        post(0, EV_REG, 6, NULL, 4, 0);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}
