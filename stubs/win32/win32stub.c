/* Stand-in for the Windows DLLs kernel32, setupapi, hid and user32 under Mono, holding the simulated touch module. */
/*
 * Mono's <dllmap> (src/App.config, stubs/HID/HID.dll.config) sends the program's P/Invokes here.
 * Strings arrive as UTF-8 (CharSet.Auto/Ansi under Mono); Mono finds a function by its plain name,
 * then with the A suffix, so functions with A/W forms are exported under both names.
 *
 * Settings (environment):
 *   HIDSP15_MODEL=12     the module is model 12 (USB PID 0403); otherwise model 15 (PID 0502).
 *   HIDSP15_NODEVICE=1   no module: the HID enumeration is empty. Both are read at each enumeration.
 *   HIDSP15_STATE=path   the module's flash: its registers and gain table are taken from this file
 *                        when the setting first names it (start values when there is no such file)
 *                        and written to it on each change. Without it they live in memory only.
 *   HIDSP15_TOUCH=path   file or FIFO of input reports, one per line as hex bytes from byte 1 (the
 *                        type 01, 32 or FA), e.g. "01 00 00 01 00 01 00 10 00 10"; report ID 0 is
 *                        added, the rest is zero. A regular file is followed from where it ends
 *                        when the module is first opened (append lines to it); a FIFO is read line
 *                        by line, reopened for each writer. Each report goes to every open handle.
 *
 * The module: one reply per command, a copy of the request with the fields the program reads
 * filled from register state; writes change that state and reads return it; FE 02 30 (default)
 * puts the registers back to their start values. 04 01 02 answers
 * with the 69 reports of a 64x64 tile of a 1280x512 grey image; 04 00 02 and FE 01 E0 get no
 * reply. Every report is queued on every open handle (256 each, the oldest dropped).
 *
 * Test hooks:
 *   int sim_last_command(unsigned char *buf65)   copies the last command written; returns the
 *                                                number of commands written so far.
 *   int sim_query(const unsigned char *req65, unsigned char *reply65)
 *                                                the reply the module gives to req65, nothing
 *                                                queued (a read request reads a register, e.g.
 *                                                00 04 00 10 00 -> threshold in reply65[6]); returns
 *                                                the number of replies req65 gets (0, 1 or 69).
 *   void sim_input(const unsigned char *report65) queues an input report on every open handle.
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <semaphore.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>
#include <X11/Xlibint.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

#define API __attribute__((visibility("default")))
#define ALIAS(f) __attribute__((visibility("default"), alias(#f)))

/* ---- the module ---- */

#define QLEN 256

struct handle {
	int open, model;
	int head, count;
	unsigned char (*q)[65];
	sem_t sem;
};

struct reg {
	unsigned char fam, reg, sub;
	unsigned char b[65];
};

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static struct handle **hs;
static int nhs;
static struct reg regs[64];
static int nregs;
static unsigned char gain[8192];
static unsigned char lastcmd[65];
static int nwrites;
static int touch_started;
static char statepath[4096];	/* the HIDSP15_STATE file the state was taken from */

#define HBASE 0x100

static int model(void)
{
	const char *m = getenv("HIDSP15_MODEL");
	return m && strcmp(m, "12") == 0 ? 12 : 15;
}

static int nodevice(void)
{
	const char *n = getenv("HIDSP15_NODEVICE");
	return n && strcmp(n, "1") == 0;
}

static const char *devpath(int m)
{
	return m == 12
		? "\\\\?\\hid#vid_1c4d&pid_0403&mi_01#7&1a2b3c4d&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}"
		: "\\\\?\\hid#vid_1c4d&pid_0502&mi_01#7&1a2b3c4d&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
}

static struct reg *findreg(int fam, int reg, int sub, int create)
{
	for (int i = 0; i < nregs; i++)
		if (regs[i].fam == fam && regs[i].reg == reg && regs[i].sub == sub)
			return &regs[i];
	if (!create || nregs == 64)
		return NULL;
	struct reg *g = &regs[nregs++];
	g->fam = fam; g->reg = reg; g->sub = sub;
	memset(g->b, 0, 65);
	return g;
}

