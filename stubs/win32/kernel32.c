/*
 * kernel32.c - a plain stand-in for the two profile-string (INI file) calls of the Windows
 * kernel32.dll, which can't run here. Loaded as libkernel32.so for [DllImport("kernel32")].
 *
 * It reads and writes real INI files: "[section]" lines and "key=value" lines, section and key
 * names matched case-insensitively (ASCII), blanks around names and values ignored, the first
 * match used. The path is taken as the program gives it, relative to the working directory, with
 * every backslash turned into '/'. Strings are the bytes Mono passes (UTF-8).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static int blank(char c) { return c == ' ' || c == '\t' || c == '\r' || c == '\n'; }

static void trim(const char *t, size_t *a, size_t *b)
{
	while (*a < *b && blank(t[*a])) ++*a;
	while (*b > *a && blank(t[*b - 1])) --*b;
}

/* t[a,b) equals name, both trimmed, ignoring case. */
static int same(const char *t, size_t a, size_t b, const char *name)
{
	size_t na = 0, nb = strlen(name);
	trim(t, &a, &b);
	trim(name, &na, &nb);
	return b - a == nb - na && strncasecmp(t + a, name + na, nb - na) == 0;
}

static char *unix_path(const char *p)
{
	char *s = strdup(p), *c;
	if (s) for (c = s; *c; c++) if (*c == '\\') *c = '/';
	return s;
}

/* The whole file, NUL-terminated, or NULL if it can't be read. */
static char *load(const char *path, size_t *n)
{
	char *s = unix_path(path), *t = NULL;
	FILE *f = s ? fopen(s, "rb") : NULL;
	long len;
	free(s);
	if (!f) return NULL;
	if (fseek(f, 0, SEEK_END) == 0 && (len = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0
	    && (t = malloc((size_t)len + 1)) && fread(t, 1, (size_t)len, f) == (size_t)len) {
		t[len] = 0;
		*n = (size_t)len;
	} else {
		free(t);
		t = NULL;
	}
	fclose(f);
	return t;
}

/* Where section sec (and key in it) lies in t[0,n). Offsets are -1 when absent. */
typedef struct {
	long sec;     /* start of the "[sec]" line */
	long end;     /* end of the section: start of the next section line, or n */
	long ins;     /* just past the last non-blank line of the section: where a new key goes */
	long line;    /* start of the key's line */
	long lend;    /* end of the key's line text, before its "\r\n" or "\n" */
	long next;    /* start of the line after the key's */
	long v0, v1;  /* the value, trimmed */
} spot;

static void find(const char *t, size_t n, const char *sec, const char *key, spot *h)
{
	size_t i = 0;
	int in = 0;
	h->sec = h->line = -1;
	h->end = h->ins = (long)n;
	while (i < n) {
		size_t s = i, e = i, a, b;
		const char *c;
		while (e < n && t[e] != '\n') e++;
		i = e < n ? e + 1 : n;
		a = s; b = e;
		trim(t, &a, &b);
		if (a < b && t[a] == '[') {
			if (in) { h->end = (long)s; return; }
			if ((c = memchr(t + a, ']', b - a)) && same(t, a + 1, (size_t)(c - t), sec)) {
				in = 1;
				h->sec = (long)s;
				h->ins = (long)i;
			}
		} else if (in && a < b) {
			h->ins = (long)i;
			if (key && h->line < 0 && (c = memchr(t + a, '=', b - a)) && same(t, a, (size_t)(c - t), key)) {
				h->line = (long)s;
				h->lend = (long)(e > s && t[e - 1] == '\r' ? e - 1 : e);
				h->next = (long)i;
				a = (size_t)(c - t) + 1;
				trim(t, &a, &b);
				h->v0 = (long)a;
				h->v1 = (long)b;
			}
		}
	}
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *path)
{
	size_t n = 0, len;
	char *t = NULL;
	const char *v = def ? def : "";
	spot h;
	if (!buf || size <= 0) return 0;
	len = strlen(v);
	/* The forms that list sections (section NULL) or keys (key NULL) are not supported: def. */
	if (section && key && path && (t = load(path, &n))) {
		find(t, n, section, key, &h);
		if (h.line >= 0) {
			v = t + h.v0;
			len = (size_t)(h.v1 - h.v0);
			/* Like Windows, a value in matching quotes loses them. */
			if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) { v++; len -= 2; }
		}
	}
	if (len > (size_t)size - 1) len = (size_t)size - 1;
	memcpy(buf, v, len);
	buf[len] = 0;
	free(t);
	return (int)len;
}

/*
 * Sets key=val in section, creating the file, section and key as needed and keeping every other
 * line. val NULL deletes the key, key NULL deletes the whole section. Returns 1 on success, 0 on
 * failure. Returns long because the C# declaration says long (64 bits, as C long is here).
 */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
	size_t n = 0;
	char *t, *p;
	const char *eol = "\n", *nl;
	FILE *f;
	spot h;
	long cut0, cut1; /* t[cut0,cut1) is replaced by the new text */
	int ok, lead = 0, newsec = 0;
	if (!section || !path) return 0;
	if (!(t = load(path, &n))) t = calloc(1, 1);
	if (!t) return 0;
	if ((nl = strchr(t, '\n')) && nl > t && nl[-1] == '\r') eol = "\r\n"; /* keep the file's line ends */
	find(t, n, section, key, &h);
	if (!key) {                           /* delete the section */
		if (h.sec < 0) { free(t); return 1; }
		cut0 = h.sec; cut1 = h.end; val = NULL;
	} else if (h.line >= 0) {             /* replace or delete the key's line */
		cut0 = h.line;
		cut1 = val ? h.lend : h.next;
	} else if (!val) {                    /* nothing to delete */
		free(t); return 1;
	} else {                              /* a new key, at the end of its section or of a new one */
		cut0 = cut1 = h.sec >= 0 ? h.ins : (long)n;
		lead = cut0 > 0 && t[cut0 - 1] != '\n';
		newsec = h.sec < 0;
	}
	p = unix_path(path);
	f = p ? fopen(p, "wb") : NULL;
	free(p);
	if (!f) { free(t); return 0; }
	fwrite(t, 1, (size_t)cut0, f);
	if (lead) fputs(eol, f);
	if (newsec) fprintf(f, "[%s]%s", section, eol);
	if (key && val) fprintf(f, "%s=%s%s", key, val, h.line >= 0 ? "" : eol);
	fwrite(t + cut1, 1, n - (size_t)cut1, f);
	ok = !ferror(f);
	ok &= fclose(f) == 0;
	free(t);
	return ok;
}
