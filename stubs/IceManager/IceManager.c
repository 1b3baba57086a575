/*
 * Stands in for IceManager, the native plug-in that src/IceDll.cs imports (a ZeroC Ice client
 * that talks to the game server through a Glacier2 router), and for the game server behind it.
 * It exports every entry point IceDll.cs declares, with the same signatures (cdecl).
 *
 * - Streams encode and decode for real, little-endian, in the Ice encoding 1.0 (1.1 when the
 *   property Ice.Default.EncodingVersion is "1.1"): sizes below 255 in one byte, else 255 and
 *   an int; enums by their max value (1.0: below 127 a byte, below 32767 a short, else an int;
 *   1.1: a size); strings and byte sequences as a size and the bytes; encapsulations as an int
 *   size, then the encoding's major and minor byte; slices as the type id and an int size;
 *   proxies as identity (name, category), facet sequence, mode, secure flag, no endpoints and an
 *   empty adapter id. Reading past the end yields zero values and leaves the position at the end;
 *   a negative size fails with Ice::UnmarshalOutOfBoundsException.
 * - There is no network. Session_connect succeeds: the next Session_update calls OnConnected
 *   with the router proxy named by Ice.Default.Router and the session timeout Glacier2.SessionTimeout
 *   (default 0). Servants are kept; the server pushes to them when its host asks (below).
 * - The game server is not rebuilt. Proxy_beginInvoke queues the call; the next Session_update
 *   answers it (sent, then response) with the reply read from the folder the property
 *   IceManager.ReplyDir names (relative to the property file that set it): the file
 *   "<facet>.<operation>.txt", or "<operation>.txt" for a proxy without facet. A call is answered
 *   from "<facet>.<operation>.<key>.txt" instead when there is such a file, the key being the last
 *   of its arguments that names something (an int, short or byte: a stage, a sex, a slot; or a
 *   string that is not empty: a hero, a piece, a buff), else its last int; what follows a
 *   sequence's (or dictionary's) size names nothing. A call that names nothing is keyed by what
 *   the latest call on its facet answered from a key's file named (copy.endChallenge by the stage
 *   whose challenge began). Each line holds one typed value that is encoded into the reply, in order:
 *       int 3 | long 5 | short 2 | byte 7 | bool true | float 1.5 | double 2.5 | size 2
 *       string some text (the rest of the line) | enum <value> <max> | bytes 0a1b (hex)
 *       proxy <category/name> [facet]
 *   A first line "exception <type id>" makes the reply a user exception whose members follow.
 *   A line "push <servant-or-facet> <operation> <file>" names a push the server sends after the
 *   reply (as Server_push below), its arguments the values of the file (its path relative to the
 *   reply folder, e.g. ../pushes/heroChange.h4.txt).
 *   Blank lines and lines starting with # are skipped. With no file the reply is empty. A file may
 *   hold several replies separated by lines "---": the session's n-th call of the operation gets
 *   the n-th, later calls the last (as a server whose answer changes); with a line
 *   "count <facet>.<operation>" the n-th goes with n answered calls of that operation instead
 *   (the day's stamina purchases).
 * - The server's own actions, for its host (the start program, tests), on the latest session:
 *   Server_push(target, operation, values) encodes the values (lines as in a reply file) as the
 *   arguments of a push to the servant the client registered under that name, or under that facet;
 *   the next Session_update dispatches it. Server_refuse(exception) makes the next connection
 *   attempt fail with that Ice exception. Server_drop() loses the connection: the next
 *   Session_update reports a failed session refresh (Ice::ConnectionLostException) and calls still
 *   queued or sent later fail with it. Server_answer(name, values) answers the next call of
 *   "<facet>.<operation>" (or "<operation>") with the values instead of its reply file, once.
 * - Ice_setLogger keeps the logger; messages go to it with level 0 (trace), 1 (warning) or
 *   2 (error). Without a logger, warnings and errors go to stderr.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_NEST 64

enum { LOG_TRACE = 0, LOG_WARNING = 1, LOG_ERROR = 2 };

typedef void (*IceLogger)(const char *msg, int level);
typedef void (*SessionOnConnected)(void *s, int64_t sessionTimeout, void *handle);
typedef void (*SessionOnConnectFailed)(void *exp, void *handle);
typedef void (*SessionOnDisconnected)(void *handle);
typedef void (*SessionOnRefreshFailed)(void *ex, int time, void *handle);
typedef int (*ProxyDispatcher)(const char *operation, void *stream, void *handle);
typedef void (*InvokeResponseCallback)(int ok, void *stream, void *handle);
typedef void (*InvokeExceptionCallback)(void *exp, void *handle);
typedef void (*InvokeSendCallback)(int sync, void *handle);

typedef struct Buf { unsigned char *data; int size, cap; } Buf;

typedef struct Prop { char *key, *value; struct Prop *next; } Prop;

struct Session;

typedef struct Proxy { struct Session *session; char *name, *category, *facet; } Proxy;

typedef struct Servant {
    char *name, *category, *facet;
    ProxyDispatcher dispatcher;
    void *handle;
    struct Servant *next;
} Servant;

typedef struct Call {
    char *facet, *operation;
    char *key;                  /* what the arguments name (OutStream's key), or NULL */
    int hasInt, lastInt;
    InvokeResponseCallback response;
    InvokeExceptionCallback exception;
    InvokeSendCallback sent;
    void *handle;
    struct Call *next;
} Call;

typedef struct Push {
    Servant *servant;
    char *operation;
    unsigned char *data;
    int size;
    struct Push *next;
} Push;

enum { SESSION_IDLE, SESSION_CONNECTING, SESSION_CONNECTED, SESSION_DISCONNECTING, SESSION_CLOSED };