/* register values read before any write */
static void defaults(void)
{
	static const char sn[] = "SIM00000001";
	struct reg *g;
	if (nregs)
		return;
	g = findreg(0x04, 0x00, 0, 1);   /* firmware: M 1.2.3.4, F 2.05, MCU 2024-01-1 */
	g->b[5] = 4; g->b[6] = 3; g->b[7] = 2; g->b[8] = 1; g->b[9] = 5; g->b[10] = 2;
	g->b[13] = 0x01; g->b[14] = 1; g->b[15] = 0x24; g->b[16] = 0x20;
	g = findreg(0x04, 0x01, 0, 1);   /* laser sync off, curtain type 0 (CT) */
	g = findreg(0x04, 0x10, 0, 1);   /* threshold */
	g->b[6] = 50;
	g = findreg(0xFE, 0x10, 0, 1);   /* lens 0, driver mode 0, smooth 6 */
	g->b[7] = 6;
	g = findreg(0xFE, 0x28, 0, 1);   /* serial number */
	memcpy(g->b + 5, sn, sizeof sn - 1);
	g = findreg(0x03, 0x40, 0, 1);   /* CMOS: desktop, front */
	g->b[4] = 1;
}

/* The state file: nregs, the registers, the gain table. Caller holds mu. */
static void load_state(void)
{
	const char *p = getenv("HIDSP15_STATE");
	FILE *f;

	if (!p || !*p) {
		statepath[0] = 0;
		return;
	}
	if (strcmp(p, statepath) == 0)
		return;
	snprintf(statepath, sizeof statepath, "%s", p);
	nregs = 0;
	memset(gain, 0, sizeof gain);
	if ((f = fopen(p, "rb"))) {
		if (fread(&nregs, sizeof nregs, 1, f) != 1 || nregs < 0 || nregs > 64
				|| fread(regs, sizeof *regs, nregs, f) != (size_t)nregs || fread(gain, 1, sizeof gain, f) != sizeof gain) {
			nregs = 0;
			memset(gain, 0, sizeof gain);
		}
		fclose(f);
	}
}

static void save_state(void)
{
	char tmp[sizeof statepath + 8];
	FILE *f;

	if (!statepath[0])
		return;
	snprintf(tmp, sizeof tmp, "%s.new", statepath);
	if (!(f = fopen(tmp, "wb")))
		return;
	fwrite(&nregs, sizeof nregs, 1, f);
	fwrite(regs, sizeof *regs, nregs, f);
	fwrite(gain, 1, sizeof gain, f);
	if (fclose(f) == 0)
		rename(tmp, statepath);
}

/* Builds the reply to request q in r; returns 0 for the commands the module does not answer, 69 for
   a tile request (r then holds only the echo), 1 otherwise. Caller holds mu. */
static int answer(const unsigned char *q, unsigned char *r)
{
	int first, write, n;
	unsigned char old[65];
	struct reg *g;

	load_state();
	defaults();
	n = nregs;
	memcpy(r, q, 65);
	r[0] = 0;
	if (q[1] == 0xFE && q[2] == 2 && q[3] == 0x30) {
		nregs = 0;
		defaults();
		save_state();
		return 1;
	}
	if (q[1] == 0x04 && q[3] == 0x02)
		return q[2] == 1 ? 69 : 0;
	if (q[1] == 0xFE && q[2] == 1 && q[3] == 0xE0)
		return 0;
	if (q[1] == 0x12) {
		int a = (q[3] | q[4] << 8) & 0x1FE0;
		if (!q[2]) {
			memcpy(r + 5, gain + a, 32);
		} else if (memcmp(gain + a, q + 5, 32)) {
			memcpy(gain + a, q + 5, 32);
			save_state();
		}
		return 1;
	}
	/* family 03: register in [2] (odd = set), data from [3]; others: [2] 1 = write, register in [3],
	   data from [4]; the 25-point calibration is kept per batch ([4]) */
	first = q[1] == 0x03 ? 3 : 4;
	write = q[1] == 0x03 ? q[2] & 1 : q[2] == 1;
	g = findreg(q[1], q[1] == 0x03 ? q[2] & 0xFE : q[3], q[1] == 0xFE && q[3] == 0x25 ? q[4] : 0, write);
	if (write && g) {
		memcpy(old, g->b, 65);
		memcpy(g->b + first, q + first, 65 - first);
		if (q[1] == 0x04 && q[3] == 0x01)
			g->b[14] = q[13] & 1;   /* laser type = bit 0 of the written [13] */
		if (nregs != n || memcmp(old, g->b, 65))
			save_state();
	}
	if (g)
		memcpy(r + first, g->b + first, 65 - first);
	return 1;
}

