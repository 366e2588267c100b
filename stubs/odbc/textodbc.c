/* Stands in for the Windows ODBC "Microsoft Text Driver (*.txt; *.csv)" as 003 WlanBarcodePrinter's OpenProject
   (MainForm.3.cs) uses it through Mono's System.Data.Odbc and unixODBC: "Driver={...};Dbq=<folder>;...",
   "SELECT * FROM [<file name>]" and OdbcDataAdapter.Fill. Dbq is the folder, the bracketed table is the file in it;
   the first line holds the column names, fields are comma-separated, "quoted" fields may hold commas, line breaks
   and doubled quotes; the text is Shift-JIS (CP932) as ExportCSV writes it. Every column is text; an empty field
   is NULL. Only the entry points that System.Data.Odbc and the driver manager call for this are here. */
#include <sql.h>
#include <sqlext.h>
#include <sqlucode.h>
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char state[6]; char msg[512]; } Diag;
typedef struct { Diag d; } Env;
typedef struct { Diag d; char dbq[4096]; } Dbc;
typedef struct {
    Diag d; Dbc *dbc;
    int ncols, nrows, cur;           /* cur: row fetched (-1 before the first) */
    char **names, ***rows;           /* UTF-8; a NULL field is SQL NULL */
    int gcol; size_t goff;           /* SQLGetData: column and bytes already returned */
} Stmt;

static SQLRETURN fail(Diag *d, const char *state, const char *msg)
{
    snprintf(d->state, sizeof d->state, "%s", state);
    snprintf(d->msg, sizeof d->msg, "[textodbc] %s", msg);
    return SQL_ERROR;
}

/* Converts len bytes (len < 0: up to the NUL) between encodings; returns a malloc'd buffer with 4 NUL bytes after
   the output, its length in *outlen. */
static char *conv(const char *to, const char *from, const char *in, long len, size_t *outlen)
{
    iconv_t cd = iconv_open(to, from);
    if (cd == (iconv_t)-1) return NULL;
    size_t inleft = len < 0 ? strlen(in) : (size_t)len, cap = inleft * 4 + 8, outleft = cap - 4;
    char *out = malloc(cap), *ip = (char *)in, *op = out;
    size_t r = iconv(cd, &ip, &inleft, &op, &outleft);
    iconv_close(cd);
    if (r == (size_t)-1) { free(out); return NULL; }
    memset(op, 0, 4);
    if (outlen) *outlen = op - out;
    return out;
}

static char *from_w(SQLWCHAR *w, SQLINTEGER n)
{
    if (n == SQL_NTS) for (n = 0; w[n]; n++);
    return conv("UTF-8", "UTF-16LE", (char *)w, n * 2, NULL);
}

/* Writes a UTF-8 string as SQLWCHAR text into buf (size in bytes), truncated, NUL-terminated. */
static SQLRETURN put_w(const char *s, SQLPOINTER buf, SQLLEN size, SQLLEN *bytes)
{
    size_t n;
    char *w = conv("UTF-16LE", "UTF-8", s, -1, &n);
    if (!w) return SQL_ERROR;
    if (bytes) *bytes = n;
    SQLRETURN rc = SQL_SUCCESS;
    if (buf && size >= 2) {
        size_t c = n < (size_t)size - 2 ? n : ((size_t)size - 2) & ~(size_t)1;
        memcpy(buf, w, c); memset((char *)buf + c, 0, 2);
        if (c < n) rc = SQL_SUCCESS_WITH_INFO;
    } else if (n) rc = SQL_SUCCESS_WITH_INFO;
    free(w);
    return rc;
}

static void free_result(Stmt *s)
{
    for (int r = 0; r < s->nrows; r++) {
        for (int c = 0; c < s->ncols; c++) free(s->rows[r][c]);
        free(s->rows[r]);
    }
    for (int c = 0; c < s->ncols; c++) free(s->names[c]);
    free(s->rows); free(s->names);
    s->rows = NULL; s->names = NULL; s->ncols = s->nrows = 0; s->cur = -1; s->gcol = -1;
}