typedef struct Count { char *key; int n; struct Count *next; } Count;

typedef struct Session {
    SessionOnConnected onConnected;
    SessionOnConnectFailed onConnectFailed;
    SessionOnDisconnected onDisconnected;
    SessionOnRefreshFailed onRefreshFailed;
    void *handle;
    Prop *props;
    char *replyBase;      /* folder of the property file that set IceManager.ReplyDir */
    int minor;            /* encoding 1.minor */
    int state;
    Servant *servants;
    Call *calls, **callsTail;
    Push *pushes, **pushesTail;
    int lost;             /* the connection is lost: report it on the next update */
    Count *counts;        /* calls answered so far, by reply file */
    Prop *named;          /* by facet: the key its latest reply from a key's file was about */
} Session;

typedef struct OutStream {
    Buf buf;
    int minor;
    char key[256];        /* the last int, short, byte or non-empty string written before any sequence */
    int hasInt, lastInt;  /* the last int written before any sequence */
    int inSeq;            /* the client wrote a sequence's (or dictionary's) size: its elements name nothing */
    int encaps[MAX_NEST], nencaps;
    int slices[MAX_NEST], nslices;
} OutStream;

typedef struct InStream {
    unsigned char *data;
    int size, pos;
    int minor;
    struct { int end, minor; } encaps[MAX_NEST];
    int nencaps;
    int sliceEnd;
    unsigned char *scratch;
    int scratchSize;
    Session *session;
} InStream;

typedef struct IceExc { char *name, *what, *file, *stack; int line, isLocal, isUser; } IceExc;

void Exception_Release(void *e);

static IceLogger logger;
static Session *lastSession;    /* answers calls on proxies that carry no session */
static intptr_t callSeq;
static char *refuseNext;        /* the exception the next connection attempt fails with */

typedef struct Answer { char *name, *values; struct Answer *next; } Answer;
static Answer *answers;         /* one-time answers the host gave, by "<facet>.<operation>" */

/* ---------------------------------------------------------------- helpers */

static void ice_log(int level, const char *fmt, ...)
{
    char msg[1024];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(msg, sizeof msg, fmt, ap);
    va_end(ap);
    if (logger)
        logger(msg, level);
    else if (level > LOG_TRACE)
        fprintf(stderr, "IceManager: %s\n", msg);
}

static char *dupstr(const char *s)
{
    size_t n = s ? strlen(s) : 0;
    char *d = malloc(n + 1);
    if (n)
        memcpy(d, s, n);
    d[n] = 0;
    return d;
}

static IceExc *exc_new(const char *name, const char *what, int line)
{
    IceExc *e = calloc(1, sizeof *e);
    e->name = dupstr(name);
    e->what = dupstr(what);
    e->file = dupstr(__FILE__);
    e->stack = dupstr("");
    e->line = line;
    e->isLocal = 1;
    return e;
}

static void buf_put(Buf *b, const void *p, int n)
{
    if (b->size + n > b->cap) {
        int cap = b->cap ? b->cap : 64;
        while (cap < b->size + n)
            cap *= 2;
        b->data = realloc(b->data, cap);
        b->cap = cap;
    }
    memcpy(b->data + b->size, p, n);
    b->size += n;
}

static void put_le(Buf *b, uint64_t v, int n)
{
    unsigned char bytes[8];
    for (int i = 0; i < n; i++)
        bytes[i] = (unsigned char)(v >> (8 * i));
    buf_put(b, bytes, n);
}

static uint64_t get_le(const unsigned char *p, int n)
{
    uint64_t v = 0;
    for (int i = 0; i < n; i++)
        v |= (uint64_t)p[i] << (8 * i);
    return v;
}

static void patch_int(Buf *b, int at, int32_t v)
{
    for (int i = 0; i < 4; i++)
        b->data[at + i] = (unsigned char)((uint32_t)v >> (8 * i));
}

static Proxy *proxy_new(Session *s, const char *name, const char *category, const char *facet)
{
    Proxy *p = calloc(1, sizeof *p);
    p->session = s;
    p->name = dupstr(name);
    p->category = dupstr(category);
    p->facet = dupstr(facet);
    return p;
}

static const char *prop_get(Prop *list, const char *key)
{
    for (Prop *p = list; p; p = p->next)
        if (strcmp(p->key, key) == 0)
            return p->value;
    return NULL;
}

static void prop_set(Prop **list, const char *key, const char *value)
{
    for (Prop *p = *list; p; p = p->next)
        if (strcmp(p->key, key) == 0) {
            free(p->value);
            p->value = dupstr(value);
            return;
        }
    Prop *p = calloc(1, sizeof *p);
    p->key = dupstr(key);
    p->value = dupstr(value);
    p->next = *list;
    *list = p;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t')
        s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n'))
        *--e = 0;
    return s;
}

/* ---------------------------------------------------------------- logger */

void Ice_setLogger(IceLogger l)
{
    logger = l;
}

/* ---------------------------------------------------------------- output streams */

void *OutStream_create(void *session)
{
    OutStream *o = calloc(1, sizeof *o);
    o->minor = session ? ((Session *)session)->minor : 0;
    return o;
}

void OutStream_destroy(void *s)
{
    OutStream *o = s;
    if (!o)
        return;
    free(o->buf.data);
    free(o);
}

void OutStream_startEncapsulation(void *s)
{
    OutStream *o = s;
    if (o->nencaps < MAX_NEST)
        o->encaps[o->nencaps++] = o->buf.size;
    put_le(&o->buf, 0, 4);
    put_le(&o->buf, 1, 1);
    put_le(&o->buf, (uint64_t)o->minor, 1);
}

