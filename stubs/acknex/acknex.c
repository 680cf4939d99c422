/*
 * acknex.c - a plain stand-in for the Acknex 3D engine (acknex.dll).
 *
 * The real engine is a Windows renderer that cannot run here. This library only keeps the
 * engine's variables and records in memory, so that AcknexWrapper and the YED editor run on
 * Linux/Mono (loaded as libacknex.so for [DllImport("acknex.dll")]). It draws nothing and
 * decodes no model or image file.
 *
 * Numbers are "var": int32 fixed point, 1024 = 1.0. Every record below mirrors a C# struct in
 * src/AcknexWrapper/Native/ byte for byte in a 64-bit process.
 */
#define _GNU_SOURCE
#include <math.h>
#include <pthread.h>
#include <stddef.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <sys/stat.h>

#include "acknex_vars.h"

typedef int32_t var;
#define ONE 1024

/* ---- records (layouts of the C# Native* structs) ---- */

typedef struct __attribute__((packed)) { int32_t index; void *next; char *name; } C_LINK;

typedef struct { var x, y, z; } VECTOR;

typedef struct BMAP {
    C_LINK link;
    var width, height, bytespp;
    void *ptr, *pixels;
    var flags;
    void *d3dtex;
    float u1, v1, u2, v2;
    var u, v, refcount, finalwidth, finalheight, finalbytespp, pitch, finalpitch, miplevels,
        finalformat;
    void *finalbits;
} BMAP;

typedef struct ENTITY {
    C_LINK link;
    void *type;
    var x, y, z;
    var pan, tilt, roll;
    var scale_x, scale_y, scale_z;
    var flags;
    var frame, next_frame, skin, ambient, albedo, alpha, lightrange;
    var blue, green, red;
    var emask, eflags;
    var min_x, min_y, min_z, max_x, max_y, max_z;
    var trigger_range, push, floor_dist;
    var smask;
    var client_id;
    var skill[100];
    var pose;
    void *material;
    var u, v;
    var group;
    var flags2;
    char *attachname;
    void *event;
    void *local;
    var layer;
    var vmask;
    char *string1, *string2;
    float fRadius;
    var path_index;
    void *model, *shadow, *parent, *lightmap, *body;
    var clipfactor;
} ENTITY;

typedef struct VIEW {
    C_LINK link;
    var type, layer, pos_x, pos_y, flags, size_x, size_y;
    var x, y, z, pan, tilt, roll;
    var offset_x, offset_y, arc, aspect, ambient, bg, alpha;
    var portal_x, portal_y, portal_z, pnormal_x, pnormal_y, pnormal_z;
    var fog_start, fog_end, depth;
    void *genius, *portal;
    BMAP *bmap;
    var clip_near, clip_far;
    void *material, *stage;
    var monitor, skill_x, skill_y, lod, left, right, bottom, top;
    void *target1, *target2, *target3;
} VIEW;

typedef struct CONTACT {
    void *v;
    var x, y, z, nx, ny, nz, u1, v1, u2, v2;
    var vertex, triangle, chunk;
    void *model;
    var light, alpha, blue, green, red, flags;
    ENTITY *entity;
    BMAP *skin1, *skin2, *skin3, *skin4;
    char *texname;
    var subset;
} CONTACT;

typedef struct MATERIAL {
    C_LINK link;
    var ambient_blue, ambient_green, ambient_red;
    var diffuse_blue, diffuse_green, diffuse_red;
    var specular_blue, specular_green, specular_red;
    var emissive_blue, emissive_green, emissive_red;
    var map_blue, map_green, map_red;
    var alpha, power, albedo, scale1, scale2, cycle;
    var skill_01, skill_02, skill_03, skill_04, skill_05, skill_06, skill_07, skill_08, skill_09,
        skill_10, skill_11, skill_12, skill_13, skill_14, skill_15, skill_16, skill_17, skill_18,
        skill_19, skill_20;
    float matrix_11, matrix_12, matrix_13, matrix_14, matrix_21, matrix_22, matrix_23, matrix_24,
        matrix_31, matrix_32, matrix_33, matrix_34, matrix_41, matrix_42, matrix_43, matrix_44;
    var flags;
    void *effect;
    var lod;
    BMAP *skin1, *skin2, *skin3, *skin4;
    void *event, *d3deffect, *d3dmaterial, *technique;
    var maxbones;
    void *pad;
} MATERIAL;

