/* Stand-in for the vendor's native DataCommon.dll (built as libDataCommon.so), written from DataCommon.cs.
 *
 * Rules the program leaves open, as taken here:
 * - Store: everything lives in memory and the whole store is rewritten to the DCDatabaseSetFilePath path
 *   (via "<path>.tmp" and rename) after every change. The path is used byte for byte, except that under
 *   MONO_IOMAP '\' becomes '/', as it does for the program's own file calls. Own binary format: a magic
 *   line, a 64-bit FNV-1a hash of the passphrase (a wrong one gives DATABASE_ERROR; no encryption), data.
 *   DCDatabaseMigrate moves an unreadable file to "<path>.bak" so the next open starts afresh.
 * - Groups: fixed ids 1 ALL, 2 FREE, 3 STANDALONE; custom groups from 4. List order: ALL, FREE, custom
 *   groups in creation order, STANDALONE. FREE holds contacts with a toll-free phone, STANDALONE those in
 *   no custom group.
 * - Numbers: CALL form = the number with full-width ASCII made half-width, keeping only 0-9 + * #.
 *   NORMALIZED = CALL without a leading 184/186, "+81" turned into "0". A contact is found by a number
 *   when the CALL forms are equal and not empty; the lowest contact id wins.
 * - Toll-free: the CALL form, after any 184/186, starts with 0120 or 0800. A number may be dialled when it
 *   is not empty and holds only 0-9 + * #. The SIP user part is the NORMALIZED form; 184 makes the call
 *   anonymous, 186 not, otherwise the caller's choice stands.
 * - Contact list order ("hiragana to alphabet"): sort key = family + given kana, else family + given name,
 *   else organization, with katakana folded to hiragana, full-width ASCII to half-width, letters to upper
 *   case. Kana rows first, then A-Z, digits, anything else, empty keys; then by key, then by id. The
 *   search (check flags) looks for the folded text in the names, kana and organization, and for its CALL
 *   form in the phones. DCTimeInitialize accepts the server time but nothing uses it.
 * - DCPhoneTransformNumber: all-digit CALL forms (after any 184/186, kept as "184-") are hyphenated:
 *   0120/0570/0990 (10 digits) 4-3-3, 0800 (11) 4-3-4, 03/06 (10) 2-4-4, other 11-digit 0... 3-4-4,
 *   other 10-digit 0... 3-3-4; anything else is copied unchanged.
 * - CSV: UTF-8 (written with a BOM, read with or without), RFC 4180 quoting, one header row, columns
 *   FamilyName,GivenName,FamilyNameKana,GivenNameKana,Organization,WebUrl,Birthday,Memo,Address,
 *   Phone1Label,Phone1,Phone2Label,Phone2,Phone3Label,Phone3,Email1Label,Email1,Email2Label,Email2,
 *   Email3Label,Email3. Import appends contacts; empty phone/e-mail slots are skipped. No pictures/groups.
 * - Billing: one counter set per calendar month (local clock). DCBillAccumulateCheck(total, tenTimeYen,
 *   sec) adds one call, sec seconds, tenTimeYen to the charged total and total - tenTimeYen (if positive)
 *   to the saving ("advantage"); amounts are tenths of a yen. DCBillCheck prices a call per started 30 s:
 *   40 (4 yen) on the 050 plan (1001), 200 (20 yen) on every carrier plan (2000-5001), nothing to a
 *   toll-free number; another plan is INVALID_PARAM.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

enum { OK = 0, INVALID_PARAM = -3, INVALID_STATE = -4, INSUFFICIENT_BUFFER = -7, NOT_FOUND = -8,
       FILE_NOT_FOUND = -21, FILE_WRITE_ERROR = -22, FILE_READ_ERROR = -23, DATABASE_ERROR = -100 };
enum { ALL, STANDALONE, FREE, CUSTOM };                 /* DC_CONTACT_GROUP_TYPE */

/* A phone, e-mail or address slot (one struct, so the kinds can be mixed as the callers do). */
enum { LABEL, VALUE, NORM, CALL, NSUB };
typedef struct { int id; char *s[NSUB]; } Sub;
enum { FAMILY, GIVEN, FAMILYK, GIVENK, ORG, WEB, BIRTH, MEMO, NSTR };
typedef struct { int id, np, ne, picn; char *s[NSTR], *pic; Sub sub[7]; } Contact; /* sub: address, 3 phones, 3 e-mails */
#define PH(c) ((c)->sub + 1)
#define EM(c) ((c)->sub + 4)
/* Every other record: group (v: id, type, color; s: label), one-touch entry (id, contact id, phone id;
   number), call (id, dir, type, duration, callback, contact id; date-time, number), config (s: key,
   value), membership (v1 contact id, v2 group id), bill (v0 month, v1-4 calls, seconds, saving, total). */
typedef struct { int v[6]; char *s[2]; } Rec;
enum { ID, TYPE, COLOR };
enum { ECID = 1, EPID };
enum { DIR = 1, CTYPE, DUR, CB, CCID };

typedef struct { void **p; int n, cap; } Vec;
static Vec cfg, grp, mem, ent, cal, bil, con;
static Vec *recs[] = { &cfg, &grp, &mem, &ent, &cal, &bil };
enum { NC, NG, NP, NE, NR };
static int next[5];
static int inited, opened, groupsUp, conUp, conGroup, otUp, recUp, recDir, lang;
typedef struct { int id, ord, chk; char *key; } Row;     /* the current contact list */
static Row *rows;
static int nrows;
static char *path, *pass;

static pthread_mutex_t mu = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static void unlock(int *p) { (void)p; pthread_mutex_unlock(&mu); }
#define LOCK pthread_mutex_lock(&mu); int lk_ __attribute__((cleanup(unlock), unused)) = 0