void OutStream_endEncapsulation(void *s)
{
    OutStream *o = s;
    if (o->nencaps == 0)
        return;
    int start = o->encaps[--o->nencaps];
    patch_int(&o->buf, start, o->buf.size - start);
}

void OutStream_writeBool(void *s, int v)
{
    put_le(&((OutStream *)s)->buf, v ? 1 : 0, 1);
}

/* An integer argument names something (a stage, a sex, a slot): it keys the reply file. */
static void out_int_key(OutStream *o, int v)
{
    if (!o->inSeq)
        snprintf(o->key, sizeof o->key, "%d", v);
}

void OutStream_writeByte(void *s, unsigned char v)
{
    out_int_key(s, v);
    put_le(&((OutStream *)s)->buf, v, 1);
}

void OutStream_writeShort(void *s, int16_t v)
{
    out_int_key(s, v);
    put_le(&((OutStream *)s)->buf, (uint16_t)v, 2);
}

void OutStream_writeInt(void *s, int32_t v)
{
    OutStream *o = s;
    out_int_key(o, v);
    if (!o->inSeq) {
        o->hasInt = 1;
        o->lastInt = v;
    }
    put_le(&o->buf, (uint32_t)v, 4);
}

void OutStream_writeLong(void *s, int64_t v)
{
    put_le(&((OutStream *)s)->buf, (uint64_t)v, 8);
}

void OutStream_writeFloat(void *s, float v)
{
    uint32_t bits;
    memcpy(&bits, &v, 4);
    put_le(&((OutStream *)s)->buf, bits, 4);
}

static void out_double(OutStream *o, double v)
{
    uint64_t bits;
    memcpy(&bits, &v, 8);
    put_le(&o->buf, bits, 8);
}

static void put_size(OutStream *o, int v)
{
    if (v >= 0 && v < 255) {
        put_le(&o->buf, (uint64_t)v, 1);
    } else {
        put_le(&o->buf, 255, 1);
        put_le(&o->buf, (uint32_t)v, 4);
    }
}

void OutStream_writeSize(void *s, int v)
{
    OutStream *o = s;
    o->inSeq = 1;
    put_size(o, v);
}

void OutStream_writeEnum(void *s, int v, int maxValue)
{
    OutStream *o = s;
    if (o->minor >= 1)
        put_size(o, v);
    else if (maxValue < 127)
        put_le(&o->buf, (uint8_t)v, 1);
    else if (maxValue < 32767)
        put_le(&o->buf, (uint16_t)v, 2);
    else
        put_le(&o->buf, (uint32_t)v, 4);
}

void OutStream_writeByteSeq(void *s, const void *v, int length)
{
    OutStream *o = s;
    if (length < 0)
        length = 0;
    put_size(o, length);
    if (length > 0)
        buf_put(&o->buf, v, length);
}

void OutStream_writeString(void *s, const char *v)
{
    OutStream *o = s;
    if (!o->inSeq && v && v[0])     /* a string argument names something (a hero, a piece, a buff) */
        snprintf(o->key, sizeof o->key, "%s", v);
    OutStream_writeByteSeq(s, v, v ? (int)strlen(v) : 0);
}

void OutStream_writeProxy(void *s, void *p)
{
    OutStream *o = s;
    Proxy *prx = p;
    OutStream_writeString(o, prx ? prx->name : "");
    OutStream_writeString(o, prx ? prx->category : "");
    if (!prx || !prx->name[0])
        return;                                 /* the null proxy is its empty identity */
    if (prx->facet[0]) {
        OutStream_writeSize(o, 1);
        OutStream_writeString(o, prx->facet);
    } else {
        OutStream_writeSize(o, 0);
    }
    put_le(&o->buf, 0, 1);                      /* mode: twoway */
    put_le(&o->buf, 0, 1);                      /* secure: false */
    if (o->minor >= 1) {
        put_le(&o->buf, 1, 1);                  /* protocol 1.0 */
        put_le(&o->buf, 0, 1);
        put_le(&o->buf, 1, 1);                  /* encoding 1.minor */
        put_le(&o->buf, (uint64_t)o->minor, 1);
    }
    OutStream_writeSize(o, 0);                  /* no endpoints ... */
    OutStream_writeString(o, "");               /* ... and no adapter id: a well-known proxy */
}

void OutStream_startWriteSlice(void *s, const char *typeId, int compactId, int last)
{
    OutStream *o = s;
    if (o->minor >= 1) {
        int flags = 0x10 | (last ? 0x20 : 0);   /* has slice size, is last slice */
        if (compactId >= 0) {
            put_le(&o->buf, (uint64_t)(flags | 3), 1);
            OutStream_writeSize(o, compactId);
        } else {
            put_le(&o->buf, (uint64_t)(flags | 1), 1);
            OutStream_writeString(o, typeId);
        }
    } else {
        OutStream_writeString(o, typeId);
    }
    if (o->nslices < MAX_NEST)
        o->slices[o->nslices++] = o->buf.size;
    put_le(&o->buf, 0, 4);
}

void OutStream_endWriteSlice(void *s)
{
    OutStream *o = s;
    if (o->nslices == 0)
        return;
    int start = o->slices[--o->nslices];
    patch_int(&o->buf, start, o->buf.size - start);
}

/* ---------------------------------------------------------------- input streams */

static InStream *instream_new(Session *session, const unsigned char *data, int size)
{
    InStream *in = calloc(1, sizeof *in);
    in->data = malloc(size > 0 ? size : 1);
    if (size > 0)
        memcpy(in->data, data, size);
    in->size = size;
    in->minor = session ? session->minor : 0;
    in->sliceEnd = -1;
    in->session = session;
    return in;
}

static void instream_free(InStream *in)
{
    free(in->data);
    free(in->scratch);
    free(in);
}

