/*
 * STAND-IN, not the real library: a small replacement for ogww32.dll (the maker's native window
 * library, which no registry serves) and for the Windows calls the program makes (User32
 * SendMessage, Comctl32 InitCommonControls, Gdi32 CreateSolidBrush, gdi32 SwapBuffers, kernel32
 * GetModuleHandle), so that OpenGLfromDLL runs on Linux. The Makefile places this one library
 * under each of those names; opengl32.dll is a link to Debian's Mesa libGL.so.1.
 *
 * Windows and controls are records; the screen is printed as text by the `show` command, and the
 * user's input is typed on standard input, one command a line:
 *   menu ID | tool ID | click ID | size W H | show | close      (end of input closes too)
 * Layouters do their real work. An OpenGL canvas gets a real X window and GLX context when a
 * display is there. Embedded images are blank placeholders of their size and colour count.
 * Only the entry points that the program reaches are here.
 */
#define _GNU_SOURCE
#include <GL/glx.h>
#include <math.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define WM_CREATE 0x0001
#define WM_DESTROY 0x0002
#define WM_SIZE 0x0005
#define WM_CLOSE 0x0010
#define WM_COMMAND 0x0111
#define SS_CENTERIMAGE 0x0200
#define BTNS_SEP 1
#define TOOLBAR_HEIGHT 28
#define STATUSBAR_HEIGHT 22

#define PUSH(arr, n, x) ((arr) = realloc((arr), ((n) + 1) * sizeof *(arr)), (arr)[(n)++] = (x))

typedef int (*WNDPROCCB)(void *hWnd, uint32_t msg, intptr_t wParam, intptr_t lParam);
typedef void (*IDLEPROCCB)(void *hWnd);
typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t cx, cy; } SIZE;
typedef struct { int32_t left, top, right, bottom; } RECT;

typedef struct { const char *name; } Img; /* remembers the placeholder it was made from */
typedef struct { uint32_t color; } Brush;
typedef struct { int fixed; float weight; int min; } Part; /* fixed < 0: variable */
typedef struct Win Win;
typedef struct { Part part; Win *win; } Cell;
typedef struct { Part part; Cell **cells; int n; } Line; /* a row, or a column */
typedef struct { int cols; Line **lines; int n; } Layouter;
typedef struct Menu Menu;
typedef struct { unsigned id; char *text; Menu *sub; } Item; /* no text: separator */
struct Menu { Item *items; int n; };
typedef struct { unsigned id; Img *img, *mask; uint8_t state, style; } Tool;
typedef struct { Tool *b; int n, shown; } ToolBar;
typedef struct { char **text; int n; } StatusBar;

struct Win {
  Win *next, *parent;
  const char *kind;
  void *hinst;
  unsigned id, style, edge, flags;
  int alive, notify, x, y, cx, cy, fontSize, fontWeight;
  char *text, *font;
  Img *image;
  Brush *brush;
  WNDPROCCB cb;
  Layouter *layouter;
  Window xwin; /* a canvas with OpenGL enabled */
  Menu *menu; /* the main frame's */
  ToolBar *toolbar;
  StatusBar *statusbar;
};

static Win *windows, **windowsTail = &windows; /* in creation order */
static Display *dpy;
static int quit, quitCode, debugLevel = 1;
static const char *debugLevelNames[] = {"quiet", "errors", "warnings", "information", "messages"};

/* ---- strings: .NET hands over and takes back UTF-16; records keep UTF-8 ---- */

static char *u8(const uint16_t *w) {
  if (!w) return NULL;
  size_t n = 0;
  while (w[n]) n++;
  char *s = malloc(n * 3 + 1), *o = s;
  for (size_t i = 0; i < n; i++) {
    uint32_t c = w[i];
    if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
      c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
    if (c < 0x80) *o++ = c;
    else if (c < 0x800) *o++ = 0xC0 | c >> 6;
    else if (c < 0x10000) *o++ = 0xE0 | c >> 12, *o++ = 0x80 | (c >> 6 & 0x3F);
    else *o++ = 0xF0 | c >> 18, *o++ = 0x80 | (c >> 12 & 0x3F), *o++ = 0x80 | (c >> 6 & 0x3F);
    if (c >= 0x80) *o++ = 0x80 | (c & 0x3F);
  }
  *o = 0;
  return s;
}