/* Splits one CSV record starting at *p; returns the fields (empty field -> NULL) and their count in *n. */
static char **parse_record(char **p, int *n)
{
    char **f = NULL, *q = *p;
    *n = 0;
    for (;;) {
        size_t cap = 64, len = 0;
        char *v = malloc(cap);
        int quoted = *q == '"';
        if (quoted) q++;
        for (;;) {
            if (quoted) {
                if (!*q) break;
                if (*q == '"') {
                    if (q[1] == '"') q++;
                    else { q++; quoted = 0; continue; }
                }
            } else if (!*q || *q == ',' || *q == '\r' || *q == '\n') break;
            if (len + 2 > cap) v = realloc(v, cap *= 2);
            v[len++] = *q++;
        }
        v[len] = 0;
        if (!len) { free(v); v = NULL; }
        f = realloc(f, sizeof *f * (*n + 1));
        f[(*n)++] = v;
        if (*q == ',') { q++; continue; }
        if (*q == '\r') q++;
        if (*q == '\n') q++;
        break;
    }
    *p = q;
    return f;
}

static SQLRETURN load(Stmt *s, const char *table)
{
    char path[8192];
    snprintf(path, sizeof path, "%s/%s", s->dbc->dbq, table);
    FILE *fp = fopen(path, "rb");
    if (!fp) {
        char m[400]; snprintf(m, sizeof m, "Could not find file '%.300s'.", path);
        return fail(&s->d, "42S02", m);
    }
    size_t cap = 1 << 16, len = 0, r;
    char *raw = malloc(cap);
    while ((r = fread(raw + len, 1, cap - len, fp)) > 0) if ((len += r) == cap) raw = realloc(raw, cap *= 2);
    fclose(fp);
    char *text = conv("UTF-8", "CP932", raw, len, NULL);
    free(raw);
    if (!text) return fail(&s->d, "HY000", "The file is not Shift-JIS text.");
    char *p = text;
    s->names = parse_record(&p, &s->ncols);
    while (*p) {
        int n;
        char **f = parse_record(&p, &n);
        if (n == 1 && !f[0]) { free(f); continue; }       /* blank line */
        f = realloc(f, sizeof *f * (n > s->ncols ? n : s->ncols));
        for (; n < s->ncols; n++) f[n] = NULL;
        for (int c = s->ncols; c < n; c++) free(f[c]);
        s->rows = realloc(s->rows, sizeof *s->rows * (s->nrows + 1));
        s->rows[s->nrows++] = f;
    }
    free(text);
    return SQL_SUCCESS;
}

/* ---- handles ---- */