static int in_limit(InStream *in)
{
    return in->nencaps ? in->encaps[in->nencaps - 1].end : in->size;
}

static int in_minor(InStream *in)
{
    return in->nencaps ? in->encaps[in->nencaps - 1].minor : in->minor;
}

/* n bytes at the position, or NULL past the end (the position then stays at the end). */
static const unsigned char *take(InStream *in, int n)
{
    int limit = in_limit(in);
    if (n >= 0 && in->pos <= limit - n) {
        const unsigned char *p = in->data + in->pos;
        in->pos += n;
        return p;
    }
    in->pos = limit;
    return NULL;
}

static uint64_t take_le(InStream *in, int n)
{
    const unsigned char *p = take(in, n);
    return p ? get_le(p, n) : 0;
}

static void *zeros(InStream *in, int length)
{
    if (length > in->scratchSize) {
        free(in->scratch);
        in->scratch = malloc(length);
        in->scratchSize = length;
    }
    if (length > 0)
        memset(in->scratch, 0, length);
    return length > 0 ? in->scratch : in->data;
}

int BasicStream_size(void *s)
{
    return ((InStream *)s)->size;
}

int BasicStream_pos(void *s)
{
    return ((InStream *)s)->pos;
}

void *BasicStream_readSize(void *s, int *result)
{
    InStream *in = s;
    int v = (int)take_le(in, 1);
    if (v == 255) {
        v = (int32_t)take_le(in, 4);
        if (v < 0) {
            *result = 0;
            return exc_new("Ice::UnmarshalOutOfBoundsException", "negative size", __LINE__);
        }
    }
    *result = v;
    return NULL;
}

static char *in_string(InStream *in)
{
    int n = 0;
    void *e = BasicStream_readSize(in, &n);
    if (e) {
        Exception_Release(e);
        n = 0;
    }
    const unsigned char *p = take(in, n);
    char *str = malloc(p ? n + 1 : 1);
    if (p)
        memcpy(str, p, n);
    str[p ? n : 0] = 0;
    return str;
}

void *BasicStream_startReadEncaps(void *s)
{
    InStream *in = s;
    int start = in->pos;
    int size = (int32_t)take_le(in, 4);
    int major = (int)take_le(in, 1);
    int minor = (int)take_le(in, 1);
    int limit = in_limit(in);
    int end = size >= 6 && start <= limit - size ? start + size : limit;
    (void)major;
    if (in->nencaps < MAX_NEST) {
        in->encaps[in->nencaps].end = end;
        in->encaps[in->nencaps].minor = minor;
        in->nencaps++;
    }
    return NULL;
}

void *BasicStream_endReadEncaps(void *s)
{
    InStream *in = s;
    if (in->nencaps > 0)
        in->pos = in->encaps[--in->nencaps].end;
    return NULL;
}

void *BasicStream_startReadException(void *s, char *buf, int *length)
{
    InStream *in = s;
    char *typeId;
    int hasSize = 1;
    if (in_minor(in) >= 1) {
        int flags = (int)take_le(in, 1);
        typeId = (flags & 3) == 1 ? in_string(in) : dupstr("");
        hasSize = (flags & 0x10) != 0;
    } else {
        take_le(in, 1);                         /* usesClasses */
        typeId = in_string(in);
    }
    in->sliceEnd = -1;
    if (hasSize) {
        int at = in->pos;
        int size = (int32_t)take_le(in, 4);
        if (size >= 4 && at <= in_limit(in) - size)
            in->sliceEnd = at + size;
    }
    int n = (int)strlen(typeId);
    if (n > *length)
        n = *length;
    memcpy(buf, typeId, n);
    buf[n] = 0;
    *length = n;
    free(typeId);
    return NULL;
}

void *BasicStream_endReadException(void *s)
{
    InStream *in = s;
    if (in->sliceEnd >= 0)
        in->pos = in->sliceEnd;
    in->sliceEnd = -1;
    return NULL;
}

void *BasicStream_readBool(void *s, int *result)
{
    *result = take_le(s, 1) != 0;
    return NULL;
}

void *BasicStream_readByte(void *s, unsigned char *result)
{
    *result = (unsigned char)take_le(s, 1);
    return NULL;
}

void *BasicStream_readShort(void *s, int16_t *result)
{
    *result = (int16_t)take_le(s, 2);
    return NULL;
}

void *BasicStream_readInt(void *s, int32_t *result)
{
    *result = (int32_t)take_le(s, 4);
    return NULL;
}

void *BasicStream_readLong(void *s, int64_t *result)
{
    *result = (int64_t)take_le(s, 8);
    return NULL;
}

void *BasicStream_readFloat(void *s, float *result)
{
    uint32_t bits = (uint32_t)take_le(s, 4);
    memcpy(result, &bits, 4);
    return NULL;
}

void *BasicStream_readDouble(void *s, double *result)
{
    uint64_t bits = take_le(s, 8);
    memcpy(result, &bits, 8);
    return NULL;
}

void *BasicStream_readEnum(void *s, int maxValue, int *result)
{
    InStream *in = s;
    if (in_minor(in) >= 1)
        return BasicStream_readSize(in, result);
    if (maxValue < 127)
        *result = (uint8_t)take_le(in, 1);
    else if (maxValue < 32767)
        *result = (int16_t)take_le(in, 2);
    else
        *result = (int32_t)take_le(in, 4);
    return NULL;
}

/* The bytes stay owned by the stream; past the end they are zeros. */
void *BasicStream_readBlob(void *s, int length, void **result)
{
    InStream *in = s;
    const unsigned char *p = take(in, length);
    *result = p ? (void *)p : zeros(in, length);
    return NULL;
}