static uint16_t *u16(const char *s) { /* malloc'd, which .NET frees */
  uint16_t *w = malloc((strlen(s) + 1) * sizeof *w), *o = w;
  for (const unsigned char *p = (const unsigned char *)s; *p;) {
    uint32_t c = *p++;
    int k = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    if (k) c &= 0x3F >> k;
    while (k-- && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 0x3F);
    if (c >= 0x10000) c -= 0x10000, *o++ = 0xD800 | c >> 10, *o++ = 0xDC00 | (c & 0x3FF);
    else *o++ = c;
  }
  *o = 0;
  return w;
}

static unsigned say(const char *s) {
  fputs(s, stdout);
  fflush(stdout);
  return strlen(s);
}

static unsigned say16(const uint16_t *t) {
  char *s = u8(t);
  unsigned n = say(s ? s : "(null)");
  free(s);
  return n;
}

/* ---- standard input: typed commands and dialog answers ---- */

static char inBuf[4096];
static size_t inLen;
static int inEof;

static char *takeLine(void) {
  char *nl = memchr(inBuf, '\n', inLen);
  if (!nl && !(inEof && inLen)) return NULL;
  size_t n = nl ? (size_t)(nl - inBuf) : inLen, used = nl ? n + 1 : n;
  char *l = strndup(inBuf, n);
  memmove(inBuf, inBuf + used, inLen - used);
  inLen -= used;
  if (n && l[n - 1] == '\r') l[n - 1] = 0;
  return l;
}

static void fillInput(int timeoutMs) {
  struct pollfd p = {0, POLLIN, 0};
  if (poll(&p, 1, timeoutMs) <= 0) return;
  ssize_t r = read(0, inBuf + inLen, sizeof inBuf - inLen);
  if (r <= 0) inEof = 1;
  else inLen += r;
}

/* ---- windows ---- */

static Win *newWin(const char *kind, void *hinst, Win *parent, unsigned id, POINT p, SIZE s, int notify) {
  Win *w = malloc(sizeof *w);
  *w = (Win){.kind = kind, .hinst = hinst, .parent = parent, .id = id, .alive = 1, .notify = notify,
             .x = p.x, .y = p.y, .cx = s.cx, .cy = s.cy};
  *windowsTail = w;
  windowsTail = &w->next;
  return w;
}

static void send(Win *w, uint32_t msg, intptr_t wParam, intptr_t lParam) {
  if (w && w->cb) w->cb(w, msg, wParam, lParam);
}

static void origin(Win *w, int *x, int *y) { /* the main frame's client area sits at the screen's origin */
  for (*x = *y = 0; w; w = w->parent) *x += w->x, *y += w->y;
}

/* Fixed parts get their size; variable parts share what is left in proportion to their weight and
 * never go below their minimum. */
static void share(Part **parts, int n, int length, int *size) {
  char done[n + 1];
  int rest = length;
  float weights = 0, acc = 0;
  for (int i = 0; i < n; i++)
    if ((done[i] = parts[i]->fixed >= 0)) size[i] = parts[i]->fixed, rest -= size[i];
  for (int changed = 1, shared = rest; changed; shared = rest) {
    weights = 0, changed = 0;
    for (int i = 0; i < n; i++)
      if (!done[i]) weights += parts[i]->weight;
    for (int i = 0; i < n; i++)
      if (!done[i] && (weights <= 0 || shared * parts[i]->weight / weights < parts[i]->min))
        size[i] = parts[i]->min, rest -= size[i], done[i] = changed = 1;
  }
  for (int i = 0, previous = 0; i < n; i++)
    if (!done[i]) {
      acc += rest * parts[i]->weight / weights;
      size[i] = (int)lroundf(acc) - previous;
      previous += size[i];
    }
}

static void layout(Layouter *L, int x0, int y0, int width, int height);

static void place(Win *w, int x, int y, int cx, int cy) {
  w->x = x, w->y = y, w->cx = cx, w->cy = cy;
  if (w->xwin) {
    origin(w, &x, &y);
    XMoveResizeWindow(dpy, w->xwin, x, y, cx > 0 ? cx : 1, cy > 0 ? cy : 1);
    XFlush(dpy);
  }
  if (w->layouter) layout(w->layouter, 0, 0, cx, cy);
}

