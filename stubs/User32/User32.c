/*
 * Stand-in for User32.dll's GetKeyState (a keyboard device these machines lack), for the terminal games.
 * Built with gcc into libUser32.so by User32.targets; Mono loads it for User32.dll.
 * On the first call it puts the terminal on standard input into non-canonical mode without echo (turned
 * back at exit or on a terminating signal). Each call reads what has been typed without waiting and reports an
 * arrow key (VK_LEFT 37, VK_UP 38, VK_RIGHT 39, VK_DOWN 40) as held, high bit set, once for each press.
 * Standard input that is no terminal (a pipe, /dev/null, closed) is read the same way, untouched.
 */
#include <poll.h>
#include <signal.h>
#include <termios.h>
#include <unistd.h>

static int started, raw;
static struct termios saved;
static int pending[4];	/* presses not yet reported, by VK - 37 */
static int escape;	/* bytes of an ESC [ or ESC O sequence read so far */
static const int arrow[4] = { 1, 3, 2, 0 };	/* VK - 37 of ESC [ A (up), B (down), C (right), D (left) */

/* Turns back on what start() turned off. Mono's console driver, when the game's Console.Clear set it up,
 * restores its own saved state at exit before this runs (a destructor runs after the atexit handlers). */
__attribute__((destructor)) static void restore(void)
{
	struct termios t;
	if (!raw || tcgetattr(STDIN_FILENO, &t) != 0)
		return;
	t.c_lflag |= saved.c_lflag & (ICANON | ECHO);
	t.c_cc[VMIN] = saved.c_cc[VMIN];
	t.c_cc[VTIME] = saved.c_cc[VTIME];
	tcsetattr(STDIN_FILENO, TCSANOW, &t);
}

static void on_signal(int sig)
{
	restore();
	signal(sig, SIG_DFL);
	raise(sig);
}

/* Ends the program on sig with the terminal restored, unless a handler (Mono's Ctrl-C one) is there. */
static void catch_signal(int sig)
{
	struct sigaction old;
	if (sigaction(sig, NULL, &old) == 0 && old.sa_handler == SIG_DFL)
		signal(sig, on_signal);
}

static void start(void)
{
	struct termios t;
	started = 1;
	if (tcgetattr(STDIN_FILENO, &saved) != 0)
		return;
	t = saved;
	t.c_lflag &= ~(ICANON | ECHO);
	t.c_cc[VMIN] = 0;
	t.c_cc[VTIME] = 0;
	raw = tcsetattr(STDIN_FILENO, TCSANOW, &t) == 0;
	catch_signal(SIGINT);
	catch_signal(SIGTERM);
	catch_signal(SIGHUP);
}

/* Reads every byte waiting on standard input and counts the arrow keys in it: ESC [ A..D or ESC O A..D. */
static void read_keys(void)
{
	struct pollfd p = { STDIN_FILENO, POLLIN, 0 };
	unsigned char c;
	while (poll(&p, 1, 0) > 0 && (p.revents & POLLIN) && read(STDIN_FILENO, &c, 1) == 1) {
		if (c == 27)
			escape = 1;
		else if (escape == 1 && (c == '[' || c == 'O'))
			escape = 2;
		else {
			if (escape == 2 && c >= 'A' && c <= 'D')
				pending[arrow[c - 'A']]++;
			escape = 0;
		}
	}
}

unsigned char GetKeyState(unsigned char vk)
{
	if (!started)
		start();
	read_keys();
	if (vk < 37 || vk > 40 || pending[vk - 37] == 0)
		return 0;
	pending[vk - 37]--;
	return 0x80;
}