/* Like readBlob, but leaves the position where it is. */
void *BasicStream_fetchBlob(void *s, int length, void **result)
{
    InStream *in = s;
    int pos = in->pos;
    BasicStream_readBlob(in, length, result);
    in->pos = pos;
    return NULL;
}

void *BasicStream_readProxy(void *s, void **result)
{
    InStream *in = s;
    char *name = in_string(in);
    char *category = in_string(in);
    char *facet = NULL;
    *result = NULL;
    if (name[0]) {
        int n = 0;
        BasicStream_readSize(in, &n);
        for (int i = 0; i < n && in->pos < in_limit(in); i++) {
            char *f = in_string(in);
            if (facet)
                free(f);
            else
                facet = f;
        }
        take_le(in, 2);                         /* mode, secure */
        if (in_minor(in) >= 1)
            take_le(in, 4);                     /* protocol and encoding versions */
        int endpoints = 0;
        BasicStream_readSize(in, &endpoints);
        if (endpoints == 0) {
            free(in_string(in));                /* adapter id */
        }
        for (int i = 0; i < endpoints && in->pos < in_limit(in); i++) {
            take_le(in, 2);                     /* endpoint type */
            int at = in->pos;
            int size = (int32_t)take_le(in, 4);
            if (size >= 4 && at <= in_limit(in) - size)
                in->pos = at + size;
            else
                in->pos = in_limit(in);
        }
        *result = proxy_new(in->session, name, category, facet);
    }
    free(name);
    free(category);
    free(facet);
    return NULL;
}

/* ---------------------------------------------------------------- exceptions */

void Exception_Release(void *e)
{
    IceExc *x = e;
    if (!x)
        return;
    free(x->name);
    free(x->what);
    free(x->file);
    free(x->stack);
    free(x);
}

int Exception_name(void *e, char *s, int length)
{
    IceExc *x = e;
    int n = (int)strlen(x->name);
    int copy = n < length ? n : length;
    memcpy(s, x->name, copy);
    s[copy] = 0;
    return n;
}

int Exception_isLocal(void *e)
{
    return ((IceExc *)e)->isLocal;
}

int Exception_isUser(void *e)
{
    return ((IceExc *)e)->isUser;
}

int Exception_line(void *e)
{
    return ((IceExc *)e)->line;
}

const char *Exception_file(void *e)
{
    return ((IceExc *)e)->file;
}

const char *Exception_stackTrace(void *e)
{
    return ((IceExc *)e)->stack;
}

const char *Exception_what(void *e)
{
    IceExc *x = e;
    return x->what[0] ? x->what : x->name;
}

/* ---------------------------------------------------------------- proxies */

void Proxy_destroy(void *p)
{
    Proxy *prx = p;
    if (!prx)
        return;
    free(prx->name);
    free(prx->category);
    free(prx->facet);
    free(prx);
}

void *Proxy_iceFacet(void *p, const char *facetname)
{
    Proxy *prx = p;
    return proxy_new(prx ? prx->session : lastSession, prx ? prx->name : "",
        prx ? prx->category : "", facetname);
}

void *Proxy_beginInvoke(void *p, const char *operation, void *stream, InvokeResponseCallback cb,
    InvokeExceptionCallback expCb, InvokeSendCallback sendCb, void *handle)
{
    Proxy *prx = p;
    Session *s = prx && prx->session ? prx->session : lastSession;
    OutStream *args = stream;
    if (!s) {
        ice_log(LOG_ERROR, "%s: no session to send it on", operation);
        return NULL;
    }
    Call *c = calloc(1, sizeof *c);
    c->facet = dupstr(prx ? prx->facet : "");
    c->operation = dupstr(operation);
    if (args) {
        c->key = args->key[0] ? dupstr(args->key) : NULL;
        c->hasInt = args->hasInt;
        c->lastInt = args->lastInt;
    }
    c->response = cb;
    c->exception = expCb;
    c->sent = sendCb;
    c->handle = handle;
    *s->callsTail = c;
    s->callsTail = &c->next;
    return (void *)++callSeq;
}

/* ---------------------------------------------------------------- the plain game server */

static int hexval(int c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    return -1;
}

/* The path of name in the reply folder (IceManager.ReplyDir, relative to the property file that set it); 0 when
   the folder is not set. */
static int reply_path(Session *s, const char *name, char *path, size_t size)
{
    const char *dir = prop_get(s->props, "IceManager.ReplyDir");
    if (!dir || !dir[0])
        return 0;
    const char *base = dir[0] != '/' && s->replyBase ? s->replyBase : "";
    snprintf(path, size, "%s%s%s/%s", base, base[0] ? "/" : "", dir, name);
    return 1;
}

static char *read_file(const char *path);
static int queue_push(Session *s, const char *target, const char *operation, const char *values);

/* Encodes the values of a reply file's text into o; returns 0 when it is a user exception, else 1.
   where names the text in messages. */