static void layout(Layouter *L, int x0, int y0, int width, int height) {
  int sizes[L->n + 1], pos = 0;
  share((Part **)L->lines, L->n, L->cols ? width : height, sizes);
  for (int i = 0; i < L->n; pos += sizes[i++]) {
    Line *line = L->lines[i];
    int cellSizes[line->n + 1], cellPos = 0;
    share((Part **)line->cells, line->n, L->cols ? height : width, cellSizes);
    for (int j = 0; j < line->n; cellPos += cellSizes[j++]) {
      Win *w = line->cells[j]->win;
      if (!w) continue;
      if (L->cols) place(w, x0 + pos, y0 + cellPos, sizes[i], cellSizes[j]);
      else place(w, x0 + cellPos, y0 + pos, cellSizes[j], sizes[i]);
    }
  }
}

static void resized(Win *w) {
  if (!w->layouter) return;
  if (w->parent) {
    layout(w->layouter, 0, 0, w->cx, w->cy);
    return;
  }
  int top = w->toolbar && w->toolbar->shown ? TOOLBAR_HEIGHT : 0;
  int bottom = w->statusbar ? STATUSBAR_HEIGHT : 0;
  layout(w->layouter, 0, top, w->cx, w->cy - top - bottom);
}

int OgwwGenericWindow_DestroyWindow(Win *w) {
  if (!w || !w->alive) return 0;
  send(w, WM_DESTROY, 0, 0);
  for (Win *c = windows; c; c = c->next)
    if (c->parent == w) OgwwGenericWindow_DestroyWindow(c);
  if (w->xwin) XDestroyWindow(dpy, w->xwin), XFlush(dpy), w->xwin = 0;
  w->alive = 0;
  return 1;
}

/* ---- show: the screen as text ---- */

static void showMenu(Menu *m, int depth) {
  for (int i = 0; i < m->n; i++) {
    Item *it = &m->items[i];
    if (it->sub) printf("%*s%s\n", depth * 2, "", it->text), showMenu(it->sub, depth + 1);
    else if (it->text) printf("%*s%u %s\n", depth * 2, "", it->id, it->text);
    else printf("%*s---\n", depth * 2, "");
  }
}

static void showWindows(Win *parent, int depth) {
  for (Win *w = windows; w; w = w->next) {
    if (!w->alive || w->parent != parent) continue;
    printf("%*s%u %s", depth * 2, "", w->id, w->kind);
    if (w->text) printf(" \"%s\"", w->text);
    printf(" at %d,%d size %dx%d", w->x, w->y, w->cx, w->cy);
    if (w->font) printf(" font \"%s\" %d %d", w->font, w->fontSize, w->fontWeight);
    if (w->style) printf(" style 0x%x", w->style);
    if (w->image) printf(" image %s", w->image->name);
    if (w->brush) printf(" brush 0x%06x", w->brush->color);
    if (w->edge || w->flags) printf(" edge %u flags %u", w->edge, w->flags);
    putchar('\n');
    showWindows(w, depth + 1);
  }
}

static void show(Win *f) {
  printf("frame \"%s\" %dx%d\n", f->text ? f->text : "", f->cx, f->cy);
  if (f->menu) printf("  menu bar\n"), showMenu(f->menu, 2);
  for (int i = 0; f->toolbar && i < f->toolbar->n; i++) {
    Tool *b = &f->toolbar->b[i];
    if (b->style & BTNS_SEP) printf("  tool ---\n");
    else printf("  tool %u image %s mask %s\n", b->id, b->img ? b->img->name : "-", b->mask ? b->mask->name : "-");
  }
  for (int i = 0; f->statusbar && i < f->statusbar->n; i++)
    printf("  status %d \"%s\"\n", i, f->statusbar->text[i] ? f->statusbar->text[i] : "");
  showWindows(f, 1);
  fflush(stdout);
}

/* ---- typed commands ---- */

static int hasMenuEntry(Menu *m, unsigned id) {
  for (int i = 0; m && i < m->n; i++)
    if (m->items[i].sub ? hasMenuEntry(m->items[i].sub, id) : m->items[i].text && m->items[i].id == id) return 1;
  return 0;
}