typedef struct STRING {
    C_LINK link;
    char *chars;
    var length, flags;
    void *pad;
} STRING;

/* The engine-variable block: one pointer-sized slot per variable, in the C# order. */
typedef struct ENGINE_VARS {
#define X(n) void *n;
    ACKNEX_VARS(X)
#undef X
} ENGINE_VARS;

static const char *const var_names[ACKNEX_VAR_COUNT] = {
#define X(n) #n,
    ACKNEX_VARS(X)
#undef X
};

/* ---- engine state ---- */

#define CELL_SIZE 64 /* enough for a var, vector, colour, angle, 16-float matrix or pointer */

typedef struct Node { /* an entity and what the stand-in keeps about it; e comes first */
    ENTITY e;
    struct Node *prev, *next;
    long serial;
    char *file;
    BMAP **skins;
    int nskins;
} Node;

typedef struct { long frame; int slot, n; var val[3]; } Input;

static pthread_mutex_t lk = PTHREAD_MUTEX_INITIALIZER; /* entity list, ignore list, folders */
static ENGINE_VARS *ev;          /* current block, NULL before the first engine_open */
static unsigned char *cells;     /* the block's storage cells */
static VIEW *cam_rec;
static CONTACT *hit_rec;
static int is_open;
static long frame_no;
static struct timespec last_frame;
static Input *inputs;
static int ninputs;

static Node *head, *tail;
static int nents;
static long serial_no, mark_serial;
static uint32_t ignore_mask;
static char **folders;
static int nfolders;

static var tovar(double d)
{
    d = round(d * ONE);
    if (d > INT32_MAX) return INT32_MAX;
    if (d < INT32_MIN) return INT32_MIN;
    return (var)d;
}

#define V(slot) ((var *)ev->slot)               /* storage of a var / vector */
#define P(slot) (*(void **)ev->slot)            /* storage of an object pointer */
#define SLOT(name) ((int)(offsetof(ENGINE_VARS, name) / sizeof(void *)))

/* ---- entity list (callers hold lk) ---- */

static Node *find_live(const void *p)
{
    for (Node *n = head; p && n; n = n->next)
        if (&n->e == p) return n;
    return NULL;
}

static void count_changed(void)
{
    if (ev) *V(num_entities) = nents * ONE;
}

/* An ended entity leaves the list, but its record stays allocated until the next engine_open:
 * the editor still writes through handles of entities it has removed. */
static Node *ended;

static void end_node(Node *n)
{
    if (n->prev) n->prev->next = n->next; else head = n->next;
    if (n->next) n->next->prev = n->prev; else tail = n->prev;
    nents--;
    count_changed();
    free(n->file);
    free(n->skins);
    n->file = NULL;
    n->skins = NULL;
    n->nskins = 0;
    n->next = ended;
    ended = n;
}

static void free_ended(void)
{
    while (ended) { Node *n = ended; ended = n->next; free(n); }
}

static void end_from(long after_serial)
{
    Node *n = head, *next;
    for (; n; n = next) {
        next = n->next;
        if (n->serial > after_serial) end_node(n);
    }
}

/* ---- engine ---- */

static void free_block(void)
{
    free(ev); free(cells); free(cam_rec); free(hit_rec); free(inputs);
    ev = NULL; cells = NULL; cam_rec = NULL; hit_rec = NULL; inputs = NULL; ninputs = 0;
}

static int slot_of(const char *name)
{
    for (int i = 0; i < ACKNEX_VAR_COUNT; i++)
        if (!strcmp(var_names[i], name)) return i;
    return -1;
}

/* Reads ACKNEX_INPUT: lines "<frame> <variable>=<value>[,<value>,<value>]"; again whenever the
 * file changes, so that input can be added while the engine runs. */
static struct stat input_seen;