static const char *S(const char *s) { return s ? s : ""; }
static void set(char **d, const char *s) { char *n = strdup(S(s)); free(*d); *d = n; }
static void vins(Vec *v, int i, void *x)
{
    if (v->n == v->cap) v->p = realloc(v->p, (v->cap = v->cap * 2 + 8) * sizeof *v->p);
    memmove(v->p + i + 1, v->p + i, (v->n++ - i) * sizeof *v->p);
    v->p[i] = x;
}
static void *vdel(Vec *v, int i)
{
    void *x = v->p[i];
    memmove(v->p + i, v->p + i + 1, (--v->n - i) * sizeof *v->p);
    return x;
}
static Rec *rnew(int a, int b, int e) { Rec *r = calloc(1, sizeof *r); r->v[ID] = -1; r->v[1] = a; r->v[2] = b; r->v[5] = e; return r; }
static void rset(Rec *d, const Rec *s) { memcpy(d->v, s->v, sizeof d->v); set(&d->s[0], s->s[0]); set(&d->s[1], s->s[1]); }
static Rec *rcopy(const Rec *s) { Rec *r = calloc(1, sizeof *r); rset(r, s); return r; }
static void rdel(Rec *r) { if (r) { free(r->s[0]); free(r->s[1]); free(r); } }
static Sub *snew(void) { Sub *s = calloc(1, sizeof *s); s->id = -1; return s; }
static void scopy(Sub *d, const Sub *s) { for (int k = 0; k < NSUB; k++) set(&d->s[k], s->s[k]); }
static void sfree(Sub *s) { for (int k = 0; k < NSUB; k++) free(s->s[k]); memset(s, 0, sizeof *s); }
static void sdel(Sub *s) { if (s) { sfree(s); free(s); } }
static void cclear(Contact *c)
{
    for (int k = 0; k < NSTR; k++) free(c->s[k]);
    for (int k = 0; k < 7; k++) sfree(&c->sub[k]);
    free(c->pic);
    memset(c, 0, sizeof *c);
    c->id = -1;
}
static Contact *cnew(void) { Contact *c = calloc(1, sizeof *c); c->id = -1; return c; }
static void cdel(Contact *c) { if (c) { cclear(c); free(c); } }
static void ccopy(Contact *d, const Contact *s)
{
    cclear(d);
    d->id = s->id; d->np = s->np; d->ne = s->ne; d->picn = s->picn;
    for (int k = 0; k < NSTR; k++) set(&d->s[k], s->s[k]);
    for (int k = 0; k < 7; k++) { scopy(&d->sub[k], &s->sub[k]); d->sub[k].id = s->sub[k].id; }
    if (s->picn) d->pic = memcpy(malloc(s->picn), s->pic, s->picn);
}

/* ---- phone numbers ---- */
static char *callform(const char *s)
{
    char *o = malloc(strlen(S(s)) + 1), *w = o;
    for (const unsigned char *u = (const unsigned char *)S(s); *u; u++) {
        int ch = *u;
        if (u[0] == 0xEF && u[1] == 0xBC && u[2] >= 0x81 && u[2] <= 0xBF) ch = u[2] - 0x60, u += 2;
        if ((ch >= '0' && ch <= '9') || ch == '+' || ch == '*' || ch == '#') *w++ = ch;
    }
    *w = 0;
    return o;
}
static int pfx(const char *c) { return !strncmp(c, "184", 3) || !strncmp(c, "186", 3); }
static char *normform(const char *c)
{
    char *m = malloc(strlen(c) + 2);
    const char *d = c + (pfx(c) ? 3 : 0);
    if (!strncmp(d, "+81", 3)) sprintf(m, "0%s", d + 3); else strcpy(m, d);
    return m;
}
static void setnum(Sub *p, const char *n)
{
    set(&p->s[VALUE], n);
    free(p->s[CALL]); p->s[CALL] = callform(n);
    free(p->s[NORM]); p->s[NORM] = normform(p->s[CALL]);
}
static int isfree(const char *n)
{
    char *c = callform(n), *d = c + (pfx(c) ? 3 : 0);
    int r = !strncmp(d, "0120", 4) || !strncmp(d, "0800", 4);
    free(c);
    return r;
}
/* Copies s into buf of size bytes; a long text is cut at a UTF-8 character boundary when cut is set. */
static int put(char *buf, int size, const char *s, int cut)
{
    int n = strlen(s);
    if (n >= size) {
        if (!cut || size < 1) return INSUFFICIENT_BUFFER;
        for (n = size - 1; n > 0 && (s[n] & 0xC0) == 0x80; n--) ;
    }
    memcpy(buf, s, n);
    buf[n] = 0;
    return OK;
}

static void relist(void);