static int hasTool(ToolBar *t, unsigned id) {
  for (int i = 0; t && i < t->n; i++)
    if (!(t->b[i].style & BTNS_SEP) && t->b[i].id == id) return 1;
  return 0;
}

static void closeWindow(Win *f) { /* WM_CLOSE, then what DefWindowProc does */
  send(f, WM_CLOSE, 0, 0);
  OgwwGenericWindow_DestroyWindow(f);
  quit = 1, quitCode = 0;
}

int SendMessage(Win *w, uint32_t msg, uint32_t wParam, int32_t lParam);

static void command(Win *f, const char *line) {
  char cmd[16] = "";
  int a = 0, b = 0, n = sscanf(line, "%15s %d %d", cmd, &a, &b);
  Win *w = windows;
  if (n < 1) return;
  if (!strcmp(cmd, "menu") && n >= 2) {
    if (hasMenuEntry(f->menu, a)) send(f, WM_COMMAND, a, 0);
    else printf("no menu entry %d\n", a);
  } else if (!strcmp(cmd, "tool") && n >= 2) {
    if (hasTool(f->toolbar, a)) send(f, WM_COMMAND, a, 0);
    else printf("no tool bar button %d\n", a);
  } else if (!strcmp(cmd, "click") && n >= 2) {
    while (w && !(w->alive && w->parent && w->id == (unsigned)a)) w = w->next;
    if (!w) printf("no window %d\n", a);
    else if (w->notify) send(w->parent, WM_COMMAND, a, (intptr_t)w);
  } else if (!strcmp(cmd, "size") && n == 3) {
    f->cx = a, f->cy = b;
    SendMessage(f, WM_SIZE, 0, b << 16 | (a & 0xFFFF));
  } else if (!strcmp(cmd, "show")) show(f);
  else if (!strcmp(cmd, "close")) closeWindow(f);
  else printf("unknown command: %s (menu ID, tool ID, click ID, size W H, show, close)\n", line);
  fflush(stdout);
}

/* ---- Windows ---- */

void *GetModuleHandle(const char *name) {
  static char module;
  return name ? NULL : &module;
}

void InitCommonControls(void) {}

void *CreateSolidBrush(uint32_t color) {
  Brush *b = malloc(sizeof *b);
  b->color = color;
  return b;
}

int SendMessage(Win *w, uint32_t msg, uint32_t wParam, int32_t lParam) {
  send(w, msg, wParam, lParam);
  if (w && msg == WM_SIZE) resized(w);
  return 0;
}

int SwapBuffers(Win *hDC) {
  if (!hDC || !hDC->xwin) return 0;
  glXSwapBuffers(dpy, hDC->xwin);
  return 1;
}

/* ---- console and utilities ---- */

unsigned Console_WriteMessage(const uint16_t *t) { return say16(t); }
unsigned Console_WriteInformation(const uint16_t *t) { return say16(t); }
unsigned Console_WriteError(const uint16_t *t) { return say16(t); }

unsigned Console_WriteMessageFws(const uint16_t *format, const uint16_t *value) {
  char *f = u8(format), *p = f ? strstr(f, "%s") : NULL;
  unsigned n;
  if (p) *p = 0, n = say(f), n += say16(value), n += say(p + 2);
  else n = say(f ? f : "");
  free(f);
  return n;
}

uint16_t *Utils_CoGetDebugLevelName(void) { return u16(debugLevelNames[debugLevel]); }

int Utils_SetDebugLevel(int level) {
  if (level < 0 || level >= (int)(sizeof debugLevelNames / sizeof *debugLevelNames)) return 0;
  debugLevel = level;
  return 1;
}

/* The embedded images: blank placeholders, 16x16 bitmaps of 256 colours with 2-colour masks, and
 * 16x16 icons of 16 colours. */