static void load_input(void)
{
    const char *path = getenv("ACKNEX_INPUT");
    struct stat now;
    if (!path || !*path || stat(path, &now)) memset(&now, 0, sizeof now);
    if (now.st_mtim.tv_sec == input_seen.st_mtim.tv_sec && now.st_mtim.tv_nsec == input_seen.st_mtim.tv_nsec
        && now.st_size == input_seen.st_size && now.st_ino == input_seen.st_ino)
        return;
    input_seen = now;
    free(inputs);
    inputs = NULL;
    ninputs = 0;
    FILE *f = path && *path ? fopen(path, "r") : NULL;
    char line[512], name[128];
    if (!f) {
        if (path && *path) fprintf(stderr, "acknex stand-in: cannot read ACKNEX_INPUT %s\n", path);
        return;
    }
    while (fgets(line, sizeof line, f)) {
        char *s = line, *vals;
        long frame;
        int used = 0;
        Input in = {0};
        while (*s == ' ' || *s == '\t') s++;
        if (*s == '#' || *s == '\n' || *s == '\r' || !*s) continue;
        if (sscanf(s, "%ld %127[^= \t]%n", &frame, name, &used) != 2 || !(vals = strchr(s + used, '='))) {
            fprintf(stderr, "acknex stand-in: bad input line: %s", line);
            continue;
        }
        in.frame = frame;
        in.slot = slot_of(name);
        if (in.slot < 0) {
            fprintf(stderr, "acknex stand-in: unknown engine variable in input: %s\n", name);
            continue;
        }
        for (char *v = vals + 1; in.n < 3;) {
            char *end;
            double d = strtod(v, &end);
            if (end == v) break;
            in.val[in.n++] = tovar(d);
            while (*end == ' ' || *end == '\t') end++;
            if (*end != ',') break;
            v = end + 1;
        }
        if (!in.n) continue;
        Input *grown = realloc(inputs, (ninputs + 1) * sizeof *inputs);
        if (!grown) break;
        inputs = grown;
        inputs[ninputs++] = in;
    }
    fclose(f);
}

ENGINE_VARS *engine_open(char *commandline, void *callback)
{
    (void)commandline; (void)callback;
    pthread_mutex_lock(&lk);
    if (is_open) { pthread_mutex_unlock(&lk); return ev; }
    if (ev) { /* a fresh engine after engine_close: drop the old one */
        end_from(-1);
        free_ended();
        free_block();
    }
    ev = calloc(1, sizeof *ev);
    cells = calloc(ACKNEX_VAR_COUNT, CELL_SIZE);
    cam_rec = calloc(1, sizeof *cam_rec);
    hit_rec = calloc(1, sizeof *hit_rec);
    if (!ev || !cells || !cam_rec || !hit_rec) {
        free_block();
        pthread_mutex_unlock(&lk);
        return NULL;
    }
    void **slots = (void **)ev;
    for (int i = 0; i < ACKNEX_VAR_COUNT; i++) slots[i] = cells + (size_t)i * CELL_SIZE;
    ev->hWnd = NULL; /* a handle slot holds the handle itself: there is no window */
    P(camera) = cam_rec;
    P(hit) = hit_rec;
    count_changed();
    ignore_mask = 0;
    frame_no = 0;
    is_open = 1;
    input_seen.st_ino = (ino_t)-1; /* read the input file afresh */
    load_input();
    clock_gettime(CLOCK_MONOTONIC, &last_frame);
    pthread_mutex_unlock(&lk);
    return ev;
}

void engine_close(void)
{
    /* Only marks the engine closed; its memory stays valid (for late readers on other
     * threads) until the next engine_open replaces it. */
    pthread_mutex_lock(&lk);
    is_open = 0;
    pthread_mutex_unlock(&lk);
}

