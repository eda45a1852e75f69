/* Stand-in for FULDFU.dll, the sounder's USB DFU library (Windows only, needs the device).
   Simulates one sounder, attached while FULDFU_VID and FULDFU_PID (hex) and FULDFU_NAME are set;
   its flash is the file FULDFU_FLASH. Built into libFULDFU.so, which Mono loads for
   DllImport("FULDFU.dll"). Operation codes are enSysOperation's (enumdefine.cs). */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

enum { IDLE, RETURN, UPLOAD, ERASE, UPGRADE, VERIFY, VERIFYPASS, VERIFYFAIL, READCOMPLETE };

#pragma pack(push, 1)
typedef struct
{
    int32_t Operation;
    uint32_t dwTag;
    uint8_t Percent;
    uint16_t wTransferSize;
    int32_t CurrentRequest, CurrentNBlock, CurrentLength;
    uint32_t CurrentAddress, CurrentImageElement, ErrorCode;
} DFUContext;
#pragma pack(pop)

typedef struct
{
    int gen, up;
    char *dst;
    unsigned char *buf;
    long n;
} Job;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static int op, pct, gen;

/* The attached sounder's name, or NULL when none is attached. */
static const char *device(unsigned *vid, unsigned *pid)
{
    const char *v = getenv("FULDFU_VID"), *p = getenv("FULDFU_PID"), *n = getenv("FULDFU_NAME");
    char *e1, *e2;
    if (!v || !p || !n || !*v || !*p)
        return NULL;
    *vid = strtoul(v, &e1, 16);
    *pid = strtoul(p, &e2, 16);
    return *e1 || *e2 || *vid > 0xFFFF || *pid > 0xFFFF ? NULL : n;
}

static unsigned char *slurp(const char *path, long *n)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    unsigned char *b = NULL;
    if (f && !fseek(f, 0, SEEK_END) && (*n = ftell(f)) >= 0 && !fseek(f, 0, SEEK_SET)
        && (b = malloc(*n + 1)) && fread(b, 1, *n, f) != (size_t)*n)
    {
        free(b);
        b = NULL;
    }
    if (f)
        fclose(f);
    return b;
}

static int spit(const char *path, const unsigned char *b, long n)
{
    FILE *f = fopen(path, "wb");
    int ok = f && fwrite(b, 1, n, f) == (size_t)n;
    return f && !fclose(f) && ok;
}

static uint32_t crc(const unsigned char *b, long n)
{
    uint32_t c = 0xFFFFFFFF;
    while (n-- > 0)
    {
        c ^= *b++;
        for (int k = 0; k < 8; k++)
            c = c >> 1 ^ (0xEDB88320 & -(c & 1));
    }
    return c;
}

static unsigned rd16(const unsigned char *p) { return p[0] | p[1] << 8; }

/* Sets the state if the job is still the current operation; 0 once it was superseded. */
static int set(Job *j, int o, int p)
{
    pthread_mutex_lock(&mu);
    int cur = j->gen == gen;
    if (cur)
    {
        op = o;
        pct = p;
    }
    pthread_mutex_unlock(&mu);
    return cur;
}

static int step(Job *j, int o)
{
    for (int p = 0; p <= 100; p += 10, usleep(50000))
        if (!set(j, o, p))
            return 0;
    return 1;
}

static void *work(void *a)
{
    Job *j = a;
    if (step(j, j->up ? ERASE : UPLOAD) && (!j->up || step(j, UPGRADE)))
    {
        int ok = spit(j->dst, j->buf, j->n);
        if (!j->up)
            set(j, ok ? READCOMPLETE : IDLE, 100);
        else if (step(j, VERIFY))
        {
            long m;
            unsigned char *b = slurp(j->dst, &m);
            set(j, ok && b && m == j->n && !memcmp(b, j->buf, m) ? VERIFYPASS : VERIFYFAIL, 100);
            free(b);
        }
    }
    free(j->dst);
    free(j->buf);
    free(j);
    return NULL;
}