/* preview image: 1280x512 grey, 64-pixel checker */
static unsigned char pixel(int x, int y)
{
	if (x >= 1280 || y >= 512)
		return 0;
	return ((x >> 6) + (y >> 6)) & 1 ? 0xA0 : 0x30;
}

static void queue(const unsigned char *r)
{
	for (int i = 0; i < nhs; i++) {
		struct handle *h = hs[i];
		if (!h->open)
			continue;
		if (h->count == QLEN) {
			h->head = (h->head + 1) % QLEN;
			h->count--;
		}
		memcpy(h->q[(h->head + h->count) % QLEN], r, 65);
		h->count++;
		sem_post(&h->sem);
	}
}

static void command(const unsigned char *q)
{
	unsigned char r[65];
	int n = answer(q, r);

	memcpy(lastcmd, q, 65);
	nwrites++;
	if (n == 1) {
		queue(r);
	} else if (n == 69) {
		int col = q[5] | q[6] << 8, row = q[7] | q[8] << 8;
		for (int s = 0; s < 69; s++) {
			memset(r + 5, 0, 60);
			r[4] = s;
			for (int k = 0; k < (s < 68 ? 60 : 16); k++) {
				int p = s * 60 + k;
				r[5 + k] = pixel(col + p % 64, row + p / 64);
			}
			queue(r);
		}
	}
}

static struct handle *gethandle(intptr_t v)
{
	if (v < HBASE || v >= HBASE + nhs)
		return NULL;
	return hs[v - HBASE]->open ? hs[v - HBASE] : NULL;
}

/* ---- touch input from HIDSP15_TOUCH ---- */

static void inject_line(char *s)
{
	unsigned char r[65] = { 0 };
	int n = 1;
	char *e;

	while (*s == ' ' || *s == '\t')
		s++;
	if (*s == '#')
		return;
	while (n < 65) {
		unsigned long v = strtoul(s, &e, 16);
		if (e == s)
			break;
		r[n++] = (unsigned char)v;
		s = e;
		while (*s == ' ' || *s == '\t' || *s == ',')
			s++;
	}
	if (n == 1)
		return;
	pthread_mutex_lock(&mu);
	queue(r);
	pthread_mutex_unlock(&mu);
}

static void *touch_thread(void *arg)
{
	const char *path = arg;
	char buf[4096];

	for (;;) {
		struct stat st;
		int len = 0, fifo;
		int fd = open(path, O_RDONLY);
		if (fd < 0) {
			usleep(500000);
			continue;
		}
		fstat(fd, &st);
		fifo = S_ISFIFO(st.st_mode);
		if (!fifo)
			lseek(fd, 0, SEEK_END);
		for (;;) {
			ssize_t n = read(fd, buf + len, sizeof buf - 1 - len);
			if (n < 0 && errno == EINTR)
				continue;
			if (n < 0 || (n == 0 && fifo))
				break;
			if (n == 0) {
				usleep(50000);
				continue;
			}
			len += n;
			buf[len] = 0;
			char *s = buf, *nl;
			while ((nl = strchr(s, '\n'))) {
				*nl = 0;
				inject_line(s);
				s = nl + 1;
			}
			len -= s - buf;
			memmove(buf, s, len);
			if (len == sizeof buf - 1)
				len = 0;
		}
		close(fd);
	}
	return NULL;
}

/* native threads of this library take no process signals */
static void start_thread(void *(*f)(void *), void *arg)
{
	pthread_t t;
	sigset_t all, old;
	sigfillset(&all);
	pthread_sigmask(SIG_SETMASK, &all, &old);
	pthread_create(&t, NULL, f, arg);
	pthread_detach(t);
	pthread_sigmask(SIG_SETMASK, &old, NULL);
}

/* ---- kernel32 ---- */

API intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, void *sa, uint32_t disposition,
	uint32_t flags, void *tmpl)
{
	struct handle *h;
	int m = model();
	intptr_t hf;

	if (!name || nodevice() || strcmp(name, devpath(m)) != 0)
		return -1;
	h = calloc(1, sizeof *h);
	h->open = 1;
	h->model = m;
	h->q = malloc(QLEN * 65);
	sem_init(&h->sem, 0, 0);
	pthread_mutex_lock(&mu);
	hs = realloc(hs, (nhs + 1) * sizeof *hs);
	hs[nhs++] = h;
	hf = HBASE + nhs - 1;	/* taken under the lock: another thread may open a handle next */
	if (!touch_started && getenv("HIDSP15_TOUCH")) {
		touch_started = 1;
		start_thread(touch_thread, strdup(getenv("HIDSP15_TOUCH")));
	}
	pthread_mutex_unlock(&mu);
	return hf;
}
API intptr_t CreateFileA(const char *, uint32_t, uint32_t, void *, uint32_t, uint32_t, void *) ALIAS(CreateFile);

API int WriteFile(intptr_t hf, const unsigned char *buf, int n, uint32_t *written, void *ov)
{
	unsigned char q[65] = { 0 };
	int ok;

	memcpy(q, buf, n < 65 ? n : 65);
	usleep(5000);	/* an interrupt transfer to the module and its answer take a few 1 ms USB frames */
	pthread_mutex_lock(&mu);
	ok = gethandle(hf) != NULL;
	if (ok)
		command(q);
	pthread_mutex_unlock(&mu);
	if (written)
		*written = ok ? n : 0;
	return ok;
}

/* Blocks until a report is queued on the handle. A signal (Mono's Thread.Abort) ends the wait
   with FALSE, so an aborted reader returns to managed code. */
API int ReadFile(intptr_t hf, unsigned char *buf, int n, int *nread, void *ov)
{
	struct handle *h;

	if (nread)
		*nread = 0;
	pthread_mutex_lock(&mu);
	h = gethandle(hf);
	pthread_mutex_unlock(&mu);
	if (!h)
		return 0;
	for (;;) {
		pthread_mutex_lock(&mu);
		if (!h->open) {
			pthread_mutex_unlock(&mu);
			return 0;
		}
		if (h->count) {
			memcpy(buf, h->q[h->head], n < 65 ? n : 65);
			h->head = (h->head + 1) % QLEN;
			h->count--;
			pthread_mutex_unlock(&mu);
			if (nread)
				*nread = n < 65 ? n : 65;
			return 1;
		}
		pthread_mutex_unlock(&mu);
		if (sem_wait(&h->sem) != 0 && errno == EINTR)
			return 0;
	}
}

API int CloseHandle(intptr_t hf)
{
	struct handle *h;

	pthread_mutex_lock(&mu);
	h = gethandle(hf);
	if (h) {
		h->open = 0;
		free(h->q);
		h->q = NULL;
		sem_post(&h->sem);
	}
	pthread_mutex_unlock(&mu);
	return h != NULL;
}

/* ---- setupapi ---- */

struct devset { int model, count; };

struct ifdata { int cbSize; unsigned char guid[16]; int flags; void *reserved; };

API void *SetupDiGetClassDevs(const unsigned char *guid, const char *enumerator, void *parent, int flags)
{
	struct devset *s = malloc(sizeof *s);
	/* An enumeration takes milliseconds on Windows. The program starts each Worker and then spins
	   on while (!t.IsAlive); a Worker that finished before that check would leave it spinning. */
	usleep(10000);
	s->model = model();
	s->count = nodevice() ? 0 : 1;
	return s;
}
API void *SetupDiGetClassDevsA(const unsigned char *, const char *, void *, int) ALIAS(SetupDiGetClassDevs);

API int SetupDiEnumDeviceInterfaces(struct devset *s, void *info, const unsigned char *guid, int index,
	struct ifdata *d)
{
	if (!s || index < 0 || index >= s->count)
		return 0;
	memcpy(d->guid, guid, 16);
	d->flags = 1;
	d->reserved = NULL;
	return 1;
}

