/*
 * Stands in for the INI file functions of KERNEL32.DLL (GetPrivateProfileString,
 * GetPrivateProfileStringA, GetPrivateProfileInt, WritePrivateProfileString) that
 * IniFileHandler in 002_KittingTool (MainForm.5.cs) and 003_WlanBarcodePrinter
 * (IniFileHandler.cs) declare. The App.config files map kernel32 to this library.
 * Mono passes the strings as UTF-8; the file's bytes are read and written as they are.
 * Section and key names match without regard to letter case, as on Windows.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file into a NUL-terminated buffer; NULL when it can't be read. */
static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    if (f == NULL)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(n + 1);
    *len = fread(buf, 1, n, f);
    buf[*len] = '\0';
    fclose(f);
    return buf;
}

/* Strips blanks from both ends of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same_name(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* One line of the file: [start, end) without its line break, next = start of the next line. */
struct line { const char *start, *end, *next; };

static int next_line(const char *p, struct line *l)
{
    if (*p == '\0')
        return 0;
    l->start = p;
    while (*p != '\0' && *p != '\n')
        p++;
    l->next = (*p == '\n') ? p + 1 : p;
    if (p > l->start && p[-1] == '\r')
        p--;
    l->end = p;
    return 1;
}

/* "[name]" gives 1 and the name; other lines 0. */
static int section_of(const struct line *l, const char **s, const char **e)
{
    const char *a = l->start, *b = l->end;
    trim(&a, &b);
    if (a == b || *a != '[')
        return 0;
    const char *close = memchr(a, ']', b - a);
    if (close == NULL)
        return 0;
    *s = a + 1;
    *e = close;
    trim(s, e);
    return 1;
}

/* "key=value" of the section: 1 with the value's bounds when the key matches. */
static int value_of(const struct line *l, const char *key, const char **vs, const char **ve)
{
    const char *eq = memchr(l->start, '=', l->end - l->start);
    if (eq == NULL)
        return 0;
    const char *ks = l->start, *ke = eq;
    trim(&ks, &ke);
    if (!same_name(ks, ke, key))
        return 0;
    *vs = eq + 1;
    *ve = l->end;
    trim(vs, ve);
    return 1;
}

/* Finds section/key in the file: 1 with the value's bounds inside *buf (which the caller frees). */
static int find_value(const char *app, const char *key, const char *path, char **buf,
                      const char **vs, const char **ve)
{
    size_t len;
    *buf = read_file(path, &len);
    if (*buf == NULL)
        return 0;
    struct line l;
    int in_section = 0;
    for (const char *p = *buf; next_line(p, &l); p = l.next) {
        const char *s, *e;
        if (section_of(&l, &s, &e))
            in_section = same_name(s, e, app);
        else if (in_section && value_of(&l, key, vs, ve))
            return 1;
    }
    return 0;
}

unsigned int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                                     char *lpReturnedString, unsigned int nSize, const char *lpFileName)
{
    char *buf;
    const char *vs, *ve;
    if (!find_value(lpAppName, lpKeyName, lpFileName, &buf, &vs, &ve)) {
        vs = lpDefault != NULL ? lpDefault : "";
        ve = vs + strlen(vs);
    }
    unsigned int n = 0;
    if (nSize > 0) {
        n = (unsigned int)(ve - vs);
        if (n > nSize - 1)
            n = nSize - 1;
        memcpy(lpReturnedString, vs, n);
        lpReturnedString[n] = '\0';
    }
    free(buf);
    return n;
}

unsigned int GetPrivateProfileStringA(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                                      char *lpReturnedString, unsigned int nSize, const char *lpFileName)
{
    return GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
}

unsigned int GetPrivateProfileInt(const char *lpAppName, const char *lpKeyName, int nDefault, const char *lpFileName)
{
    char *buf;
    const char *vs, *ve;
    unsigned int ret = (unsigned int)nDefault;
    if (find_value(lpAppName, lpKeyName, lpFileName, &buf, &vs, &ve))
        ret = (unsigned int)strtol(vs, NULL, 10);
    free(buf);
    return ret;
}

/* Writes key=value into the section, creating the file and the section when missing and keeping
 * every other line. Returns nonzero on success. */
unsigned int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
                                       const char *lpFileName)
{
    size_t len = 0;
    char *buf = read_file(lpFileName, &len);
    if (buf == NULL)
        buf = calloc(1, 1);
    const char *eol = strstr(buf, "\r\n") != NULL || strchr(buf, '\n') == NULL ? "\r\n" : "\n";

    /* The part to replace: [cut_s, cut_e) of buf, and what goes there. */
    const char *cut_s = NULL, *cut_e = NULL, *sect_end = NULL;
    int in_section = 0;
    struct line l;
    for (const char *p = buf; next_line(p, &l); p = l.next) {
        const char *s, *e, *vs, *ve;
        if (section_of(&l, &s, &e)) {
            if (in_section)
                break;
            in_section = same_name(s, e, lpAppName);
            if (in_section)
                sect_end = l.next;
        } else if (in_section) {
            if (value_of(&l, lpKeyName, &vs, &ve)) {
                cut_s = vs;             /* the key's name stays as it is */
                cut_e = l.end;
                break;
            }
            if (l.start != l.end)
                sect_end = l.next;
        }
    }

    FILE *f = fopen(lpFileName, "wb");
    if (f == NULL) {
        free(buf);
        return 0;
    }
    if (cut_s != NULL) {                    /* replace the key's value */
        fwrite(buf, 1, cut_s - buf, f);
        fputs(lpString, f);
        fputs(cut_e, f);
    } else if (sect_end != NULL) {          /* add the key after the section's last line */
        fwrite(buf, 1, sect_end - buf, f);
        if (sect_end > buf && sect_end[-1] != '\n')
            fputs(eol, f);
        fprintf(f, "%s=%s%s", lpKeyName, lpString, eol);
        fputs(sect_end, f);
    } else {                                /* add the section at the end */
        fputs(buf, f);
        if (len > 0 && buf[len - 1] != '\n')
            fputs(eol, f);
        fprintf(f, "[%s]%s%s=%s%s", lpAppName, eol, lpKeyName, lpString, eol);
    }
    int ok = fclose(f) == 0;
    free(buf);
    return ok;
}