/* ---- store file ---- */
static const char MAGIC[] = "DataCommon stand-in store 1\n";
static FILE *F;
static int rd, bad;
static void xi(int *p) { if (!rd) fwrite(p, 4, 1, F); else if (fread(p, 4, 1, F) != 1) bad = 1; }
static void xb(char **p, int *len)
{
    int n = len ? *len : (int)strlen(S(*p));
    xi(&n);
    if (!rd) { fwrite(S(*p), 1, n, F); return; }
    if (bad || n < 0 || n > (1 << 28)) bad = 1, n = 0;
    free(*p);
    *p = malloc(n + 1);
    if (fread(*p, 1, n, F) != (size_t)n) bad = 1, n = 0;
    (*p)[n] = 0;
    if (len) *len = n;
}
static void *el(Vec *v, int i, size_t sz) { if (rd) vins(v, v->n, calloc(1, sz)); return v->p[i]; }
static void io(void)
{
    int i, j, k, n;
    for (k = 0; k < 5; k++) xi(&next[k]);
    for (k = 0; k < 6; k++) {
        n = recs[k]->n; xi(&n);
        for (i = 0; i < n && !bad; i++) {
            Rec *r = el(recs[k], i, sizeof *r);
            for (j = 0; j < 6; j++) xi(&r->v[j]);
            xb(&r->s[0], 0); xb(&r->s[1], 0);
        }
    }
    n = con.n; xi(&n);
    for (i = 0; i < n && !bad; i++) {
        Contact *c = el(&con, i, sizeof *c);
        xi(&c->id); xi(&c->np); xi(&c->ne);
        for (k = 0; k < NSTR; k++) xb(&c->s[k], 0);
        xb(&c->pic, &c->picn);
        for (k = 0; k < 7; k++) { xi(&c->sub[k].id); for (j = 0; j < NSUB; j++) xb(&c->sub[k].s[j], 0); }
        if (c->np < 0 || c->np > 3 || c->ne < 0 || c->ne > 3) bad = 1, c->np = c->ne = 0;
    }
}
static uint64_t hash(const char *s)
{
    uint64_t h = 14695981039346656037ULL;
    for (s = S(s); *s; s++) h = (h ^ (unsigned char)*s) * 1099511628211ULL;
    return h;
}
static int save(void)
{
    char *tmp = malloc(strlen(path) + 5);
    uint64_t h = hash(pass);
    int r = DATABASE_ERROR;
    sprintf(tmp, "%s.tmp", path);
    if ((F = fopen(tmp, "wb"))) {
        fputs(MAGIC, F); fwrite(&h, 8, 1, F); io();
        r = ferror(F);
        r = fclose(F) || r || rename(tmp, path) ? DATABASE_ERROR : OK;
    }
    free(tmp);
    if (conUp) relist();
    return r;
}
static void drop(void)
{
    for (int k = 0; k < 6; k++) while (recs[k]->n) rdel(vdel(recs[k], recs[k]->n - 1));
    while (con.n) cdel(vdel(&con, con.n - 1));
    conUp = otUp = recUp = 0;
    relist();
}
static int load(void)
{
    char m[sizeof MAGIC];
    uint64_t h = 0;
    int r = OK;
    if (!(F = fopen(path, "rb"))) {
        if (errno != ENOENT) return DATABASE_ERROR;
        bad = 0;
        for (int k = 0; k < 3; k++) vins(&grp, k, rnew((int[]){ ALL, FREE, STANDALONE }[k], 0, 0)), ((Rec *)grp.p[k])->v[ID] = k + 1;
        next[NC] = next[NP] = next[NE] = next[NR] = 1; next[NG] = 4;
        r = save();
    } else {
        rd = 1;
        bad = fread(m, 1, sizeof MAGIC - 1, F) != sizeof MAGIC - 1 || memcmp(m, MAGIC, sizeof MAGIC - 1)
              || fread(&h, 8, 1, F) != 1 || h != hash(pass);
        if (!bad) io();
        if (fgetc(F) != EOF || bad) r = DATABASE_ERROR;
        fclose(F);
        rd = 0;
    }
    if (r) drop();
    return r;
}

/* ---- lookups in the store ---- */
static Rec *gfind(int id) { for (int k = 0; k < grp.n; k++) if (((Rec *)grp.p[k])->v[ID] == id) return grp.p[k]; return 0; }
static Rec *gat(int i) { return i < 0 || i >= grp.n ? 0 : grp.p[i < 2 ? i : i == grp.n - 1 ? 2 : i + 1]; }
static int cindex(int id) { for (int k = 0; k < con.n; k++) if (((Contact *)con.p[k])->id == id) return k; return -1; }
static Contact *cfind(int id) { int k = cindex(id); return k < 0 ? 0 : con.p[k]; }
static int mfind(int cid, int gid) /* 0: any contact / any group */
{
    for (int k = 0; k < mem.n; k++) { Rec *m = mem.p[k]; if ((!cid || m->v[1] == cid) && (!gid || m->v[2] == gid)) return k; }
    return -1;
}
static int hasfree(Contact *c) { for (int k = 0; k < c->np; k++) if (isfree(PH(c)[k].s[VALUE])) return 1; return 0; }
static int member(Contact *c, int gid)
{
    Rec *g = gfind(gid);
    int t = g ? g->v[TYPE] : ALL;
    return t == ALL || (t == FREE ? hasfree(c) : t == STANDALONE ? mfind(c->id, 0) < 0 : mfind(c->id, gid) >= 0);
}
static int count(int gid) { int n = 0; for (int k = 0; k < con.n; k++) n += member(con.p[k], gid); return n; }