static int write_values(Session *s, char *text, const char *where, OutStream *o)
{
    int ok = 1, values = 0, lineNo = 0;
    char *next = text;
    while (next && *next) {
        char *line = next;
        next = strchr(line, '\n');
        if (next)
            *next++ = 0;
        lineNo++;
        char *l = line;
        while (*l == ' ' || *l == '\t')
            l++;
        size_t len = strlen(l);
        while (len > 0 && (l[len - 1] == '\n' || l[len - 1] == '\r'))
            l[--len] = 0;
        if (!l[0] || l[0] == '#')
            continue;
        char *arg = strchr(l, ' ');
        if (arg)
            *arg++ = 0;
        else
            arg = l + len;
        if (strcmp(l, "string") == 0) {
            OutStream_writeString(o, arg);
        } else if (strcmp(l, "int") == 0) {
            OutStream_writeInt(o, (int32_t)strtoll(arg, NULL, 0));
        } else if (strcmp(l, "long") == 0) {
            OutStream_writeLong(o, strtoll(arg, NULL, 0));
        } else if (strcmp(l, "short") == 0) {
            OutStream_writeShort(o, (int16_t)strtol(arg, NULL, 0));
        } else if (strcmp(l, "byte") == 0) {
            OutStream_writeByte(o, (unsigned char)strtol(arg, NULL, 0));
        } else if (strcmp(l, "bool") == 0) {
            char *v = trim(arg);
            OutStream_writeBool(o, strcmp(v, "true") == 0 || strcmp(v, "1") == 0);
        } else if (strcmp(l, "float") == 0) {
            OutStream_writeFloat(o, strtof(arg, NULL));
        } else if (strcmp(l, "double") == 0) {
            out_double(o, strtod(arg, NULL));
        } else if (strcmp(l, "size") == 0) {
            OutStream_writeSize(o, (int)strtol(arg, NULL, 0));
        } else if (strcmp(l, "enum") == 0) {
            char *end;
            long v = strtol(arg, &end, 0);
            OutStream_writeEnum(o, (int)v, (int)strtol(end, NULL, 0));
        } else if (strcmp(l, "bytes") == 0) {
            Buf bytes = { 0 };
            for (char *h = arg; h[0]; h++) {
                if (hexval(h[0]) < 0 || hexval(h[1]) < 0)
                    continue;
                unsigned char b = (unsigned char)(hexval(h[0]) * 16 + hexval(h[1]));
                buf_put(&bytes, &b, 1);
                h++;
            }
            OutStream_writeByteSeq(o, bytes.data, bytes.size);
            free(bytes.data);
        } else if (strcmp(l, "proxy") == 0) {
            char *id = strtok(arg, " \t");
            char *facet = strtok(NULL, " \t");
            char *slash = id ? strchr(id, '/') : NULL;
            if (slash)
                *slash = 0;
            Proxy *p = proxy_new(s, slash ? slash + 1 : (id ? id : ""), slash ? id : "",
                facet ? facet : "");
            OutStream_writeProxy(o, p);
            Proxy_destroy(p);
        } else if (strcmp(l, "push") == 0) {
            char *target = strtok(arg, " \t"), *operation = strtok(NULL, " \t"), *name = strtok(NULL, " \t");
            char path[4096];
            char *args = name && reply_path(s, name, path, sizeof path) ? read_file(path) : NULL;
            if (!operation || !args || !queue_push(s, target, operation, args))
                ice_log(LOG_ERROR, "%s:%d: push not sent", where, lineNo);
            free(args);
            continue;
        } else if (strcmp(l, "count") == 0) {
            continue;                           /* read by write_reply */
        } else if (strcmp(l, "exception") == 0 && values == 0) {
            ok = 0;
            if (o->minor < 1)
                OutStream_writeBool(o, 0);      /* usesClasses */
            OutStream_startWriteSlice(o, trim(arg), -1, 1);
        } else {
            ice_log(LOG_ERROR, "%s:%d: unknown value type '%s', line skipped", where, lineNo, l);
            continue;
        }
        values++;
    }
    if (!ok)
        OutStream_endWriteSlice(o);
    return ok;
}

/* The whole file, or NULL. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    Buf b = { 0 };
    char chunk[4096];
    size_t n;
    while ((n = fread(chunk, 1, sizeof chunk, f)) > 0)
        buf_put(&b, chunk, (int)n);
    fclose(f);
    buf_put(&b, "", 1);
    return (char *)b.data;
}

/* The n-th of the text's replies (separated by lines starting with ---), or the last; cut off in place. */
static char *reply_section(char *text, int n)
{
    char *start = text;
    for (char *l = text; l && *l; l = strchr(l, '\n') ? strchr(l, '\n') + 1 : NULL) {
        if (strncmp(l, "---", 3) != 0)
            continue;
        if (n == 0) {
            *l = 0;
            break;
        }
        n--;
        start = strchr(l, '\n') ? strchr(l, '\n') + 1 : l + strlen(l);
    }
    return start;
}

/* The answered calls counted for the reply file at path. */
static Count *count_of(Session *s, const char *path)
{
    Count *count = s->counts;
    while (count && strcmp(count->key, path) != 0)
        count = count->next;
    if (!count) {
        count = calloc(1, sizeof *count);
        count->key = dupstr(path);
        count->next = s->counts;
        s->counts = count;
    }
    return count;
}