/* detail: int cbSize, then the path (char DevicePath[]) */
API int SetupDiGetDeviceInterfaceDetail(struct devset *s, struct ifdata *d, unsigned char *detail, int size,
	int *required, void *info)
{
	const char *p = devpath(s->model);
	int need = 4 + (int)strlen(p) + 1;

	if (required)
		*required = need;
	if (!detail || size < need)
		return 0;
	strcpy((char *)detail + 4, p);
	return 1;
}
API int SetupDiGetDeviceInterfaceDetailA(struct devset *, struct ifdata *, unsigned char *, int, int *, void *)
	ALIAS(SetupDiGetDeviceInterfaceDetail);

API int SetupDiDestroyDeviceInfoList(struct devset *s)
{
	free(s);
	return 1;
}

/* ---- hid ---- */

struct hidd_attributes { int Size; unsigned short VendorID, ProductID, VersionNumber; };

struct hidp_caps {
	unsigned short Usage, UsagePage, InputReportByteLength, OutputReportByteLength, FeatureReportByteLength;
	unsigned short Reserved[17];
	unsigned short NumberLinkCollectionNodes, NumberInputButtonCaps, NumberInputValueCaps,
		NumberInputDataIndices, NumberOutputButtonCaps, NumberOutputValueCaps, NumberOutputDataIndices,
		NumberFeatureButtonCaps, NumberFeatureValueCaps, NumberFeatureDataIndices;
};

static const struct hidp_caps caps = {
	.Usage = 0x01, .UsagePage = 0xFF00, .InputReportByteLength = 65, .OutputReportByteLength = 65,
	.NumberLinkCollectionNodes = 1, .NumberInputValueCaps = 1, .NumberInputDataIndices = 1,
	.NumberOutputValueCaps = 1, .NumberOutputDataIndices = 1,
};

API unsigned char HidD_GetAttributes(intptr_t hf, struct hidd_attributes *a)
{
	struct handle *h;

	pthread_mutex_lock(&mu);
	h = gethandle(hf);
	if (h) {
		a->VendorID = 0x1C4D;
		a->ProductID = h->model == 12 ? 0x0403 : 0x0502;
		a->VersionNumber = 0x0100;
	}
	pthread_mutex_unlock(&mu);
	return h != NULL;
}

API unsigned char HidD_GetPreparsedData(intptr_t hf, const void **pp)
{
	int ok;

	pthread_mutex_lock(&mu);
	ok = gethandle(hf) != NULL;
	pthread_mutex_unlock(&mu);
	*pp = ok ? &caps : NULL;
	return ok;
}

API unsigned char HidD_FreePreparsedData(void **pp)
{
	return 1;
}

API int HidP_GetCaps(const void *pp, struct hidp_caps *c)
{
	if (pp != &caps)
		return (int)0xC0110001;   /* HIDP_STATUS_INVALID_PREPARSED_DATA */
	*c = caps;
	return 0x00110000;            /* HIDP_STATUS_SUCCESS */
}

API unsigned char HidD_SetNumInputBuffers(intptr_t hf, int n)
{
	int ok;

	pthread_mutex_lock(&mu);
	ok = gethandle(hf) != NULL;
	pthread_mutex_unlock(&mu);
	return ok;
}

/* ---- test hooks ---- */

API int sim_last_command(unsigned char *buf65)
{
	int n;

	pthread_mutex_lock(&mu);
	memcpy(buf65, lastcmd, 65);
	n = nwrites;
	pthread_mutex_unlock(&mu);
	return n;
}

API int sim_query(const unsigned char *req65, unsigned char *reply65)
{
	int n;

	pthread_mutex_lock(&mu);
	n = answer(req65, reply65);
	pthread_mutex_unlock(&mu);
	return n;
}

API void sim_input(const unsigned char *report65)
{
	unsigned char r[65];

	memcpy(r, report65, 65);
	r[0] = 0;
	pthread_mutex_lock(&mu);
	queue(r);
	pthread_mutex_unlock(&mu);
}

/* ---- user32 over X11 ----
   FindWindow finds a top-level window of any client by its title. A Mono control's Handle is its X client window, a child of its X "whole" window, which carries
   the title. Mono turns a ClientMessage of type _SWF_PostMessageAtom (l[0] hwnd, l[1] message,
   l[2] wParam, l[3] lParam) into a window message for that Handle, so posting one reaches the
   control's WndProc as PostMessage does on Windows. */

