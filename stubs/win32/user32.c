/*
 * user32.c - a plain stand-in for the three window calls YED makes into the Windows user32.dll,
 * which can't run here. Loaded as libuser32.so for [DllImport("user32.dll")].
 *
 * There is no engine window to re-parent or move, so each call changes nothing on screen and
 * answers as a successful call would. SetWindowLong remembers the values set, per window and
 * index, so that it can return the previous one.
 */
#include <pthread.h>
#include <stdint.h>

/*
 * Returns the new parent. A real SetParent returns the previous parent, and NULL only on
 * failure; the window here had no parent but the desktop, which has no handle in this process,
 * so the given parent is the one non-NULL handle that reads as success.
 */
void *SetParent(void *child, void *parent)
{
	(void)child;
	return parent;
}

/* Returns 1 (TRUE): C# marshals its bool result as a 4-byte BOOL. */
int SetWindowPos(void *wnd, void *after, int x, int y, int cx, int cy, unsigned flags)
{
	(void)wnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
	return 1;
}

static struct { void *wnd; int index; int32_t value; } longs[32];
static int nlongs;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Stores value for (wnd, index) and returns the one stored before, 0 the first time. */
int SetWindowLong(void *wnd, int index, int value)
{
	int i, old = 0;
	pthread_mutex_lock(&lock);
	for (i = 0; i < nlongs && (longs[i].wnd != wnd || longs[i].index != index); i++) ;
	if (i < nlongs) old = longs[i].value;
	else if (nlongs < 32) { longs[i].wnd = wnd; longs[i].index = index; nlongs++; }
	if (i < nlongs) longs[i].value = value;
	pthread_mutex_unlock(&lock);
	return old;
}