/* Writes the reply for the call into o; returns 0 when it is a user exception, else 1. */
static int write_reply(Session *s, Call *c, OutStream *o)
{
    char name[1024], file[1100], path[4096], num[16];
    snprintf(name, sizeof name, "%s%s%s", c->facet, c->facet[0] ? "." : "", c->operation);
    for (Answer **a = &answers; *a; a = &(*a)->next)
        if (strcmp((*a)->name, name) == 0) {
            Answer *once = *a;
            *a = once->next;
            ice_log(LOG_TRACE, "%s: the host's answer", c->operation);
            int ok = write_values(s, once->values, name, o);
            free(once->name);
            free(once->values);
            free(once);
            return ok;
        }
    if (!reply_path(s, "", path, sizeof path)) {
        ice_log(LOG_WARNING, "%s: IceManager.ReplyDir is not set, empty reply", c->operation);
        return 1;
    }
    /* the keys: what the arguments name, their last int; for a call that names nothing, what the latest reply
       from a key's file on its facet was about */
    const char *keys[2] = { c->key, NULL };
    snprintf(num, sizeof num, "%d", c->lastInt);
    if (c->hasInt && (!c->key || strcmp(c->key, num) != 0))
        keys[1] = num;
    if (!c->key && !c->hasInt)
        keys[0] = prop_get(s->named, c->facet);
    char *text = NULL;
    for (int i = 0; i < 2 && !text; i++)
        if (keys[i]) {
            snprintf(file, sizeof file, "%s.%s.txt", name, keys[i]);
            reply_path(s, file, path, sizeof path);
            if ((text = read_file(path)) != NULL && (c->key || c->hasInt))
                prop_set(&s->named, c->facet, keys[i]);
        }
    if (!text) {
        snprintf(file, sizeof file, "%s.txt", name);
        reply_path(s, file, path, sizeof path);
        text = read_file(path);
    }
    if (!text) {
        ice_log(LOG_TRACE, "%s: no reply file %s, empty reply", c->operation, path);
        return 1;
    }
    ice_log(LOG_TRACE, "%s: reply from %s", c->operation, path);
    /* "count <facet>.<operation>": the replies go by that operation's answered calls, not by this one's */
    Count *by = NULL;
    for (char *l = text; l && !by; l = strchr(l, '\n') ? strchr(l, '\n') + 1 : NULL)
        if (strncmp(l, "count ", 6) == 0) {
            char other[4096];
            snprintf(file, sizeof file, "%.*s.txt", (int)strcspn(l + 6, " \t\r\n"), l + 6);
            reply_path(s, file, other, sizeof other);
            by = count_of(s, other);
        }
    int ok = write_values(s, reply_section(text, by ? by->n : count_of(s, path)->n++), path, o);
    free(text);
    return ok;
}

static void answer(Session *s, Call *c)
{
    if (c->sent)
        c->sent(0, c->handle);
    OutStream *o = OutStream_create(s);
    OutStream_startEncapsulation(o);
    int ok = write_reply(s, c, o);
    OutStream_endEncapsulation(o);
    InStream *in = instream_new(s, o->buf.data, o->buf.size);
    OutStream_destroy(o);
    BasicStream_startReadEncaps(in);
    if (c->response)
        c->response(ok, in, c->handle);
    instream_free(in);
}

static void free_call(Call *c)
{
    free(c->key);
    free(c->facet);
    free(c->operation);
    free(c);
}

/* ---------------------------------------------------------------- sessions */

void *Session_create(void)
{
    Session *s = calloc(1, sizeof *s);
    s->callsTail = &s->calls;
    s->pushesTail = &s->pushes;
    lastSession = s;
    return s;
}

void Session_setCallbacks(void *session, SessionOnConnected cbConnected,
    SessionOnConnectFailed cbConnectFailed, SessionOnDisconnected cbDisconnected,
    SessionOnRefreshFailed cbRefreshFailed, void *handle)
{
    Session *s = session;
    s->onConnected = cbConnected;
    s->onConnectFailed = cbConnectFailed;
    s->onDisconnected = cbDisconnected;
    s->onRefreshFailed = cbRefreshFailed;
    s->handle = handle;
}

void Session_setProperty(void *session, const char *key, const char *value)
{
    prop_set(&((Session *)session)->props, key, value);
}

/* Reads "key = value" lines; # starts a comment. */
void Session_loadProperty(void *session, const char *path)
{
    Session *s = session;
    char line[4096];
    FILE *f = fopen(path, "r");
    if (!f) {
        ice_log(LOG_WARNING, "cannot read property file %s", path);
        return;
    }
    while (fgets(line, sizeof line, f)) {
        char *hash = strchr(line, '#');
        if (hash)
            *hash = 0;
        char *eq = strchr(line, '=');
        if (!eq)
            continue;
        *eq = 0;
        char *key = trim(line);
        if (!key[0])
            continue;
        prop_set(&s->props, key, trim(eq + 1));
        if (strcmp(key, "IceManager.ReplyDir") == 0) {
            free(s->replyBase);
            s->replyBase = dupstr(path);
            char *slash = strrchr(s->replyBase, '/');
            if (slash)
                *slash = 0;
            else
                strcpy(s->replyBase, ".");
        }
    }
    fclose(f);
}

void Session_init(void *session)
{
    Session *s = session;
    const char *encoding = prop_get(s->props, "Ice.Default.EncodingVersion");
    s->minor = encoding && strcmp(encoding, "1.1") == 0 ? 1 : 0;
}

void Session_connect(void *session, const char *account, const char *passwd)
{
    Session *s = session;
    (void)passwd;
    s->state = SESSION_CONNECTING;
    ice_log(LOG_TRACE, "connect %s (no network: the stand-in server answers)", account ? account : "");
}

void Session_disconnect(void *session, int force)
{
    Session *s = session;
    (void)force;
    if (s && s->state != SESSION_IDLE && s->state != SESSION_CLOSED)
        s->state = SESSION_DISCONNECTING;
}

void *Session_addServant(void *session, ProxyDispatcher dispatcher, const char *name, void *handle)
{
    Session *s = session;
    Servant *v = calloc(1, sizeof *v);
    v->name = dupstr(name);
    v->category = dupstr("");
    v->facet = dupstr("");
    v->dispatcher = dispatcher;
    v->handle = handle;
    v->next = s->servants;
    s->servants = v;
    return proxy_new(s, v->name, v->category, v->facet);
}

void *Session_addServantFacet(void *session, ProxyDispatcher dispatcher, void *basePrx,
    const char *facet, void *handle)
{
    Session *s = session;
    Proxy *base = basePrx;
    Servant *v = calloc(1, sizeof *v);
    v->name = dupstr(base ? base->name : "");
    v->category = dupstr(base ? base->category : "");
    v->facet = dupstr(facet);
    v->dispatcher = dispatcher;
    v->handle = handle;
    v->next = s->servants;
    s->servants = v;
    return proxy_new(s, v->name, v->category, v->facet);
}

static void free_push(Push *p)
{
    free(p->operation);
    free(p->data);
    free(p);
}