/* Unit direction from a view through the screen position (sx, sy) in pixels. */
static void screen_dir(const VIEW *view, double sx, double sy, double out[3])
{
    double w = 800, h = 600;
    if (ev && V(screen_size)[0] > 0 && V(screen_size)[1] > 0) {
        w = V(screen_size)[0] / (double)ONE;
        h = V(screen_size)[1] / (double)ONE;
    }
    double arc = view->arc ? view->arc / (double)ONE : 60;
    double f = (w / 2) / tan(arc / 2 * M_PI / 180); /* focal length in pixels */
    double right = (sx - w / 2) / f, up = (h / 2 - sy) / f;
    /* camera space: x forward, y left, z up */
    double cx = 1, cy = -right, cz = up;
    double t = view->tilt / (double)ONE * M_PI / 180, p = view->pan / (double)ONE * M_PI / 180;
    double tx = cx * cos(t) - cz * sin(t), tz = cx * sin(t) + cz * cos(t); /* tilt: up positive */
    double x = tx * cos(p) - cy * sin(p), y = tx * sin(p) + cy * cos(p);  /* pan: counter-clockwise */
    double len = sqrt(x * x + y * y + tz * tz);
    out[0] = x / len; out[1] = y / len; out[2] = tz / len;
}

/* Parameter t (0 < t <= tmax) where the ray o + t*d enters the entity's axis-aligned box, or -1.
 * A ray starting inside the box does not hit it. Sets the entry face normal. */
static double ray_box(const ENTITY *e, const double o[3], const double d[3], double tmax, double nrm[3])
{
    const var pos[3] = {e->x, e->y, e->z}, mn[3] = {e->min_x, e->min_y, e->min_z},
              mx[3] = {e->max_x, e->max_y, e->max_z}, sc[3] = {e->scale_x, e->scale_y, e->scale_z};
    double tin = -INFINITY, tout = tmax, sign = 0;
    int axis = -1;
    for (int i = 0; i < 3; i++) {
        double s = sc[i] / (double)ONE;
        double lo = (pos[i] + mn[i] * s) / ONE, hi = (pos[i] + mx[i] * s) / ONE;
        if (lo > hi) { double tmp = lo; lo = hi; hi = tmp; }
        if (d[i] == 0) {
            if (o[i] < lo || o[i] > hi) return -1;
            continue;
        }
        double ta = (lo - o[i]) / d[i], tb = (hi - o[i]) / d[i], sg = -1;
        if (ta > tb) { double tmp = ta; ta = tb; tb = tmp; sg = 1; }
        if (ta > tin) { tin = ta; axis = i; sign = sg; }
        if (tb < tout) tout = tb;
        if (tin > tout) return -1;
    }
    if (axis < 0 || tin <= 0) return -1;
    nrm[0] = nrm[1] = nrm[2] = 0;
    nrm[axis] = sign;
    return tin;
}

/* Trace modes the stand-in follows: entities skipped by the trace. */
#define IGNORE_ME 1
#define IGNORE_YOU 2
#define IGNORE_PASSABLE 4
#define IGNORE_FLAG2 0x200000
#define FLAG2 2
#define PASSABLE (1 << 9)

/* Nearest live entity on the ray, skipping ignored groups (caller holds lk). */
static Node *nearest_ent(const double o[3], const double d[3], double tmax, uint32_t ignore,
                         double *tbest, double nrm[3], var mode)
{
    Node *best = NULL;
    double n[3];
    const ENTITY *me = ev && (mode & IGNORE_ME) ? P(me) : NULL, *you = ev && (mode & IGNORE_YOU) ? P(you) : NULL;
    for (Node *e = head; e; e = e->next) {
        var g = e->e.group;
        if (g > 0 && g % ONE == 0 && g / ONE <= 31 && ((ignore >> (g / ONE)) & 1)) continue;
        if (&e->e == me || &e->e == you || ((mode & IGNORE_PASSABLE) && (e->e.flags & PASSABLE))
            || ((mode & IGNORE_FLAG2) && (e->e.flags & FLAG2)))
            continue;
        double t = ray_box(&e->e, o, d, tmax, n);
        if (t > 0 && t < *tbest) {
            *tbest = t; best = e;
            memcpy(nrm, n, sizeof n);
        }
    }
    return best;
}