static pthread_mutex_t xmu = PTHREAD_MUTEX_INITIALIZER;
static Display *xd;

static Display *xopen(void)
{
	if (!xd)
		xd = XOpenDisplay(NULL);
	return xd;
}

static void post(Display *d, Window w, long msg, long wp, long lp)
{
	XEvent e;

	memset(&e, 0, sizeof e);
	e.xclient.type = ClientMessage;
	e.xclient.window = w;
	e.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
	e.xclient.format = 32;
	e.xclient.data.l[0] = w;
	e.xclient.data.l[1] = msg;
	e.xclient.data.l[2] = wp;
	e.xclient.data.l[3] = lp;
	XSendEvent(d, w, False, NoEventMask, &e);
	XFlush(d);
}

static int has_title(Display *d, Window w, const char *title)
{
	Atom type;
	int format, same = 0;
	unsigned long n, after;
	unsigned char *p = NULL;
	char *name = NULL;

	if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 1024, False,
			XInternAtom(d, "UTF8_STRING", False), &type, &format, &n, &after, &p) == Success && p) {
		same = strcmp((char *)p, title) == 0;
		XFree(p);
		return same;
	}
	if (XFetchName(d, w, &name) && name) {
		same = strcmp(name, title) == 0;
		XFree(name);
	}
	return same;
}

/* top-level windows: children of the root, and of a window manager's frames */
static Window find_titled(Display *d, Window w, int depth, const char *title)
{
	Window root, parent, *kids = NULL, found = 0;
	unsigned int n;

	if (!XQueryTree(d, w, &root, &parent, &kids, &n))
		return 0;
	for (unsigned int i = 0; i < n && !found; i++) {
		if (has_title(d, kids[i], title))
			found = kids[i];
		if (!found && depth < 2)
			found = find_titled(d, kids[i], depth + 1, title);
	}
	if (kids)
		XFree(kids);
	return found;
}

API intptr_t FindWindow(const char *cls, const char *title)
{
	Window w = 0, root, parent, *kids = NULL;
	unsigned int n;

	if (!title)
		return 0;
	pthread_mutex_lock(&xmu);
	if (xopen()) {
		w = find_titled(xd, DefaultRootWindow(xd), 1, title);
		/* the Handle is the client window inside the titled one */
		if (w && XQueryTree(xd, w, &root, &parent, &kids, &n) && n > 0)
			w = kids[0];
		if (kids)
			XFree(kids);
	}
	pthread_mutex_unlock(&xmu);
	return w;
}
API intptr_t FindWindowA(const char *, const char *) ALIAS(FindWindow);

API int PostMessage(intptr_t hwnd, int msg, intptr_t wp, intptr_t lp)
{
	if (!hwnd)
		return 0;
	pthread_mutex_lock(&xmu);
	if (xopen())
		post(xd, hwnd, msg, wp, lp);
	pthread_mutex_unlock(&xmu);
	return xd != NULL;
}
API int PostMessageA(intptr_t, int, intptr_t, intptr_t) ALIAS(PostMessage);

struct copydata { intptr_t dwData; int cbData; const unsigned char *lpData; };

/* WM_COPYDATA: the COPYDATASTRUCT's dwData (8 bytes, little-endian) and cbData bytes are set as the
   8-bit property WM_COPYDATA of the window, then the message is posted with that atom as lParam. As
   on Windows the call returns once the receiver has taken the data, which it shows by deleting the
   property (reading it with delete set); it waits a second at most. */
static int send_copydata(Window w, intptr_t wp, const struct copydata *cd)
{
	int n = 8 + (cd->cbData > 0 ? cd->cbData : 0), done = 0;
	unsigned char *buf = malloc(n);
	Atom a;
	XEvent e;

	for (int i = 0; i < 8; i++)
		buf[i] = (unsigned char)((uint64_t)cd->dwData >> 8 * i);
	memcpy(buf + 8, cd->lpData, n - 8);
	pthread_mutex_lock(&xmu);
	if (xopen()) {
		a = XInternAtom(xd, "WM_COPYDATA", False);
		XSelectInput(xd, w, PropertyChangeMask);
		while (XCheckTypedWindowEvent(xd, w, PropertyNotify, &e))
			;
		XChangeProperty(xd, w, a, a, 8, PropModeReplace, buf, n);
		post(xd, w, 74, wp, a);
		for (int t = 0; t < 100 && !done; t++) {
			while (!done && XCheckTypedWindowEvent(xd, w, PropertyNotify, &e))
				done = e.xproperty.atom == a && e.xproperty.state == PropertyDelete;
			if (!done)
				usleep(10000);
		}
		XSelectInput(xd, w, NoEventMask);
		XFlush(xd);
	}
	pthread_mutex_unlock(&xmu);
	free(buf);
	return done;
}