/* ---- sorting and searching the current contact list ---- */
static char *fold(const char *s)
{
    char *o = malloc(strlen(s) + 1), *w = o;
    for (const unsigned char *u = (const unsigned char *)s; *u; u++) {
        int cp = (u[0] & 0xF0) == 0xE0 && u[1] && u[2] ? (u[0] & 0x0F) << 12 | (u[1] & 0x3F) << 6 | (u[2] & 0x3F) : -1;
        if (cp >= 0x30A1 && cp <= 0x30F6) cp -= 0x60;
        if (cp >= 0xFF01 && cp <= 0xFF5E) cp -= 0xFEE0;
        if (cp < 0) *w++ = *u >= 'a' && *u <= 'z' ? *u - 32 : *u;
        else if (cp < 0x80) *w++ = cp >= 'a' && cp <= 'z' ? cp - 32 : cp, u += 2;
        else *w++ = 0xE0 | cp >> 12, *w++ = 0x80 | (cp >> 6 & 0x3F), *w++ = 0x80 | (cp & 0x3F), u += 2;
    }
    *w = 0;
    return o;
}
/* Position of a DC_CONTACT_RANGE in the list order: kana rows 0-9, A-Z 10-35, digits 36, other 37, none 38. */
static int ord(int r) { return r >= 0x201 && r <= 0x20A ? r - 0x201 : r >= 'A' && r <= 'Z' ? 10 + r - 'A' : r == 0x300 ? 36 : r == 0x400 ? 37 : 38; }
static int range(const char *k)
{
    static const int row[] = { 0x3041, 0x304B, 0x3055, 0x305F, 0x306A, 0x306F, 0x307E, 0x3083, 0x3089, 0x308E, 0x3094 };
    const unsigned char *u = (const unsigned char *)k;
    int cp = u[0] == 0xE3 && u[1] && u[2] ? (u[1] & 0x3F) << 6 | (u[2] & 0x3F) | 0x3000 : -1, r = 0;
    while (r < 11 && cp >= row[r]) r++;
    return !*u ? -1 : *u >= 'A' && *u <= 'Z' ? *u : *u >= '0' && *u <= '9' ? 0x300 : r > 0 && r < 11 ? 0x200 + r : 0x400;
}
static int rowcmp(const void *a, const void *b)
{
    const Row *x = a, *y = b;
    int d = x->ord - y->ord;
    return d ? d : (d = strcmp(x->key, y->key)) ? d : x->id - y->id;
}
static void relist(void)
{
    for (int i = 0; i < nrows; i++) free(rows[i].key);
    free(rows);
    rows = 0; nrows = 0;
    if (!conUp) return;
    rows = calloc(con.n + 1, sizeof *rows);
    for (int k = 0; k < con.n; k++) {
        Contact *c = con.p[k];
        char *name = malloc(strlen(S(c->s[FAMILY])) + strlen(S(c->s[GIVEN])) + strlen(S(c->s[FAMILYK])) + strlen(S(c->s[GIVENK])) + strlen(S(c->s[ORG])) + 1);
        if (!member(c, conGroup)) { free(name); continue; }
        sprintf(name, "%s%s", S(c->s[FAMILYK]), S(c->s[GIVENK]));
        if (!*name) sprintf(name, "%s%s", S(c->s[FAMILY]), S(c->s[GIVEN]));
        if (!*name) strcpy(name, S(c->s[ORG]));
        rows[nrows].id = c->id;
        rows[nrows].key = fold(name);
        rows[nrows].ord = ord(range(rows[nrows].key));
        nrows++;
        free(name);
    }
    qsort(rows, nrows, sizeof *rows, rowcmp);
}
static int infold(const char *s, const char *f) { char *t = fold(S(s)); int r = strstr(t, f) != 0; free(t); return r; }
static void newphoneids(Contact *c) { for (int k = 0; k < c->np; k++) if (PH(c)[k].id < 0) PH(c)[k].id = next[NP]++; }
static int rmatch(Rec *r) { return recDir == 2 || r->v[DIR] == recDir; }
static int rat(int i) { for (int k = 0; recUp && k < cal.n; k++) if (rmatch(cal.p[k]) && i-- == 0) return k; return -1; }

/* ---- handle accessors ---- */
#define GETS(Pre, Name, T, f) const char *DC##Pre##Get##Name(T *h) { return h ? S(h->f) : ""; }
#define SETS(Pre, Name, T, f) int DC##Pre##Set##Name(T *h, const char *v) { if (!h) return INVALID_PARAM; set(&h->f, v); return OK; }
#define GETI(Pre, Name, T, f, d) int DC##Pre##Get##Name(T *h) { return h ? h->f : d; }
#define SETI(Pre, Name, T, f) int DC##Pre##Set##Name(T *h, int v) { if (!h) return INVALID_PARAM; h->f = v; return OK; }
#define STR(Pre, Name, T, f) GETS(Pre, Name, T, f) SETS(Pre, Name, T, f)
#define INT(Pre, Name, T, f, d) GETI(Pre, Name, T, f, d) SETI(Pre, Name, T, f)
#define HANDLE(Pre, T, make, del) int DC##Pre##Create(T **h) { *h = make; return OK; } int DC##Pre##Delete(T *h) { del(h); return OK; }

HANDLE(ContactGroup, Rec, rnew(CUSTOM, 0, 0), rdel)
HANDLE(Contact, Contact, cnew(), cdel)
HANDLE(ContactPhone, Sub, snew(), sdel)
HANDLE(ContactEmail, Sub, snew(), sdel)
HANDLE(ContactAddress, Sub, snew(), sdel)
HANDLE(OneTouchEntry, Rec, rnew(-1, -1, 0), rdel)
HANDLE(RecentCall, Rec, rnew(0, 0, -1), rdel)
GETI(ContactGroup, Id, Rec, v[ID], -1)
GETI(ContactGroup, Type, Rec, v[TYPE], -1)
STR(ContactGroup, Label, Rec, s[0])
INT(ContactGroup, Color, Rec, v[COLOR], 0)
GETI(Contact, Id, Contact, id, -1)
STR(Contact, GivenName, Contact, s[GIVEN])
STR(Contact, GivenNameKana, Contact, s[GIVENK])
STR(Contact, FamilyName, Contact, s[FAMILY])
STR(Contact, FamilyNameKana, Contact, s[FAMILYK])
STR(Contact, WebUrl, Contact, s[WEB])
STR(Contact, Organization, Contact, s[ORG])
STR(Contact, BirthDay, Contact, s[BIRTH])
STR(Contact, Memo, Contact, s[MEMO])
GETI(ContactPhone, Id, Sub, id, -1)
STR(ContactPhone, Label, Sub, s[LABEL])
STR(ContactEmail, Label, Sub, s[LABEL])
STR(ContactEmail, Address, Sub, s[VALUE])
STR(ContactAddress, Label, Sub, s[LABEL])
GETS(OneTouchEntry, PhoneNumber, Rec, s[0])
GETI(RecentCall, Id, Rec, v[ID], -1)
STR(RecentCall, DateTime, Rec, s[0])
SETI(RecentCall, Dir, Rec, v[DIR])
INT(RecentCall, Type, Rec, v[CTYPE], 0)
INT(RecentCall, Duration, Rec, v[DUR], 0)
STR(RecentCall, PhoneNumber, Rec, s[1])
INT(RecentCall, CallbackFlag, Rec, v[CB], 0)