#define BITMAP(N)                                                                              \
  static uint8_t N##_256_colors[256 * 4], N##_256_pixels[16 * 16], N##_MASK_colors[2 * 4],     \
      N##_MASK_pixels[16 * 4];                                                                 \
  uint16_t BMP_##N##_256_ColorCount(void) { return 256; }                                     \
  void *BMP_##N##_256_ColorBits(void) { return N##_256_colors; }                              \
  void *BMP_##N##_256_PixelBits(void) { return N##_256_pixels; }                              \
  uint16_t BMP_##N##_MASK_ColorCount(void) { return 2; }                                      \
  void *BMP_##N##_MASK_ColorBits(void) { return N##_MASK_colors; }                            \
  void *BMP_##N##_MASK_PixelBits(void) { return N##_MASK_pixels; }
BITMAP(NEW2)
BITMAP(OPEN2)
BITMAP(HELP)

#define ICON_BYTES {0, 0, 1, 0, 1, 0, 16, 16, 16, 0, 1, 0, 4, 0, 40, 1, 0, 0, 22, 0, 0, 0, 40, 0, 0, 0, 16, 0, 0, 0, 32, 0, 0, 0, 1, 0, 4}
static uint8_t clockwiseIcon[318] = ICON_BYTES, counterclockwiseIcon[318] = ICON_BYTES;
uint16_t ICO_CLOCKWISE_16_ByteCount(void) { return sizeof clockwiseIcon; }
void *ICO_CLOCKWISE_16_Bytes(void) { return clockwiseIcon; }
uint16_t ICO_COUNTERCLOCKWISE_16_ByteCount(void) { return sizeof counterclockwiseIcon; }
void *ICO_COUNTERCLOCKWISE_16_Bytes(void) { return counterclockwiseIcon; }

static Img *imageFrom(const void *bytes) {
  static const struct { const void *bytes; const char *name; } placeholders[] = {
      {NEW2_256_pixels, "BMP_NEW2_256"},   {NEW2_MASK_pixels, "BMP_NEW2_MASK"},
      {OPEN2_256_pixels, "BMP_OPEN2_256"}, {OPEN2_MASK_pixels, "BMP_OPEN2_MASK"},
      {HELP_256_pixels, "BMP_HELP_256"},   {HELP_MASK_pixels, "BMP_HELP_MASK"},
      {clockwiseIcon, "ICO_CLOCKWISE_16"}, {counterclockwiseIcon, "ICO_COUNTERCLOCKWISE_16"}};
  Img *img = malloc(sizeof *img);
  img->name = "(bytes)";
  for (size_t i = 0; i < sizeof placeholders / sizeof *placeholders; i++)
    if (placeholders[i].bytes == bytes) img->name = placeholders[i].name;
  return img;
}

void *Utils_CreateDIBitmapFromBytes(int32_t w, int32_t h, uint16_t planes, uint16_t bitCount, void *colors,
                                    uint16_t colorCount, void *pixels, int reversed) {
  return imageFrom(pixels);
}

void *Utils_CreateIconFromBytes(void *bytes, uint16_t byteCount, int32_t w, int32_t h) { return imageFrom(bytes); }

int OgwwThemes_Init(void) { return 1; }
void OgwwThemes_Release(void) {}

/* ---- the main frame, its menu, tool bar and status bar, and the message loop ---- */

Win *OgwwMainFrame_Construct(void *hInst, void *hPrevInst) {
  Win *f = newWin("frame", hInst, NULL, 0, (POINT){0, 0}, (SIZE){640, 480}, 0);
  f->alive = 0; /* until Show */
  return f;
}

int OgwwMainFrame_Destruct(Win *f) {
  if (!f) return 0;
  OgwwGenericWindow_DestroyWindow(f);
  return 1;
}

void OgwwMainFrame_RegisterMessageLoopPreprocessCallback(Win *f, WNDPROCCB cb) { f->cb = cb; }

Win *OgwwMainFrame_Show(Win *f, const uint16_t *className, const uint16_t *windowName, int nCmdShow) {
  f->text = u8(windowName);
  f->alive = 1;
  send(f, WM_CREATE, 0, 0);
  SendMessage(f, WM_SIZE, 0, f->cy << 16 | f->cx);
  return f;
}

int OgwwMainFrame_Run(Win *f, IDLEPROCCB idle) {
  for (quit = 0; !quit;) {
    if (idle) idle(f);
    char *line = takeLine();
    if (!line && !inEof) fillInput(10), line = takeLine();
    if (line) command(f, line);
    else if (inEof) closeWindow(f);
    free(line);
  }
  return quitCode;
}