/* other messages are posted: the caller does not wait for the window's answer */
API intptr_t SendMessage(intptr_t hwnd, uint32_t msg, intptr_t wp, intptr_t lp)
{
	if (msg == 74 && hwnd && lp)
		return send_copydata(hwnd, wp, (const struct copydata *)lp);
	PostMessage(hwnd, (int)msg, wp, lp);
	return 0;
}
API intptr_t SendMessageA(intptr_t, uint32_t, intptr_t, intptr_t) ALIAS(SendMessage);

API int SetForegroundWindow(intptr_t hwnd)
{
	Window w = hwnd, root, parent, *kids;
	unsigned int n;
	XWindowAttributes wa;
	XEvent e;

	if (!hwnd)
		return 0;
	pthread_mutex_lock(&xmu);
	if (xopen()) {
		/* a form's Handle sits in its titled top-level window */
		if (XQueryTree(xd, hwnd, &root, &parent, &kids, &n)) {
			if (kids)
				XFree(kids);
			if (parent != root)
				w = parent;
		}
		memset(&e, 0, sizeof e);
		e.xclient.type = ClientMessage;
		e.xclient.window = w;
		e.xclient.message_type = XInternAtom(xd, "_NET_ACTIVE_WINDOW", False);
		e.xclient.format = 32;
		e.xclient.data.l[0] = 2;
		XSendEvent(xd, DefaultRootWindow(xd), False, SubstructureRedirectMask | SubstructureNotifyMask, &e);
		XRaiseWindow(xd, w);
		if (XGetWindowAttributes(xd, hwnd, &wa) && wa.map_state == IsViewable)
			XSetInputFocus(xd, hwnd, RevertToParent, CurrentTime);
		XFlush(xd);
	}
	pthread_mutex_unlock(&xmu);
	return xd != NULL;
}

/* INPUT as on Windows: type, then the MOUSEINPUT of the union */
struct input {
	uint32_t type;
	struct { int32_t dx, dy; uint32_t mouseData, dwFlags, time; uintptr_t dwExtraInfo; } mi;
};

API uint32_t SendInput(uint32_t n, const unsigned char *inputs, int size)
{
	uint32_t i;

	pthread_mutex_lock(&xmu);
	if (!xopen()) {
		pthread_mutex_unlock(&xmu);
		return 0;
	}
	for (i = 0; i < n; i++) {
		const struct input *in = (const struct input *)(inputs + (size_t)i * size);
		uint32_t f = in->mi.dwFlags;
		if (in->type != 0)
			continue;
		if (f & 0x0001) {   /* MOVE */
			if (f & 0x8000) {   /* ABSOLUTE: 0..65535 over the screen */
				long w = DisplayWidth(xd, DefaultScreen(xd)), h = DisplayHeight(xd, DefaultScreen(xd));
				XTestFakeMotionEvent(xd, DefaultScreen(xd), (in->mi.dx * w + 32768) / 65536,
					(in->mi.dy * h + 32768) / 65536, CurrentTime);
			} else {
				XTestFakeRelativeMotionEvent(xd, in->mi.dx, in->mi.dy, CurrentTime);
			}
		}
		if (f & 0x0002)     /* LEFTDOWN */
			XTestFakeButtonEvent(xd, 1, True, CurrentTime);
		if (f & 0x0004)     /* LEFTUP */
			XTestFakeButtonEvent(xd, 1, False, CurrentTime);
	}
	XFlush(xd);
	pthread_mutex_unlock(&xmu);
	return n;
}