const char *DCContactPhoneGetNumber(Sub *h, int type) { return h && type >= 0 && type < 3 ? S(h->s[VALUE + type]) : ""; }
int DCContactPhoneSetNumber(Sub *h, const char *n) { if (!h) return INVALID_PARAM; setnum(h, n); return OK; }
int DCContactGetAddress(Contact *c, Sub *a) { if (!c || !a) return INVALID_PARAM; scopy(a, &c->sub[0]); return OK; }
int DCContactSetAddress(Contact *c, Sub *a) { if (!c || !a) return INVALID_PARAM; scopy(&c->sub[0], a); return OK; }
int DCContactGetPictureBytes(Contact *c) { return c ? c->picn : 0; }
const void *DCContactGetPicture(Contact *c) { return c && c->picn ? c->pic : 0; }
int DCContactSetPicture(Contact *c, const void *src, int n)
{
    if (!c || n < 0 || (n && !src)) return INVALID_PARAM;
    free(c->pic);
    c->pic = n ? memcpy(malloc(n), src, n) : 0;
    c->picn = n;
    return OK;
}

/* Phone and e-mail slots: at most 3; a set keeps the slot's id, a removal shifts the later slots down. */
static int sadd(Sub *a, int *n, Sub *p) { if (!p || *n >= 3) return INVALID_PARAM; a[*n].id = -1; scopy(&a[(*n)++], p); return OK; }
static int sget(Sub *a, int n, int i, Sub *p) { if (!p || i < 0 || i >= n) return INVALID_PARAM; scopy(p, &a[i]); p->id = a[i].id; return OK; }
static int sput(Sub *a, int n, int i, Sub *p) { if (!p || i < 0 || i >= n) return INVALID_PARAM; scopy(&a[i], p); return OK; }
static int srem(Sub *a, int *n, int i)
{
    if (i < 0 || i >= *n) return INVALID_PARAM;
    sfree(&a[i]);
    memmove(a + i, a + i + 1, (--*n - i) * sizeof *a);
    memset(&a[*n], 0, sizeof *a);
    return OK;
}
#define SLOTS(Kind, A, n) \
    int DCContactGet##Kind##Count(Contact *c) { return c ? c->n : 0; } \
    int DCContactAdd##Kind(Contact *c, Sub *p) { return c ? sadd(A(c), &c->n, p) : INVALID_PARAM; } \
    int DCContactGet##Kind(Contact *c, int i, Sub *p) { return c ? sget(A(c), c->n, i, p) : INVALID_PARAM; } \
    int DCContactSet##Kind(Contact *c, int i, Sub *p) { return c ? sput(A(c), c->n, i, p) : INVALID_PARAM; } \
    int DCContactRemove##Kind(Contact *c, int i) { return c ? srem(A(c), &c->n, i) : INVALID_PARAM; }
SLOTS(Phone, PH, np)
SLOTS(Email, EM, ne)

int DCStringLen(const char *s) { return s ? (int)strlen(s) : 0; }

/* ---- library and database ---- */
int DCGetLang(void) { return lang; }
int DCSetLang(int l) { if (l < 0 || l > 1) return INVALID_PARAM; lang = l; return OK; }
int DCTimeInitialize(const char *t) { return t && *t ? OK : INVALID_PARAM; }
int DCInitialize(void) { LOCK; inited = 1; return OK; }
int DCSetMode(int mode) { return mode >= 0 && mode <= 2 ? OK : INVALID_PARAM; }
int DCCleanup(void)
{
    LOCK;
    if (!inited) return INVALID_STATE;
    if (opened) drop();
    free(path); free(pass);
    path = pass = 0;
    inited = opened = groupsUp = 0;
    return OK;
}
int DCDatabaseSetFilePath(const char *p)
{
    LOCK;
    if (!inited || opened) return INVALID_STATE;
    if (!p || !*p) return INVALID_PARAM;
    set(&path, p);
    if (getenv("MONO_IOMAP")) for (char *q = path; *q; q++) if (*q == '\\') *q = '/';
    return OK;
}
int DCDatabaseSetPassphrase(const char *p) { LOCK; if (!inited || opened) return INVALID_STATE; set(&pass, p); return OK; }
int DCDatabaseOpen(void)
{
    LOCK;
    if (!path || opened) return INVALID_STATE;
    int r = load();
    opened = !r;
    return r;
}
int DCDatabaseClose(void) { LOCK; if (!opened) return INVALID_STATE; drop(); opened = groupsUp = 0; return OK; }
int DCDatabaseMigrate(void)
{
    LOCK;
    if (!path || opened) return INVALID_STATE;
    char *bak = malloc(strlen(path) + 5);
    sprintf(bak, "%s.bak", path);
    int r = rename(path, bak) ? DATABASE_ERROR : OK;
    free(bak);
    return r;
}

/* ---- config ---- */
static Rec *kfind(const char *k) { for (int i = 0; i < cfg.n; i++) if (!strcmp(((Rec *)cfg.p[i])->s[0], k)) return cfg.p[i]; return 0; }
int DCConfigGetValue(const char *key, char *value, int size)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (!key || !value || size < 1) return INVALID_PARAM;
    Rec *r = kfind(key);
    return r ? put(value, size, r->s[1], 1) : NOT_FOUND;
}
int DCConfigSetValue(const char *key, const char *value)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (!key) return INVALID_PARAM;
    Rec *r = kfind(key);
    if (!r) vins(&cfg, cfg.n, r = rnew(0, 0, 0)), set(&r->s[0], key);
    set(&r->s[1], value);
    return save();
}