void OgwwMainFrame_PostQuitMessage(int code) { quit = 1, quitCode = code; }
void OgwwMainFrame_Sleep(uint32_t ms) { usleep(ms * 1000); }

Menu *OgwwMainFrame_CreateMenu(void) { return calloc(1, sizeof(Menu)); }

int OgwwMainFrame_AppendMenuPopup(Menu *parent, Menu *m, const uint16_t *text) {
  return PUSH(parent->items, parent->n, ((Item){0, u8(text), m})), 1;
}

int OgwwMainFrame_AppendMenuEntry(Menu *parent, uint32_t id, const uint16_t *text) {
  return PUSH(parent->items, parent->n, ((Item){id, u8(text), NULL})), 1;
}

int OgwwMainFrame_AppendMenuSeparator(Menu *parent) { return PUSH(parent->items, parent->n, ((Item){0})), 1; }

int OgwwMainFrame_SetMenu(Win *w, Menu *m) { return w->menu = m, 1; }

StatusBar *OgwwMainFrame_StatusBarCreateAndRegister(Win *f, Win *parent, int id, int parts) {
  f->statusbar = calloc(1, sizeof(StatusBar));
  f->statusbar->text = calloc(parts, sizeof(char *));
  f->statusbar->n = parts;
  return f->statusbar;
}

ToolBar *OgwwMainFrame_ToolBarCreateAndRegister(Win *f, Win *parent, uint32_t id, uint32_t bitmapSize, uint16_t bitmapCount) {
  return f->toolbar = calloc(1, sizeof(ToolBar));
}

int OgwwMainFrame_LayouterRegister(Win *f, Layouter *L) { return f->layouter = L, 1; }

Layouter *OgwwMainFrame_LayouterUnregister(Win *f) {
  Layouter *L = f->layouter;
  f->layouter = NULL;
  return L;
}

void OgwwStatusBar_SetText(StatusBar *s, int part, const uint16_t *text) {
  if (part < 0 || part >= s->n) return;
  free(s->text[part]);
  s->text[part] = u8(text);
}

uint32_t OgwwToolBar_AddButton(ToolBar *t, Img *img, Img *mask, uint32_t id, uint8_t state, uint8_t style) {
  PUSH(t->b, t->n, ((Tool){id, img, mask, state, style}));
  return t->n - 1;
}

ToolBar *OgwwToolBar_Show(ToolBar *t) { return t->shown = 1, t; }

/* ---- generic window calls ---- */

void OgwwGenericWindow_MessageBox(Win *w, const uint16_t *message, const uint16_t *title, uint32_t flags) {
  char *m = u8(message), *t = u8(title);
  printf("MessageBox: %s\n%s\n", t ? t : "", m ? m : "");
  fflush(stdout);
  free(m), free(t);
}

uint16_t *OgwwGenericWindow_CoFileOpenDialog(Win *w, const uint16_t *title, const uint16_t *initialPath,
                                            const uint16_t *filter, uint32_t filterIndex, uint32_t flags) {
  char *t = u8(title), *line;
  printf("FileOpenDialog: %s\n", t ? t : "");
  fflush(stdout);
  free(t);
  while (!(line = takeLine()) && !inEof) fillInput(-1);
  uint16_t *chosen = line && *line ? u16(line) : NULL; /* an empty line is Cancel */
  free(line);
  return chosen;
}

void *OgwwGenericWindow_HInst(Win *w) { return w->hinst; }
Win *OgwwGenericWindow_HWnd(Win *w) { return w; }

RECT OgwwGenericWindow_GetClientRect(Win *w) { return (RECT){0, 0, w->cx, w->cy}; }

void OgwwGenericWindow_SetText(Win *w, const uint16_t *text) {
  free(w->text);
  w->text = u8(text);
}

int OgwwGenericWindow_SetFont(Win *w, const uint16_t *face, int size, int weight) {
  free(w->font);
  w->font = u8(face), w->fontSize = size, w->fontWeight = weight;
  return 1;
}

int OgwwGenericWindow_AddStyleFlag(Win *w, int32_t flag) { return w->style |= flag, 1; }
int OgwwGenericWindow_RemoveStyleFlag(Win *w, int32_t flag) { return w->style &= ~flag, 1; }