int engine_frame(void)
{
    if (!is_open) return 0;

    /* pace to fps_max and measure the frame */
    double fps = *V(fps_max) > 0 ? *V(fps_max) / (double)ONE : 60;
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    double elapsed = (now.tv_sec - last_frame.tv_sec) + (now.tv_nsec - last_frame.tv_nsec) / 1e9;
    if (elapsed < 1 / fps) {
        double rest = 1 / fps - elapsed;
        struct timespec ts = {(time_t)rest, (long)((rest - (time_t)rest) * 1e9)};
        nanosleep(&ts, NULL);
        clock_gettime(CLOCK_MONOTONIC, &now);
        elapsed = (now.tv_sec - last_frame.tv_sec) + (now.tv_nsec - last_frame.tv_nsec) / 1e9;
    }
    last_frame = now;
    *V(time_step) = tovar(elapsed * 16);
    frame_no++;
    *V(total_frames) = (var)(frame_no * ONE);

    /* the window's input, from the ACKNEX_INPUT script */
    load_input();
    for (int i = 0; i < ninputs; i++) {
        const Input *in = &inputs[i];
        void **slots = (void **)ev;
        if (in->frame != frame_no) continue;
        if (in->slot == SLOT(hWnd) || in->slot == SLOT(camera) || in->slot == SLOT(hit))
            continue; /* these slots hold a handle or a record pointer, not numbers */
        memcpy(slots[in->slot], in->val, in->n * sizeof(var));
    }

    /* the mouse variables */
    var *cursor = V(mouse_cursor), *pos3d = V(mouse_pos3d), *dir3d = V(mouse_dir3d);
    V(mouse_pos)[0] = cursor[0];
    V(mouse_pos)[1] = cursor[1];
    const VIEW *cam = P(camera);
    if (cam) {
        double o[3] = {cam->x / (double)ONE, cam->y / (double)ONE, cam->z / (double)ONE}, d[3], n[3];
        double t = INFINITY;
        screen_dir(cam, cursor[0] / (double)ONE, cursor[1] / (double)ONE, d);
        pos3d[0] = cam->x; pos3d[1] = cam->y; pos3d[2] = cam->z;
        for (int i = 0; i < 3; i++) dir3d[i] = tovar(d[i]);
        pthread_mutex_lock(&lk);
        Node *e = nearest_ent(o, d, INFINITY, 0, &t, n, 0);
        P(mouse_ent) = e ? &e->e : NULL;
        pthread_mutex_unlock(&lk);
    }
    return 1;
}

var video_set(var x, var y, var depth, var mode)
{
    (void)depth; (void)mode;
    if (ev) {
        V(screen_size)[0] = x;
        V(screen_size)[1] = y;
    }
    return ONE;
}

var video_window(VECTOR *pos, VECTOR *size, var style, char *title)
{
    (void)pos; (void)size; (void)style; (void)title; /* no window to move or name */
    return ONE;
}

var add_folder(char *path)
{
    if (!path) return 0;
    pthread_mutex_lock(&lk);
    char **grown = realloc(folders, (nfolders + 1) * sizeof *folders);
    if (grown) { folders = grown; folders[nfolders++] = strdup(path); }
    pthread_mutex_unlock(&lk);
    return grown ? ONE : 0;
}

var level_load(char *name)
{
    (void)name; /* no level file is read: the new level starts empty */
    pthread_mutex_lock(&lk);
    end_from(-1);
    pthread_mutex_unlock(&lk);
    return ONE;
}

void level_mark(void)
{
    pthread_mutex_lock(&lk);
    mark_serial = serial_no;
    pthread_mutex_unlock(&lk);
}

void level_free(void)
{
    pthread_mutex_lock(&lk);
    end_from(mark_serial);
    pthread_mutex_unlock(&lk);
}

/* ---- entities ---- */

ENTITY *ent_create(char *file, VECTOR *pos, void (*action)(ENTITY *))
{
    Node *n = calloc(1, sizeof *n);
    if (!n) return NULL;
    ENTITY *e = &n->e;
    n->file = file ? strdup(file) : NULL;
    if (pos) { e->x = pos->x; e->y = pos->y; e->z = pos->z; }
    e->scale_x = e->scale_y = e->scale_z = ONE;
    e->min_x = e->min_y = e->min_z = -64 * ONE;
    e->max_x = e->max_y = e->max_z = 64 * ONE;
    pthread_mutex_lock(&lk);
    n->serial = ++serial_no;
    n->prev = tail;
    if (tail) tail->next = n; else head = n;
    tail = n;
    nents++;
    count_changed();
    pthread_mutex_unlock(&lk);
    if (action) action(e);
    return e;
}