/* ---- groups ---- */
int DCContactBookSetupGroup(void) { LOCK; if (!opened) return INVALID_STATE; groupsUp = 1; return OK; }
int DCContactBookClearGroup(void) { LOCK; if (!groupsUp) return INVALID_STATE; groupsUp = 0; return OK; }
int DCContactBookGetGroupCount(void) { LOCK; return groupsUp ? grp.n : 0; }
int DCContactBookGetGroup(int i, Rec *g)
{
    LOCK;
    Rec *s = groupsUp ? gat(i) : 0;
    if (!s || !g) return INVALID_PARAM;
    rset(g, s);
    return OK;
}
int DCContactBookInsertGroup(Rec *g)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (!g || g->v[TYPE] != CUSTOM || !*S(g->s[0])) return INVALID_PARAM;
    g->v[ID] = next[NG]++;
    vins(&grp, grp.n, rcopy(g));
    return save();
}
int DCContactBookUpdateGroup(Rec *g)
{
    LOCK;
    Rec *s = g && opened ? gfind(g->v[ID]) : 0;
    if (!s) return NOT_FOUND;
    s->v[COLOR] = g->v[COLOR];
    if (s->v[TYPE] == CUSTOM) set(&s->s[0], g->s[0]);
    return save();
}

int DCContactBookDeleteGroupByIndex(int i)
{
    LOCK;
    Rec *g = groupsUp ? gat(i) : 0;
    int k;
    if (!g || g->v[TYPE] != CUSTOM) return INVALID_PARAM;
    while ((k = mfind(0, g->v[ID])) >= 0) rdel(vdel(&mem, k));
    for (k = 0; grp.p[k] != g; k++) ;
    rdel(vdel(&grp, k));
    return save();
}
int DCContactBookGetContactCountInGroup(Rec *g) { LOCK; return g ? count(g->v[ID]) : 0; }
int DCContactIsInGroup(Contact *c, Rec *g) { LOCK; return c && g && c->id > 0 && gfind(g->v[ID]) && member(c, g->v[ID]); }
int DCContactHasFreePhone(Contact *c) { return c ? hasfree(c) : 0; }

/* ---- contacts ---- */
int DCContactBookSetupContact(Rec *g) { LOCK; if (!opened) return INVALID_STATE; conGroup = g ? g->v[ID] : -1; conUp = 1; relist(); return OK; }
int DCContactBookGetContactCount(void) { LOCK; return nrows; }
int DCContactBookGetContact(int i, Contact *c)
{
    LOCK;
    if (!c || i < 0 || i >= nrows) return INVALID_PARAM;
    ccopy(c, cfind(rows[i].id));
    return OK;
}
int DCContactBookGetContactCheck(int i) { LOCK; return i < 0 || i >= nrows ? INVALID_PARAM : rows[i].chk; }
int DCContactBookSetContactCheckByString(const char *filter)
{
    LOCK;
    if (!filter) return INVALID_PARAM;
    char *f = fold(filter), *q = callform(filter);
    for (int i = 0; i < nrows; i++) {
        Contact *c = cfind(rows[i].id);
        int hit = !*f;
        for (int k = FAMILY; k <= ORG && !hit; k++) hit = infold(c->s[k], f);
        for (int k = 0; *q && k < c->np && !hit; k++) hit = strstr(S(PH(c)[k].s[CALL]), q) != 0;
        rows[i].chk = hit;
    }
    free(f);
    free(q);
    return OK;
}
/* First entry of the range, or else the first one after it (DC_CONTACT_RANGE_ALPHABET starts at A). */
int DCContactBookFindIndex(int r)
{
    LOCK;
    int lo = ord(r >= 0x100 && r < 0x200 ? (r & 0xFF ? r - 0x100 : 'A') : r);
    for (int i = 0; i < nrows; i++) if (rows[i].ord >= lo) return i;
    return -1;
}
int DCContactBookInsertContact(Contact *c)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (!c) return INVALID_PARAM;
    Contact *n = cnew();
    c->id = next[NC]++;
    newphoneids(c);
    ccopy(n, c);
    vins(&con, con.n, n);
    return save();
}
int DCContactBookUpdateContact(Contact *c)
{
    LOCK;
    Contact *s = c ? cfind(c->id) : 0;
    if (!s) return NOT_FOUND;
    newphoneids(c);
    ccopy(s, c);
    return save();
}
int DCContactBookDeleteContact(Contact *c)
{
    LOCK;
    int k = c ? cindex(c->id) : -1;
    if (k < 0) return NOT_FOUND;
    cdel(vdel(&con, k));
    while ((k = mfind(c->id, 0)) >= 0) rdel(vdel(&mem, k));
    return save();
}
int DCContactBookRetrieveContact(int id, Contact *c)
{
    LOCK;
    Contact *s = cfind(id);
    if (!c) return INVALID_PARAM;
    if (!s) { cclear(c); return NOT_FOUND; }
    ccopy(c, s);
    return OK;
}
int DCContactBookFindContactByPhoneNumber(const char *number, Contact *c)
{
    LOCK;
    if (!number || !c) return INVALID_PARAM;
    char *q = callform(number);
    Contact *f = 0;
    for (int i = 0; *q && !f && i < con.n; i++)
        for (int k = 0; k < ((Contact *)con.p[i])->np; k++)
            if (!strcmp(q, S(PH((Contact *)con.p[i])[k].s[CALL]))) f = con.p[i];
    free(q);
    if (!f) return NOT_FOUND;
    ccopy(c, f);
    return OK;
}
int DCContactJoinGroup(Contact *c, Rec *g)
{
    LOCK;
    if (!c || !g || c->id < 0) return INVALID_PARAM;
    Rec *s = gfind(g->v[ID]);
    if (!s) return NOT_FOUND;
    if (s->v[TYPE] != CUSTOM || mfind(c->id, s->v[ID]) >= 0) return OK;
    vins(&mem, mem.n, rnew(c->id, s->v[ID], 0));
    return save();
}
int DCContactLeaveGroup(Contact *c, Rec *g)
{
    LOCK;
    int k = c && g && g->v[ID] > 0 ? mfind(c->id, g->v[ID]) : -1;
    if (k < 0) return OK;
    rdel(vdel(&mem, k));
    return save();
}