/* ---- controls ---- */

Win *OgwwStatic_ConstructLabel(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s, int notify) {
  return newWin("label", hInst, parent, id, p, s, notify);
}

Win *OgwwStatic_ConstructBitmap(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s, int notify) {
  Win *w = newWin("bitmap", hInst, parent, id, p, s, notify);
  w->style = SS_CENTERIMAGE;
  return w;
}

Win *OgwwStatic_ConstructIcon(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s, int notify) {
  return newWin("icon", hInst, parent, id, p, s, notify);
}

int OgwwStatic_SetBitmap(Win *w, Img *bmp, int shared) { return w->image = bmp, 1; }
int OgwwStatic_SetIcon(Win *w, Img *ico, int shared) { return w->image = ico, 1; }

Win *OgwwButton_ConstructPushButton(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s, int flat, int isDefault) {
  return newWin("pushbutton", hInst, parent, id, p, s, 1);
}

Win *OgwwButton_ConstructBitmapButton(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s, int flat) {
  return newWin("bitmapbutton", hInst, parent, id, p, s, 1);
}

void OgwwButton_SetBitmap(Win *w, Img *img) { w->image = img; }

Win *OgwwEdit_Construct(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s) {
  return newWin("edit", hInst, parent, id, p, s, 0);
}

/* ---- blanks: planes and the OpenGL canvas ---- */

Win *OgwwBlank_ConstructCanvas(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s) {
  return newWin("canvas", hInst, parent, id, p, s, 0);
}

Win *OgwwBlank_ConstructPlane(void *hInst, Win *parent, uint32_t id, POINT p, SIZE s, int ownerDrawn) {
  return newWin("plane", hInst, parent, id, p, s, 1);
}

void OgwwBlank_RegisterMessageLoopPreprocessCallback(Win *w, WNDPROCCB cb) { w->cb = cb; }

Layouter *OgwwBlank_SetLayouter(Win *w, Layouter *L) {
  Layouter *previous = w->layouter;
  w->layouter = L;
  return previous;
}

Layouter *OgwwBlank_GetLayouter(Win *w) { return w->layouter; }

Brush *OgwwBlank_SetBackBrush(Win *w, Brush *b) {
  Brush *previous = w->brush;
  w->brush = b;
  return previous;
}

uint32_t OgwwBlank_SetFrameEdge(Win *w, uint32_t edge) {
  uint32_t previous = w->edge;
  w->edge = edge;
  return previous;
}

uint32_t OgwwBlank_SetFrameFlags(Win *w, uint32_t flags) {
  uint32_t previous = w->flags;
  w->flags = flags;
  return previous;
}

int OgwwBlank_EnableOpenGL(Win *w, Win **hDC, GLXContext *hRC, uint8_t colorBits, uint8_t depthBits) {
  int c = colorBits / 3, x, y;
  int attributes[] = {GLX_RGBA, GLX_DOUBLEBUFFER, GLX_RED_SIZE, c, GLX_GREEN_SIZE, c, GLX_BLUE_SIZE, c,
                      GLX_DEPTH_SIZE, depthBits, None};
  *hDC = NULL, *hRC = NULL;
  if (!w || (!dpy && !(dpy = XOpenDisplay(NULL)))) return 0;
  XVisualInfo *vi = glXChooseVisual(dpy, DefaultScreen(dpy), attributes);
  if (!vi) return 0;
  XSetWindowAttributes a = {.override_redirect = True,
                            .colormap = XCreateColormap(dpy, RootWindow(dpy, vi->screen), vi->visual, AllocNone)};
  origin(w, &x, &y);
  w->xwin = XCreateWindow(dpy, RootWindow(dpy, vi->screen), x, y, w->cx > 0 ? w->cx : 1, w->cy > 0 ? w->cy : 1, 0,
                          vi->depth, InputOutput, vi->visual, CWOverrideRedirect | CWColormap | CWBorderPixel, &a);
  XMapWindow(dpy, w->xwin);
  GLXContext ctx = glXCreateContext(dpy, vi, NULL, True);
  XFree(vi);
  if (!ctx || !glXMakeCurrent(dpy, w->xwin, ctx)) {
    if (ctx) glXDestroyContext(dpy, ctx);
    XDestroyWindow(dpy, w->xwin);
    w->xwin = 0;
    return 0;
  }
  *hDC = w, *hRC = ctx;
  return 1;
}