/* Hands an Ice exception of that name to cb, then releases it. */
static void fail_with(const char *name, void (*cb)(void *exp, void *handle), void *handle)
{
    IceExc *e = exc_new(name, "", __LINE__);
    if (cb)
        cb(e, handle);
    Exception_Release(e);
}

/* Delivers what happened since the last update: the connection (or its refusal or loss), then the
   queued calls, then the server's pushes. */
void Session_update(void *session)
{
    Session *s = session;
    if (!s)
        return;
    if (s->state == SESSION_CONNECTING && refuseNext) {
        char *name = refuseNext;
        refuseNext = NULL;
        s->state = SESSION_CLOSED;
        ice_log(LOG_TRACE, "connection refused: %s", name);
        fail_with(name, s->onConnectFailed, s->handle);
        free(name);
        return;
    } else if (s->state == SESSION_CONNECTING) {
        char id[512];
        const char *router = prop_get(s->props, "Ice.Default.Router");
        const char *timeout = prop_get(s->props, "Glacier2.SessionTimeout");
        snprintf(id, sizeof id, "%s", router ? router : "Glacier2/router");
        id[strcspn(id, ": \t")] = 0;
        char *slash = strchr(id, '/');
        if (slash)
            *slash = 0;
        s->state = SESSION_CONNECTED;
        Proxy *prx = proxy_new(s, slash ? slash + 1 : id, slash ? id : "", "");
        if (s->onConnected)
            s->onConnected(prx, timeout ? strtoll(timeout, NULL, 10) : 0, s->handle);
    } else if (s->state == SESSION_DISCONNECTING) {
        s->state = SESSION_CLOSED;
        while (s->calls) {
            Call *c = s->calls;
            s->calls = c->next;
            free_call(c);
        }
        s->callsTail = &s->calls;
        if (s->onDisconnected)
            s->onDisconnected(s->handle);
        return;
    } else if (s->state == SESSION_CONNECTED && s->lost) {
        s->state = SESSION_CLOSED;
        IceExc *e = exc_new("Ice::ConnectionLostException", "", __LINE__);
        if (s->onRefreshFailed)
            s->onRefreshFailed(e, 0, s->handle);
        Exception_Release(e);
    }
    if (s->state != SESSION_CONNECTED && !(s->state == SESSION_CLOSED && s->lost))
        return;
    Call *calls = s->calls;
    s->calls = NULL;
    s->callsTail = &s->calls;
    while (calls) {
        Call *c = calls;
        calls = c->next;
        if (s->state == SESSION_CONNECTED)
            answer(s, c);
        else if (s->lost)
            fail_with("Ice::ConnectionLostException", c->exception, c->handle);
        free_call(c);
    }
    Push *pushes = s->pushes;
    s->pushes = NULL;
    s->pushesTail = &s->pushes;
    while (pushes) {
        Push *p = pushes;
        pushes = p->next;
        if (s->state == SESSION_CONNECTED) {
            InStream *in = instream_new(s, p->data, p->size);
            BasicStream_startReadEncaps(in);
            ice_log(LOG_TRACE, "push %s to %s%s%s", p->operation, p->servant->name,
                p->servant->facet[0] ? " -f " : "", p->servant->facet);
            p->servant->dispatcher(p->operation, in, p->servant->handle);
            instream_free(in);
        }
        free_push(p);
    }
}

/* ---------------------------------------------------------------- the server's own actions */

/* Queues a push of operation to the servant registered under target as its facet, else as its
   name, with the values (reply-file lines) as arguments. 1 when queued; 0 when the latest session
   is not connected or holds no such servant. */
int Server_push(const char *target, const char *operation, const char *values)
{
    Session *s = lastSession;
    if (!s || s->state != SESSION_CONNECTED || s->lost)
        return 0;
    return queue_push(s, target, operation, values);
}

/* Queues the push on the session; 0 when it holds no such servant. */
static int queue_push(Session *s, const char *target, const char *operation, const char *values)
{
    Servant *v = NULL;
    for (Servant *x = s->servants; x && !v; x = x->next)
        if (strcmp(x->facet, target) == 0)
            v = x;
    for (Servant *x = s->servants; x && !v; x = x->next)
        if (!x->facet[0] && strcmp(x->name, target) == 0)
            v = x;
    if (!v)
        return 0;
    OutStream *o = OutStream_create(s);
    OutStream_startEncapsulation(o);
    char *text = dupstr(values);
    write_values(s, text, operation, o);
    free(text);
    OutStream_endEncapsulation(o);
    Push *p = calloc(1, sizeof *p);
    p->servant = v;
    p->operation = dupstr(operation);
    p->data = o->buf.data;
    p->size = o->buf.size;
    o->buf.data = NULL;
    OutStream_destroy(o);
    *s->pushesTail = p;
    s->pushesTail = &p->next;
    return 1;
}

/* The next connection attempt fails with the Ice exception of that name. */
void Server_refuse(const char *exceptionName)
{
    free(refuseNext);
    refuseNext = dupstr(exceptionName && exceptionName[0] ? exceptionName : "Ice::ConnectionRefusedException");
}

/* The next call of name ("<facet>.<operation>", or "<operation>") is answered with the values. */
void Server_answer(const char *name, const char *values)
{
    Answer *a = calloc(1, sizeof *a), **end = &answers;
    a->name = dupstr(name);
    a->values = dupstr(values);
    while (*end)
        end = &(*end)->next;
    *end = a;
}

/* The latest session's connection is lost; 0 when it is not connected. */
int Server_drop(void)
{
    Session *s = lastSession;
    if (!s || s->state != SESSION_CONNECTED)
        return 0;
    s->lost = 1;
    return 1;
}