/* ---- one-touch (favorites) ---- */
int DCOneTouchSetup(void) { LOCK; if (!opened) return INVALID_STATE; otUp = 1; return OK; }
int DCOneTouchClear(void) { LOCK; otUp = 0; return OK; }
int DCOneTouchGetEntryCount(void) { LOCK; return otUp ? ent.n : 0; }
int DCOneTouchAddEntry(Rec *e)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (!e) return INVALID_PARAM;
    e->v[ID] = next[NE]++;
    vins(&ent, ent.n, rcopy(e));
    return save();
}
int DCOneTouchGetEntry(int i, Rec *e)
{
    LOCK;
    if (!otUp || !e || i < 0 || i >= ent.n) return INVALID_PARAM;
    rset(e, ent.p[i]);
    return OK;
}
int DCOneTouchDeleteEntryByIndex(int i)
{
    LOCK;
    if (!otUp || i < 0 || i >= ent.n) return INVALID_PARAM;
    rdel(vdel(&ent, i));
    return save();
}
int DCOneTouchMoveEntry(int from, int to)
{
    LOCK;
    if (!otUp || from < 0 || from >= ent.n || to < 0 || to >= ent.n) return INVALID_PARAM;
    vins(&ent, to, vdel(&ent, from));
    return save();
}
int DCOneTouchEntryGetContact(Rec *e, Contact *c, Sub *p)
{
    LOCK;
    Contact *s = e && c && p ? cfind(e->v[ECID]) : 0;
    for (int k = 0; s && k < s->np; k++)
        if (PH(s)[k].id == e->v[EPID]) { ccopy(c, s); return sget(PH(s), s->np, k, p); }
    return NOT_FOUND;
}
int DCOneTouchEntrySetContact(Rec *e, Contact *c, Sub *p)
{
    if (!e || !c || !p || c->id < 0 || p->id < 0) return INVALID_PARAM;
    e->v[ECID] = c->id;
    e->v[EPID] = p->id;
    set(&e->s[0], p->s[VALUE]);
    return OK;
}

/* ---- call history: newest first (date-time text, then id, descending), filtered by direction ---- */
int DCRecentsSetup(int dir)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (dir < 0 || dir > 2) return INVALID_PARAM;
    recDir = dir;
    recUp = 1;
    return OK;
}
int DCRecentsClear(void) { LOCK; recUp = 0; return OK; }
int DCRecentsGetCallCount(void) { LOCK; int n = 0; for (int k = 0; recUp && k < cal.n; k++) n += rmatch(cal.p[k]); return n; }
int DCRecentsAddCall(Rec *c)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (!c) return INVALID_PARAM;
    int k = 0, d;
    c->v[ID] = next[NR]++;
    for (; k < cal.n; k++) {
        d = strcmp(S(((Rec *)cal.p[k])->s[0]), S(c->s[0]));
        if (d < 0 || (!d && ((Rec *)cal.p[k])->v[ID] < c->v[ID])) break;
    }
    vins(&cal, k, rcopy(c));
    return save();
}
int DCRecentsFindCall(int id)
{
    LOCK;
    for (int k = 0, i = 0; recUp && k < cal.n; k++) {
        if (!rmatch(cal.p[k])) continue;
        if (((Rec *)cal.p[k])->v[ID] == id) return i;
        i++;
    }
    return -1;
}
int DCRecentsGetCall(int i, Rec *c)
{
    LOCK;
    int k = rat(i);
    if (k < 0 || !c) return INVALID_PARAM;
    rset(c, cal.p[k]);
    return OK;
}
int DCRecentsUpdateCall(Rec *c)
{
    LOCK;
    for (int k = 0; c && k < cal.n; k++)
        if (((Rec *)cal.p[k])->v[ID] == c->v[ID]) { rset(cal.p[k], c); return save(); }
    return NOT_FOUND;
}
int DCRecentsDeleteCallByIndex(int i)
{
    LOCK;
    int k = rat(i);
    if (k < 0) return INVALID_PARAM;
    rdel(vdel(&cal, k));
    return save();
}
int DCRecentCallGetContact(Rec *r, Contact *c)
{
    LOCK;
    Contact *s = r && c ? cfind(r->v[CCID]) : 0;
    if (!s) return NOT_FOUND;
    ccopy(c, s);
    return OK;
}
int DCRecentCallSetContact(Rec *r, Contact *c)
{
    if (!r || !c || c->id < 0) return INVALID_PARAM;
    r->v[CCID] = c->id;
    return OK;
}