ENTITY *ent_next(ENTITY *e)
{
    pthread_mutex_lock(&lk);
    Node *n = e ? find_live(e) : NULL;
    ENTITY *r = !e ? (head ? &head->e : NULL) : (n && n->next ? &n->next->e : NULL);
    pthread_mutex_unlock(&lk);
    return r;
}

var ptr_remove(void *p)
{
    pthread_mutex_lock(&lk);
    Node *n = find_live(p); /* bitmaps, materials, strings: nothing to do */
    if (n) end_node(n);
    pthread_mutex_unlock(&lk);
    return 0;
}

var ent_remove(ENTITY *e) { return ptr_remove(e); }
var ent_purge(ENTITY *e) { (void)e; return 0; }
/* Back to the model file's own skins, which the stand-in doesn't load: the skins set are dropped. */
var ent_reload(ENTITY *e)
{
    pthread_mutex_lock(&lk);
    Node *n = find_live(e);
    if (n) { free(n->skins); n->skins = NULL; n->nskins = 0; }
    pthread_mutex_unlock(&lk);
    return 0;
}

ENTITY *ent_cloneskin(ENTITY *e)
{
    /* skins are already kept per entity: the entity is its own clone */
    pthread_mutex_lock(&lk);
    Node *n = find_live(e);
    pthread_mutex_unlock(&lk);
    return n ? e : NULL;
}

BMAP *ent_getskin(ENTITY *e, var num)
{
    int i = num / ONE;
    BMAP *b = NULL;
    pthread_mutex_lock(&lk);
    Node *n = find_live(e);
    if (n && i >= 1 && i <= n->nskins) b = n->skins[i - 1];
    pthread_mutex_unlock(&lk);
    return b;
}

BMAP *ent_setskin(ENTITY *e, BMAP *b, var num)
{
    int i = num / ONE;
    BMAP *r = NULL;
    pthread_mutex_lock(&lk);
    Node *n = find_live(e);
    if (n && i >= 1) {
        if (i > n->nskins) {
            BMAP **grown = realloc(n->skins, i * sizeof *grown);
            if (grown) {
                memset(grown + n->nskins, 0, (i - n->nskins) * sizeof *grown);
                n->skins = grown;
                n->nskins = i;
            }
        }
        if (i <= n->nskins) r = n->skins[i - 1] = b;
    }
    pthread_mutex_unlock(&lk);
    return r;
}

/* ---- strings ---- */

static STRING *str_put(STRING *s, const char *text)
{
    if (!s && !(s = calloc(1, sizeof *s))) return NULL;
    char *copy = strdup(text ? text : "");
    if (!copy) return s;
    free(s->chars);
    s->chars = copy;
    s->length = (var)strlen(copy);
    return s;
}

STRING *str_create(char *text) { return str_put(NULL, text); }

STRING *str_cpy(STRING *s, char *text) { return s ? str_put(s, text) : NULL; }

var str_remove(STRING *s)
{
    if (s) { free(s->chars); free(s); }
    return 0;
}

/* The entity's file name as given to ent_create ("" when none or not a live entity), into s or,
 * when s is NULL, into the calling thread's temporary string, as the engine's temporary strings
 * are reused. */
static STRING *str_for_ent(STRING *s, ENTITY *e, int strip_folder)
{
    static __thread STRING *temporary;
    if (!s) s = temporary = temporary ? temporary : calloc(1, sizeof *temporary);
    pthread_mutex_lock(&lk);
    Node *n = find_live(e);
    char *file = strdup(n && n->file ? n->file : "");
    pthread_mutex_unlock(&lk);
    const char *name = file;
    if (file && strip_folder)
        for (const char *c = file; *c; c++)
            if (*c == '\\' || *c == '/') name = c + 1;
    s = str_put(s, name);
    free(file);
    return s;
}

STRING *str_for_entfile(STRING *s, ENTITY *e) { return str_for_ent(s, e, 0); }
STRING *str_for_entname(STRING *s, ENTITY *e) { return str_for_ent(s, e, 1); }

/* ---- bitmaps and materials ---- */

BMAP *bmap_create(char *name)
{
    BMAP *b = calloc(1, sizeof *b);
    if (b && name) b->link.name = strdup(name);
    return b;
}

