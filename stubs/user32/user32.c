/* Stand-in for Windows' user32 message functions (stubs/, not Windows), for MsnCommandListener.
 * A window of class C receives datagrams on the UNIX socket $USER32_STUB_DIR/C (default /tmp);
 * each becomes a WM_COPYDATA whose COPYDATASTRUCT is laid out as on 64-bit Windows.
 * Built into libuser32.dll.so, which Mono loads for "user32.dll" through LD_LIBRARY_PATH. */
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/un.h>
#include <unistd.h>

#define WM_NULL 0x0000
#define WM_COPYDATA 0x004A
#define WM_QUIT 0x0012

typedef intptr_t (*WNDPROC)(void *, uint32_t, intptr_t, intptr_t);

typedef struct {
	uint32_t cbSize, style;
	WNDPROC lpfnWndProc;
	int32_t cbClsExtra, cbWndExtra;
	void *hInstance, *hIcon, *hCursor, *hbrBackground;
	const char *lpszMenuName, *lpszClassName;
	void *hIconSm;
} WNDCLASSEXA;

typedef struct { void *hwnd; uint32_t message; intptr_t wParam, lParam; uint32_t time; int32_t x, y; } MSG;

typedef struct { uintptr_t dwData; uint32_t cbData; void *lpData; } COPYDATASTRUCT;

typedef struct {
	WNDPROC proc;
	struct sockaddr_un addr;
	ino_t inode;
	int sock, wake[2], polling, destroyed;
	COPYDATASTRUCT data;
	char buffer[65536];
} WINDOW;

static struct { char name[64]; WNDPROC proc; } classes[16];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int find_class(const char *name)
{
	for (int i = 0; i < 16; i++)
		if (classes[i].proc && !strcmp(classes[i].name, name))
			return i;
	return -1;
}

/* A class name that is registered already is refused, as on Windows. */
void *RegisterClassEx(const WNDCLASSEXA *wc)
{
	int i = 0;
	if (wc->cbSize != sizeof *wc || strlen(wc->lpszClassName) >= sizeof classes[0].name)
		return NULL;
	pthread_mutex_lock(&lock);
	if (find_class(wc->lpszClassName) >= 0)
		i = 16;
	while (i < 16 && classes[i].proc)
		i++;
	if (i < 16) {
		strcpy(classes[i].name, wc->lpszClassName);
		classes[i].proc = wc->lpfnWndProc;
	}
	pthread_mutex_unlock(&lock);
	return i < 16 ? (void *)(intptr_t)(i + 1) : NULL;
}

int UnregisterClass(const char *className, void *instance)
{
	pthread_mutex_lock(&lock);
	int i = find_class(className);
	if (i >= 0)
		classes[i].proc = NULL;
	pthread_mutex_unlock(&lock);
	return i >= 0;
}

void *CreateWindowEx(uint32_t exStyle, const char *className, const char *windowName, uint32_t style,
	int x, int y, int width, int height, void *parent, void *menu, void *instance, void *param)
{
	const char *dir = getenv("USER32_STUB_DIR");
	WINDOW *w = calloc(1, sizeof *w);
	struct stat st;
	int c = find_class(className);
	if (c >= 0)
		w->proc = classes[c].proc;
	w->addr.sun_family = AF_UNIX;
	snprintf(w->addr.sun_path, sizeof w->addr.sun_path, "%s/%s", dir ? dir : "/tmp", className);
	unlink(w->addr.sun_path);
	w->sock = socket(AF_UNIX, SOCK_DGRAM, 0);
	if (!w->proc || w->sock < 0 || bind(w->sock, (struct sockaddr *)&w->addr, sizeof w->addr) < 0
		|| stat(w->addr.sun_path, &st) < 0 || pipe(w->wake) < 0) {
		free(w);
		return NULL;
	}
	w->inode = st.st_ino;
	return w;
}

static void close_window(WINDOW *w)
{
	close(w->sock);
	close(w->wake[0]);
	close(w->wake[1]);
}

/* Waits for a PostMessage or a datagram; returns 0 for WM_QUIT and -1 once the window is gone. */
int GetMessageA(MSG *m, void *hwnd, uint32_t min, uint32_t max)
{
	WINDOW *w = hwnd;
	struct pollfd fds[2] = { { w->wake[0], POLLIN, 0 }, { w->sock, POLLIN, 0 } };
	int ready;
	*m = (MSG){ w, WM_NULL };
	pthread_mutex_lock(&lock);
	w->polling = !w->destroyed;
	pthread_mutex_unlock(&lock);
	if (!w->polling)
		return -1;
	do
		ready = poll(fds, 2, -1);
	while (ready < 0 && errno == EINTR);
	pthread_mutex_lock(&lock);
	w->polling = 0;
	if (w->destroyed)
		close_window(w);
	pthread_mutex_unlock(&lock);
	if (w->destroyed || ready < 0)
		return -1;
	if (fds[0].revents & POLLIN)
		return read(w->wake[0], m, sizeof *m) != sizeof *m ? -1 : m->message != WM_QUIT;

	ssize_t n = recv(w->sock, w->buffer, sizeof w->buffer, 0);
	if (n < 0)
		return -1;
	w->data.dwData = 0;
	w->data.cbData = (uint32_t)n;
	w->data.lpData = w->buffer;
	m->message = WM_COPYDATA;
	m->wParam = 0;
	m->lParam = (intptr_t)&w->data;
	return 1;
}

int TranslateMessage(const MSG *m)
{
	return 0;
}

intptr_t DispatchMessage(const MSG *m)
{
	return ((WINDOW *)m->hwnd)->proc(m->hwnd, m->message, m->wParam, m->lParam);
}

intptr_t DefWindowProc(void *hwnd, uint32_t message, intptr_t wParam, intptr_t lParam)
{
	return 0;
}

int PostMessage(void *hwnd, uint32_t message, intptr_t wParam, intptr_t lParam)
{
	WINDOW *w = hwnd;
	MSG m = { hwnd, message, wParam, lParam };
	pthread_mutex_lock(&lock);
	int posted = !w->destroyed && write(w->wake[1], &m, sizeof m) == sizeof m;
	pthread_mutex_unlock(&lock);
	return posted;
}

/* A window that GetMessageA is waiting on is closed by GetMessageA, once it wakes. */
int DestroyWindow(void *hwnd)
{
	WINDOW *w = hwnd;
	struct stat st;
	MSG wake = { hwnd, WM_NULL, 0, 0 };
	pthread_mutex_lock(&lock);
	int destroyed = !w->destroyed;
	if (destroyed) {
		if (stat(w->addr.sun_path, &st) == 0 && st.st_ino == w->inode)
			unlink(w->addr.sun_path);
		if (w->polling)
			write(w->wake[1], &wake, sizeof wake);
		else
			close_window(w);
		w->destroyed = 1;
	}
	pthread_mutex_unlock(&lock);
	return destroyed;
}