/* ---- CSV ---- */
static char **col(Contact *c, int i)
{
    if (i < NSTR) return &c->s[i];
    if (i == NSTR) return &c->sub[0].s[LABEL];
    i -= NSTR + 1;
    return &c->sub[1 + i / 2].s[i % 2 ? VALUE : LABEL];
}
#define NCOL (NSTR + 13)
int DCCsvExport(const char *file)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    FILE *f = file ? fopen(file, "wb") : 0;
    if (!f) return FILE_WRITE_ERROR;
    fputs("\xEF\xBB\xBF" "FamilyName,GivenName,FamilyNameKana,GivenNameKana,Organization,WebUrl,Birthday,Memo,Address,"
          "Phone1Label,Phone1,Phone2Label,Phone2,Phone3Label,Phone3,"
          "Email1Label,Email1,Email2Label,Email2,Email3Label,Email3\r\n", f);
    for (int i = 0; i < con.n; i++) {
        Contact *c = con.p[i];
        for (int k = 0; k < NCOL; k++) {
            int slot = k > NSTR ? (k - NSTR - 1) / 2 : -1;   /* unused slots are written empty */
            const char *s = slot < 0 || slot % 3 < (slot < 3 ? c->np : c->ne) ? S(*col(c, k)) : "";
            fputc('"', f);
            for (; *s; s++) { if (*s == '"') fputc('"', f); fputc(*s, f); }
            fputs(k < NCOL - 1 ? "\"," : "\"\r\n", f);
        }
    }
    int e = ferror(f);
    return fclose(f) || e ? FILE_WRITE_ERROR : con.n;
}
static void csvrow(char **f, int n)
{
    Contact *c = cnew();
    for (int i = 0; i <= NSTR; i++) set(col(c, i), i < n ? f[i] : "");
    for (int i = NSTR + 1; i + 1 < n && i < NCOL; i += 2) {
        if (!*f[i + 1]) continue;
        int phone = i < NSTR + 7;
        Sub *s = phone ? &PH(c)[c->np++] : &EM(c)[c->ne++];
        set(&s->s[LABEL], f[i]);
        if (phone) setnum(s, f[i + 1]); else set(&s->s[VALUE], f[i + 1]);
        s->id = -1;
    }
    c->id = next[NC]++;
    newphoneids(c);
    vins(&con, con.n, c);
}
int DCCsvImport(const char *file)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    FILE *fp = file ? fopen(file, "rb") : 0;
    if (!fp) return errno == ENOENT ? FILE_NOT_FOUND : FILE_READ_ERROR;
    char *buf = 0, *p, *w, *f[NCOL], sep;
    size_t len = 0, got;
    do { buf = realloc(buf, len + 65537); got = fread(buf + len, 1, 65536, fp); len += got; } while (got);
    int err = ferror(fp), n = 0, rows = 0, added = 0;
    fclose(fp);
    buf[len] = 0;
    for (p = buf + (strncmp(buf, "\xEF\xBB\xBF", 3) ? 0 : 3); !err && *p; ) {
        char *start = w = p;
        if (*p == '"')
            for (p++; *p && (*p != '"' || p[1] == '"'); p++) *w++ = *p == '"' ? *p++ : *p;
        if (*p == '"') p++;
        while (*p && *p != ',' && *p != '\r' && *p != '\n') *w++ = *p++;
        sep = *p;
        *w = 0;
        if (n < NCOL) f[n] = start;
        n++;
        if (sep) p++;
        if (sep == '\r' && *p == '\n') p++;
        if (sep != ',') {
            if (rows++ && (n > 1 || *f[0])) csvrow(f, n < NCOL ? n : NCOL), added++;
            n = 0;
        }
    }
    free(buf);
    return err ? FILE_READ_ERROR : added && save() ? DATABASE_ERROR : added;
}

/* ---- number rules ---- */
int DCPhoneIsFree(const char *number) { return isfree(number); }
int DCPhoneIsApproved(const char *number) { return number && *number && strspn(number, "0123456789+*#") == strlen(number); }
int DCPhoneMakeUserPart(const char *number, int beAnonymous, int *isAnonymous, char *out, uint32_t size)
{
    if (!number || !isAnonymous || !out) return INVALID_PARAM;
    char *c = callform(number), *n = normform(c);
    int r = *n ? put(out, (int)size, n, 0) : INVALID_PARAM;
    if (!r) *isAnonymous = !strncmp(c, "184", 3) ? 1 : !strncmp(c, "186", 3) ? 0 : beAnonymous;
    free(c);
    free(n);
    return r;
}
static const struct { const char *pre; int len; const char *grp; } FMT[] = {
    { "0120", 10, "433" }, { "0570", 10, "433" }, { "0990", 10, "433" }, { "0800", 11, "434" },
    { "03", 10, "244" }, { "06", 10, "244" }, { "0", 11, "344" }, { "0", 10, "334" } };
int DCPhoneTransformNumber(const char *in, char *out, int size)
{
    if (!in || !out) return INVALID_PARAM;
    char *c = callform(in), res[64], *w = res;
    const char *d = c + (pfx(c) ? 3 : 0), *g;
    int i, n = strlen(d), r;
    for (i = 0; i < 8; i++)
        if (n == FMT[i].len && !strncmp(d, FMT[i].pre, strlen(FMT[i].pre)) && (int)strspn(d, "0123456789") == n) break;
    if (i < 8) {
        if (d > c) w += sprintf(w, "%.3s-", c);
        for (g = FMT[i].grp; *g; d += *g++ - '0') w += sprintf(w, "%.*s%s", *g - '0', d, g[1] ? "-" : "");
    }
    r = put(out, size, i < 8 ? res : in, 0);
    free(c);
    return r;
}

/* ---- billing ---- */
static Rec *bill(unsigned ago, int make)
{
    time_t t = time(0);
    struct tm tm;
    localtime_r(&t, &tm);
    int m = tm.tm_year * 12 + tm.tm_mon - (int)ago;
    for (int k = 0; k < bil.n; k++) if (((Rec *)bil.p[k])->v[0] == m) return bil.p[k];
    if (!make) return 0;
    Rec *b = rnew(0, 0, 0);
    b->v[0] = m;
    vins(&bil, bil.n, b);
    return b;
}
int DCBillCheck(uint32_t *amount, const char *number, int32_t plan, uint32_t sec)
{
    int rate = plan == 1001 ? 40 : plan >= 2000 && plan <= 5001 ? 200 : -1;
    if (!amount || rate < 0) return INVALID_PARAM;
    *amount = isfree(number) ? 0 : (sec + 29) / 30 * rate;
    return OK;
}
int DCBillAccumulateCheck(uint32_t total, uint32_t tenTimeYen, uint32_t sec)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    Rec *b = bill(0, 1);
    b->v[1]++;
    b->v[2] += sec;
    b->v[3] += total > tenTimeYen ? total - tenTimeYen : 0;
    b->v[4] += tenTimeYen;
    return save();
}
int DCBillGetCumulativeChecks(uint32_t ago, uint32_t *calls, uint32_t *sec, uint32_t *advantage, uint32_t *total)
{
    LOCK;
    if (!opened) return INVALID_STATE;
    if (!calls || !sec || !advantage || !total) return INVALID_PARAM;
    Rec *b = bill(ago, 0);
    *calls = b ? b->v[1] : 0;
    *sec = b ? b->v[2] : 0;
    *advantage = b ? b->v[3] : 0;
    *total = b ? b->v[4] : 0;
    return OK;
}
