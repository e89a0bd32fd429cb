/* Stands in for Windows kernel32's INI-file calls (GetPrivateProfileString, WritePrivateProfileString),
   which the PC server's BasicModul uses on CONFIG.INI. Mono hands the strings over as UTF-8 (its Ansi
   marshalling), and the file is read and written as UTF-8 bytes, as Encoding.Default is under Mono. */
#include "stub.h"
#include <strings.h>

/* Reads the whole file; NULL when it does not exist. */
static char *read_all(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    if (f == NULL) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* Trims spaces, tabs and line ends from both sides of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && (**s == ' ' || **s == '\t')) (*s)++;
    while (*e > *s && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r' || (*e)[-1] == '\n')) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* Walks the lines of buf. Sets *sec_end to the end of the named section's last non-blank line
   (NULL when the section is absent) and returns the line holding the key (NULL when absent);
   vs and ve then span its trimmed value. */
static const char *find_key(const char *buf, const char *section, const char *key,
                            const char **sec_end, const char **vs, const char **ve)
{
    int in = 0;
    const char *line = buf;
    *sec_end = NULL;
    if (strncmp(line, "\xEF\xBB\xBF", 3) == 0) line += 3;
    while (*line) {
        const char *eol = strchr(line, '\n');
        const char *next = eol ? eol + 1 : line + strlen(line);
        const char *s = line, *e = eol ? eol : next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *ns = s + 1, *ne = memchr(ns, ']', e - ns);
            if (ne == NULL) ne = e;
            trim(&ns, &ne);
            in = same(ns, ne, section);
            if (in) *sec_end = e;
        } else if (in && s < e) {
            *sec_end = e;
            const char *eq = memchr(s, '=', e - s);
            if (eq != NULL && *s != ';') {
                const char *ks = s, *ke = eq;
                trim(&ks, &ke);
                if (same(ks, ke, key)) {
                    *vs = eq + 1;
                    *ve = e;
                    trim(vs, ve);
                    if (*ve - *vs >= 2 && (**vs == '"' || **vs == '\'') && (*ve)[-1] == **vs) { (*vs)++; (*ve)--; }
                    return line;
                }
            }
        }
        line = next;
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    long len = 0;
    const char *vs = def ? def : "", *ve = vs + strlen(vs), *sec_end;
    char *buf = read_all(file, &len);
    if (buf == NULL || find_key(buf, section, key, &sec_end, &vs, &ve) == NULL) {
        vs = def ? def : "";
        ve = vs + strlen(vs);
        while (ve > vs && ve[-1] == ' ') ve--;
    }
    int n = (int)(ve - vs);
    if (size <= 0) n = 0;
    else if (n > size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)vs[n] & 0xC0) == 0x80) n--;   /* whole UTF-8 characters only */
    }
    if (size > 0) {
        memcpy(ret, vs, n);
        ret[n] = 0;
    }
    free(buf);
    return n;
}

/* Sets key=value in the section: replaces the key's line, or adds the line at the end of the
   section, or adds the section at the end of the file. Creates the file when missing. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    long len = 0;
    const char *vs, *ve, *sec_end;
    char *buf = read_all(file, &len);
    if (buf == NULL) { buf = calloc(1, 1); len = 0; }
    const char *line = find_key(buf, section, key, &sec_end, &vs, &ve);
    FILE *f = fopen(file, "wb");
    if (f == NULL) { free(buf); return 0; }
    if (line != NULL) {
        const char *eol = strchr(line, '\n');
        const char *cut = eol ? eol : buf + len;
        if (cut > line && cut[-1] == '\r') cut--;
        fwrite(buf, 1, line - buf, f);
        fprintf(f, "%s=%s", key, value);
        fwrite(cut, 1, buf + len - cut, f);
    } else if (sec_end != NULL) {
        fwrite(buf, 1, sec_end - buf, f);
        fprintf(f, "\r\n%s=%s", key, value);
        fwrite(sec_end, 1, buf + len - sec_end, f);
    } else {
        fwrite(buf, 1, len, f);
        if (len > 0 && buf[len - 1] != '\n') fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
    }
    fclose(f);
    free(buf);
    stub_log("WritePrivateProfileString [%s] %s=%s %s", section, key, value, file);
    return 1;
}