API int GetSystemMetrics(int index)
{
	int v = 0;

	switch (index) {
	case 0:    /* SM_CXSCREEN */
	case 1:    /* SM_CYSCREEN */
		pthread_mutex_lock(&xmu);
		if (xopen())
			v = index ? DisplayHeight(xd, DefaultScreen(xd)) : DisplayWidth(xd, DefaultScreen(xd));
		pthread_mutex_unlock(&xmu);
		return v;
	case 94:   /* SM_DIGITIZER: the module is an integrated multi-touch digitizer, ready */
		return nodevice() ? 0 : 0xC1;
	case 95:   /* SM_MAXIMUMTOUCHES */
		return nodevice() ? 0 : 10;
	}
	return 0;
}

API int ChangeDisplaySettings(void *devmode, int flags)
{
	return 0;   /* DISP_CHANGE_SUCCESSFUL */
}
API int ChangeDisplaySettingsA(void *, int) ALIAS(ChangeDisplaySettings);

/* ---- hot keys: passive key grabs on the root window, served by a thread with its own display;
   a press posts WM_HOTKEY (id in wParam) to the registered window ---- */

struct hotkey { Window hwnd; int id; long lparam; unsigned int mask; KeyCode code; };

static pthread_mutex_t hmu = PTHREAD_MUTEX_INITIALIZER;
static Display *hd;
static struct hotkey hks[16];
static int nhks;

static void grab(struct hotkey *k, int on)
{
	static const unsigned int extra[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
	for (int i = 0; i < 4; i++) {
		if (on)
			XGrabKey(hd, k->code, k->mask | extra[i], DefaultRootWindow(hd), False, GrabModeAsync, GrabModeAsync);
		else
			XUngrabKey(hd, k->code, k->mask | extra[i], DefaultRootWindow(hd));
	}
	XSync(hd, False);
}

static void *hotkey_thread(void *arg)
{
	struct pollfd p = { ConnectionNumber(hd), POLLIN, 0 };
	const unsigned int mods = ControlMask | ShiftMask | Mod1Mask | Mod4Mask;

	for (;;) {
		pthread_mutex_lock(&hmu);
		while (XPending(hd)) {
			XEvent e;
			XNextEvent(hd, &e);
			if (e.type != KeyPress)
				continue;
			for (int i = 0; i < nhks; i++)
				if (hks[i].code == e.xkey.keycode && hks[i].mask == (e.xkey.state & mods))
					post(hd, hks[i].hwnd, 0x0312, hks[i].id, hks[i].lparam);   /* WM_HOTKEY */
		}
		pthread_mutex_unlock(&hmu);
		poll(&p, 1, 100);
	}
	return NULL;
}

API int RegisterHotKey(intptr_t hwnd, int id, uint32_t mods, uint32_t vk)
{
	KeySym sym;
	struct hotkey *k;
	int ok = 0;

	if (vk >= 'A' && vk <= 'Z')
		sym = XK_a + (vk - 'A');
	else if (vk >= '0' && vk <= '9')
		sym = XK_0 + (vk - '0');
	else if (vk >= 0x70 && vk <= 0x7B)
		sym = XK_F1 + (vk - 0x70);
	else
		return 0;
	pthread_mutex_lock(&hmu);
	if (!hd && (hd = XOpenDisplay(NULL)))
		start_thread(hotkey_thread, NULL);
	if (hd && nhks < 16) {
		k = &hks[nhks++];
		k->hwnd = hwnd;
		k->id = id;
		k->lparam = (mods & 0xF) | vk << 16;
		k->mask = (mods & 1 ? Mod1Mask : 0) | (mods & 2 ? ControlMask : 0) | (mods & 4 ? ShiftMask : 0)
			| (mods & 8 ? Mod4Mask : 0);
		k->code = XKeysymToKeycode(hd, sym);
		grab(k, 1);
		ok = 1;
	}
	pthread_mutex_unlock(&hmu);
	return ok;
}

API int UnregisterHotKey(intptr_t hwnd, int id)
{
	int ok = 0;

	pthread_mutex_lock(&hmu);
	for (int i = 0; i < nhks; i++) {
		if (hks[i].hwnd == (Window)hwnd && hks[i].id == id) {
			grab(&hks[i], 0);
			hks[i] = hks[--nhks];
			ok = 1;
			break;
		}
	}
	pthread_mutex_unlock(&hmu);
	return ok;
}