BMAP *bmap_purge(BMAP *b) { return b; }

MATERIAL *mtl_create(void) { return calloc(1, sizeof(MATERIAL)); }

/* There is no effect layout on the C# side: a zeroed record the size of a material. */
void *effect_load(MATERIAL *m, char *file)
{
    (void)m; (void)file;
    return calloc(1, sizeof(MATERIAL));
}

/* ---- vectors ---- */

VECTOR *vec_set(VECTOR *a, VECTOR *b)
{
    if (a && b) *a = *b;
    return a;
}

VECTOR *vec_add(VECTOR *a, VECTOR *b)
{
    if (a && b) { a->x += b->x; a->y += b->y; a->z += b->z; }
    return a;
}

VECTOR *vec_normalize(VECTOR *v, var length)
{
    if (!v) return v;
    double len = sqrt((double)v->x * v->x + (double)v->y * v->y + (double)v->z * v->z);
    if (len > 0) {
        double k = length / len;
        v->x = (var)round(v->x * k); v->y = (var)round(v->y * k); v->z = (var)round(v->z * k);
    }
    return v;
}

VECTOR *vec_for_screen(VECTOR *v, VIEW *view)
{
    if (!view && ev) view = P(camera);
    if (!v || !view) return v;
    double d[3], depth = v->z / (double)ONE;
    screen_dir(view, v->x / (double)ONE, v->y / (double)ONE, d);
    v->x = view->x + tovar(d[0] * depth);
    v->y = view->y + tovar(d[1] * depth);
    v->z = view->z + tovar(d[2] * depth);
    return v;
}

int floatv(var v)
{
    float f = v / (float)ONE;
    int bits;
    memcpy(&bits, &f, sizeof bits);
    return bits;
}

/* ---- tracing ---- */

/* c_ignore(group, group, ..., 0): groups (vars 1..31) that the next c_trace skips. Reading
 * stops at 0 or at the first value that is not such a group, or after 31 values. */
var c_ignore(var group, ...)
{
    va_list ap;
    va_start(ap, group);
    pthread_mutex_lock(&lk);
    for (int i = 0; i < 31; i++) {
        var g = i ? va_arg(ap, var) : group;
        if (g <= 0 || g % ONE || g / ONE > 31) break;
        ignore_mask |= 1u << (g / ONE);
    }
    pthread_mutex_unlock(&lk);
    va_end(ap);
    return 0;
}

var c_trace(VECTOR *from, VECTOR *to, var mode)
{
    if (!from || !to) return 0;
    double o[3] = {from->x / (double)ONE, from->y / (double)ONE, from->z / (double)ONE};
    double d[3] = {(to->x - (double)from->x) / ONE, (to->y - (double)from->y) / ONE,
                   (to->z - (double)from->z) / ONE};
    double t = INFINITY, nrm[3] = {0, 0, 0};
    pthread_mutex_lock(&lk);
    Node *n = nearest_ent(o, d, 1, ignore_mask, &t, nrm, mode / ONE); /* the mode is a var */
    ignore_mask = 0;
    if (o[2] != 0 && d[2] != 0) { /* the ground plane z = 0 */
        double tg = -o[2] / d[2];
        if (tg > 0 && tg <= 1 && tg < t) {
            t = tg; n = NULL;
            nrm[0] = 0; nrm[1] = 0; nrm[2] = 1;
        }
    }
    int hit = t <= 1;
    var p[3] = {to->x, to->y, to->z};
    if (hit)
        for (int i = 0; i < 3; i++) p[i] = tovar(o[i] + d[i] * t);
    if (ev) {
        CONTACT *c = P(hit);
        memcpy(V(target), p, sizeof p);
        for (int i = 0; i < 3; i++) V(normal)[i] = hit ? tovar(nrm[i]) : 0;
        if (c) {
            c->x = p[0]; c->y = p[1]; c->z = p[2];
            c->entity = n ? &n->e : NULL;
        }
        *V(trace_hit) = hit ? ONE : 0;
        P(you) = n ? &n->e : NULL;
    }
    pthread_mutex_unlock(&lk);
    if (!hit) return 0;
    var dist = tovar(t * sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]));
    return dist > 0 ? dist : 1;
}