static uint32_t idle(void)
{
    pthread_mutex_lock(&mu);
    gen++;
    op = IDLE;
    pct = 0;
    pthread_mutex_unlock(&mu);
    return 1;
}

/* Starts a worker writing n bytes of buf to dst; takes buf. */
static uint32_t start(int up, const char *dst, unsigned char *buf, long n)
{
    Job *j = malloc(sizeof *j);
    pthread_t t;
    if (!j || !buf || !dst)
    {
        free(j);
        free(buf);
        return 0;
    }
    *j = (Job){0, up, strdup(dst), buf, n};
    pthread_mutex_lock(&mu);
    j->gen = ++gen;
    op = up ? ERASE : UPLOAD;
    pct = 0;
    pthread_mutex_unlock(&mu);
    if (pthread_create(&t, NULL, work, j))
    {
        free(j->dst);
        free(j->buf);
        free(j);
        return !idle();
    }
    pthread_detach(t);
    return 1;
}

uint32_t dfuAbort(void) { return idle(); }

uint32_t dfuDetach(void) { return idle(); }

int dfuGetOperation(int *o)
{
    pthread_mutex_lock(&mu);
    *o = op;
    pthread_mutex_unlock(&mu);
    return 1;
}

uint32_t dfuGetContext(DFUContext *c)
{
    memset(c, 0, sizeof *c);
    pthread_mutex_lock(&mu);
    c->Operation = op;
    c->Percent = pct;
    pthread_mutex_unlock(&mu);
    return 1;
}

uint32_t dfuGetDevice(uint16_t *vid, uint16_t *pid, char *name, uint16_t len)
{
    unsigned v, p;
    const char *n = device(&v, &p);
    if (!n)
        return 0;
    *vid = v;
    *pid = p;
    if (name && len)
        snprintf(name, len, "%s", n);
    return 1;
}

uint32_t dfuCreateDfuFile(const char *in, const char *out, const char *target, uint16_t vid, uint16_t pid, uint16_t bcd)
{
    long n;
    unsigned char *b = slurp(in, &n), *t;
    uint32_t ok = 0;
    (void)target;
    if (b && (t = realloc(b, n + 16)))
    {
        b = t;
        t = b + n;
        unsigned char s[12] = {bcd, bcd >> 8, pid, pid >> 8, vid, vid >> 8, 0x00, 0x01, 'U', 'F', 'D', 16};
        memcpy(t, s, 12);
        uint32_t c = crc(b, n + 12);
        for (int k = 0; k < 4; k++)
            t[12 + k] = c >> 8 * k;
        ok = spit(out, b, n + 16);
    }
    free(b);
    return ok;
}

uint32_t dfuUpgrade(const char *file, uint32_t target)
{
    unsigned v, p;
    long n;
    unsigned char *b = device(&v, &p) ? slurp(file, &n) : NULL, *s;
    (void)target;
    if (!b || n < 16 || memcmp((s = b + n - 16) + 8, "UFD", 3) || s[11] < 16 || s[11] > n
        || rd16(s + 6) != 0x0100 || rd16(s + 2) != p || rd16(s + 4) != v
        || crc(b, n - 4) != (uint32_t)(rd16(s + 12) | rd16(s + 14) << 16))
    {
        free(b);
        return 0;
    }
    return start(1, getenv("FULDFU_FLASH"), b, n - s[11]);
}

uint32_t dfuReadDevice(const char *file, uint16_t sectors, uint32_t target, uint16_t binOrDfu)
{
    unsigned v, p;
    long n;
    (void)sectors, (void)target, (void)binOrDfu;
    unsigned char *b = device(&v, &p) ? slurp(getenv("FULDFU_FLASH"), &n) : NULL;
    return start(0, file, b, b ? n : 0);
}

uint32_t dfuUpLoad(const char *file, uint32_t target)
{
    return dfuReadDevice(file, 0, target, 0);
}