void OgwwBlank_DisableOpenGL(Win *w, Win *hDC, GLXContext hRC) {
  if (!dpy) return;
  glXMakeCurrent(dpy, None, NULL);
  if (hRC) glXDestroyContext(dpy, hRC);
  if (hDC && hDC->xwin) XDestroyWindow(dpy, hDC->xwin), hDC->xwin = 0;
  XFlush(dpy);
}

/* ---- layouters: a row layouter stacks rows whose cells go left to right; a column layouter sets
 * columns side by side whose cells go top to bottom ---- */

static Layouter *newLayouter(int cols) {
  Layouter *L = calloc(1, sizeof *L);
  L->cols = cols;
  return L;
}

static Line *addLine(Layouter *L, Part part) {
  Line *line = calloc(1, sizeof *line);
  line->part = part;
  return PUSH(L->lines, L->n, line);
}

static Cell *addCell(Line *line, Win *w, Part part) {
  Cell *cell = malloc(sizeof *cell);
  *cell = (Cell){part, w};
  return PUSH(line->cells, line->n, cell);
}

static int destructLayouter(Layouter *L) {
  if (!L) return 0;
  free(L->lines), free(L);
  return 1;
}

static int destructLine(Line *line) {
  if (!line) return 0;
  free(line->cells), free(line);
  return 1;
}

Layouter *OgwwRowLayouter_Construct(void) { return newLayouter(0); }
int OgwwRowLayouter_Destruct(Layouter *L) { return destructLayouter(L); }
Line *OgwwRowLayouter_AddRowFixedHeight(Layouter *L, int h) { return addLine(L, (Part){h, 0, 0}); }
Line *OgwwRowLayouter_AddRowVariableHeight(Layouter *L, float weight, int min) { return addLine(L, (Part){-1, weight, min}); }
Line *OgwwRowLayouter_RemoveLast(Layouter *L) { return L->n ? L->lines[--L->n] : NULL; }

Layouter *OgwwColLayouter_Construct(void) { return newLayouter(1); }
int OgwwColLayouter_Destruct(Layouter *L) { return destructLayouter(L); }
Line *OgwwColLayouter_AddColFixedWidth(Layouter *L, int w) { return addLine(L, (Part){w, 0, 0}); }
Line *OgwwColLayouter_AddColVariableWidth(Layouter *L, float weight, int min) { return addLine(L, (Part){-1, weight, min}); }
Line *OgwwColLayouter_RemoveLast(Layouter *L) { return L->n ? L->lines[--L->n] : NULL; }

Cell *OgwwLayouterRow_AddCellFixedDimension(Line *row, const uint16_t *name, Win *w, int size) {
  return addCell(row, w, (Part){size, 0, 0});
}
Cell *OgwwLayouterRow_AddCellVariableDimension(Line *row, const uint16_t *name, Win *w, float weight, int min) {
  return addCell(row, w, (Part){-1, weight, min});
}
int OgwwLayouterRow_Destruct(Line *row) { return destructLine(row); }
Cell *OgwwLayouterRow_RemoveLast(Line *row) { return row->n ? row->cells[--row->n] : NULL; }

Cell *OgwwLayouterCol_AddCellFixedDimension(Line *col, const uint16_t *name, Win *w, int size) {
  return addCell(col, w, (Part){size, 0, 0});
}
Cell *OgwwLayouterCol_AddCellVariableDimension(Line *col, const uint16_t *name, Win *w, float weight, int min) {
  return addCell(col, w, (Part){-1, weight, min});
}
int OgwwLayouterCol_Destruct(Line *col) { return destructLine(col); }
Cell *OgwwLayouterCol_RemoveLast(Line *col) { return col->n ? col->cells[--col->n] : NULL; }

Win *OgwwLayouterCell_Window(Cell *cell) { return cell->win; }

int OgwwLayouterCell_Destruct(Cell *cell, int destroyWindow) {
  if (!cell) return 0;
  if (destroyWindow && cell->win) OgwwGenericWindow_DestroyWindow(cell->win);
  free(cell);
  return 1;
}