SQLRETURN SQL_API SQLAllocHandle(SQLSMALLINT type, SQLHANDLE in, SQLHANDLE *out)
{
    if (type == SQL_HANDLE_ENV) *out = calloc(1, sizeof(Env));
    else if (type == SQL_HANDLE_DBC) *out = calloc(1, sizeof(Dbc));
    else if (type == SQL_HANDLE_STMT) {
        Stmt *s = calloc(1, sizeof(Stmt));
        s->dbc = in; s->cur = -1; s->gcol = -1;
        *out = s;
    } else return SQL_ERROR;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeHandle(SQLSMALLINT type, SQLHANDLE h)
{
    if (type == SQL_HANDLE_STMT) free_result(h);
    free(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeStmt(SQLHSTMT h, SQLUSMALLINT option)
{
    if (option == SQL_CLOSE) free_result(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLSetEnvAttr(SQLHENV h, SQLINTEGER attr, SQLPOINTER v, SQLINTEGER len)
{
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLSetConnectAttrW(SQLHDBC h, SQLINTEGER attr, SQLPOINTER v, SQLINTEGER len)
{
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLSetStmtAttrW(SQLHSTMT h, SQLINTEGER attr, SQLPOINTER v, SQLINTEGER len)
{
    return SQL_SUCCESS;
}

/* ---- connection ---- */

SQLRETURN SQL_API SQLDriverConnectW(SQLHDBC h, SQLHWND wnd, SQLWCHAR *in, SQLSMALLINT inlen, SQLWCHAR *out,
                                    SQLSMALLINT outmax, SQLSMALLINT *outlen, SQLUSMALLINT completion)
{
    Dbc *d = h;
    d->d.state[0] = 0;
    char *cs = from_w(in, inlen);
    if (!cs) return fail(&d->d, "HY000", "Bad connection string.");
    d->dbq[0] = 0;
    for (char *kv = strtok(cs, ";"); kv; kv = strtok(NULL, ";")) {
        char *eq = strchr(kv, '=');
        if (eq && eq - kv == 3 && !strncasecmp(kv, "DBQ", 3)) snprintf(d->dbq, sizeof d->dbq, "%s", eq + 1);
    }
    free(cs);
    if (!d->dbq[0]) return fail(&d->d, "HY000", "Dbq (the folder of the text files) is missing.");
    if (out && outmax > 0) {
        SQLSMALLINT n = 0;
        if (inlen == SQL_NTS) for (inlen = 0; in[inlen]; inlen++);
        n = inlen < outmax - 1 ? inlen : outmax - 1;
        memcpy(out, in, n * sizeof *in); out[n] = 0;
        if (outlen) *outlen = inlen;
    }
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLDisconnect(SQLHDBC h)
{
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLGetInfoW(SQLHDBC h, SQLUSMALLINT type, SQLPOINTER v, SQLSMALLINT max, SQLSMALLINT *len)
{
    Dbc *d = h;
    d->d.state[0] = 0;
    const char *s = type == SQL_DRIVER_ODBC_VER ? "03.00" : type == SQL_DRIVER_NAME ? "libtextodbc.so" : NULL;
    if (!s) return fail(&d->d, "HY096", "Information type not supported.");
    SQLLEN n;
    SQLRETURN rc = put_w(s, v, max, &n);
    if (len) *len = n;
    return rc;
}

/* ---- statement ---- */

SQLRETURN SQL_API SQLExecDirectW(SQLHSTMT h, SQLWCHAR *text, SQLINTEGER len)
{
    Stmt *s = h;
    s->d.state[0] = 0;
    free_result(s);
    char *sql = from_w(text, len), *p = sql, *e;
    if (!sql) return fail(&s->d, "HY000", "Bad statement text.");
    /* SELECT * FROM [file] or SELECT * FROM file */
    while (*p == ' ') p++;
    if (strncasecmp(p, "SELECT", 6)) goto syntax;
    for (p += 6; *p == ' '; p++);
    if (*p++ != '*') goto syntax;
    while (*p == ' ') p++;
    if (strncasecmp(p, "FROM", 4)) goto syntax;
    for (p += 4; *p == ' '; p++);
    if (*p == '[') { e = strchr(++p, ']'); if (!e) goto syntax; }
    else for (e = p; *e && *e != ' ' && *e != ';'; e++);
    *e = 0;
    SQLRETURN rc = load(s, p);
    free(sql);
    return rc;
syntax:
    free(sql);
    return fail(&s->d, "42000", "Only SELECT * FROM [file] is supported.");
}

SQLRETURN SQL_API SQLNumResultCols(SQLHSTMT h, SQLSMALLINT *n)
{
    *n = ((Stmt *)h)->ncols;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLRowCount(SQLHSTMT h, SQLLEN *n)
{
    *n = -1;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLColAttributeW(SQLHSTMT h, SQLUSMALLINT col, SQLUSMALLINT field, SQLPOINTER buf,
                                   SQLSMALLINT max, SQLSMALLINT *len, SQLLEN *num)
{
    Stmt *s = h;
    s->d.state[0] = 0;
    if (col < 1 || col > s->ncols) return fail(&s->d, "07009", "Invalid column number.");
    switch (field) {
    case SQL_DESC_NAME: {
        SQLLEN n;
        SQLRETURN rc = put_w(s->names[col - 1] ? s->names[col - 1] : "", buf, max, &n);
        if (len) *len = n;
        return rc;
    }
    case SQL_DESC_CONCISE_TYPE:
        *num = SQL_VARCHAR; return SQL_SUCCESS;
    default:
        return fail(&s->d, "HY091", "Descriptor field not supported.");
    }
}

SQLRETURN SQL_API SQLFetch(SQLHSTMT h)
{
    Stmt *s = h;
    s->gcol = -1;
    if (s->cur + 1 >= s->nrows) { s->cur = s->nrows; return SQL_NO_DATA; }
    s->cur++;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLGetData(SQLHSTMT h, SQLUSMALLINT col, SQLSMALLINT ctype, SQLPOINTER buf, SQLLEN max, SQLLEN *ind)
{
    Stmt *s = h;
    s->d.state[0] = 0;
    if (s->cur < 0 || s->cur >= s->nrows) return fail(&s->d, "24000", "No row is fetched.");
    if (col < 1 || col > s->ncols) return fail(&s->d, "07009", "Invalid column number.");
    const char *v = s->rows[s->cur][col - 1];
    if (s->gcol != col) { s->gcol = col; s->goff = 0; }
    else if (s->goff == (size_t)-1) return SQL_NO_DATA;
    if (!v) { *ind = SQL_NULL_DATA; s->goff = (size_t)-1; return SQL_SUCCESS; }
    if (ctype != SQL_C_WCHAR) return fail(&s->d, "HY003", "Only SQL_C_WCHAR text is returned.");
    size_t n;
    char *data = conv("UTF-16LE", "UTF-8", v, -1, &n);
    /* a value longer than the buffer comes in pieces: 01004 until the last one */
    size_t left = n - s->goff, room = max >= 2 ? ((size_t)max - 2) & ~(size_t)1 : 0, c = left < room ? left : room;
    if (buf && max >= 2) { memcpy(buf, data + s->goff, c); memset((char *)buf + c, 0, 2); }
    free(data);
    if (ind) *ind = left;
    if (c < left) { s->goff += c; fail(&s->d, "01004", "String data, right truncated."); return SQL_SUCCESS_WITH_INFO; }
    s->goff = (size_t)-1;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLMoreResults(SQLHSTMT h)
{
    return SQL_NO_DATA;
}

/* ---- diagnostics ---- */

static Diag *diag_of(SQLSMALLINT type, SQLHANDLE h)
{
    return type == SQL_HANDLE_ENV ? &((Env *)h)->d : type == SQL_HANDLE_DBC ? &((Dbc *)h)->d : &((Stmt *)h)->d;
}

/* Never called here, but unixODBC passes a driver's errors on only when the driver has both diagnostics calls. */
SQLRETURN SQL_API SQLGetDiagFieldW(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLSMALLINT field, SQLPOINTER v,
                                   SQLSMALLINT max, SQLSMALLINT *len)
{
    Diag *d = diag_of(type, h);
    if (rec == 0 && field == SQL_DIAG_NUMBER) { *(SQLINTEGER *)v = d->state[0] ? 1 : 0; return SQL_SUCCESS; }
    return SQL_ERROR;
}

SQLRETURN SQL_API SQLGetDiagRecW(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLWCHAR *state, SQLINTEGER *native,
                                 SQLWCHAR *msg, SQLSMALLINT max, SQLSMALLINT *len)
{
    Diag *d = diag_of(type, h);
    if (rec != 1 || !d->state[0]) return SQL_NO_DATA;
    if (state) for (int i = 0; i < 6; i++) state[i] = (unsigned char)d->state[i];
    if (native) *native = 0;
    SQLLEN n;
    SQLRETURN rc = put_w(d->msg, msg, (SQLLEN)max * 2, &n);
    if (len) *len = n / 2;
    return rc;
}
