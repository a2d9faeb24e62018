/* Stand-in for the Windows user library user32.dll, for the key-state call that 028's
 * KeyActionProvider makes (GetKeyState). It answers from this machine's X display ($DISPLAY):
 * a key is down while the X server reports one of its keys held (XQueryKeymap; mouse buttons
 * from XQueryPointer), and Caps Lock, Num Lock and Scroll Lock are toggled while their keyboard
 * indicator is on. Like GetKeyState it returns 0x8000 | state for a held key and bit 0 for a
 * toggled one; the state is the keyboard's at the moment of the call. Without a display every
 * key is up. */
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <pthread.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;

/* The X keysyms of a Windows virtual-key code; 0 ends the list. */
static int keysyms_of(int vk, KeySym *ks)
{
    ks[0] = ks[1] = ks[2] = NoSymbol;
    if (vk >= '0' && vk <= '9') { ks[0] = XK_0 + (vk - '0'); return 1; }
    if (vk >= 'A' && vk <= 'Z') { ks[0] = XK_a + (vk - 'A'); return 1; }
    if (vk >= 0x60 && vk <= 0x69) { ks[0] = XK_KP_0 + (vk - 0x60); return 1; }
    if (vk >= 0x70 && vk <= 0x87) { ks[0] = XK_F1 + (vk - 0x70); return 1; }
    switch (vk) {
    case 0x08: ks[0] = XK_BackSpace; break;
    case 0x09: ks[0] = XK_Tab; ks[1] = XK_ISO_Left_Tab; break;
    case 0x0C: ks[0] = XK_Clear; break;
    case 0x0D: ks[0] = XK_Return; ks[1] = XK_KP_Enter; break;
    case 0x10: ks[0] = XK_Shift_L; ks[1] = XK_Shift_R; break;
    case 0x11: ks[0] = XK_Control_L; ks[1] = XK_Control_R; break;
    case 0x12: ks[0] = XK_Alt_L; ks[1] = XK_Alt_R; ks[2] = XK_ISO_Level3_Shift; break;
    case 0x13: ks[0] = XK_Pause; break;
    case 0x14: ks[0] = XK_Caps_Lock; break;
    case 0x1B: ks[0] = XK_Escape; break;
    case 0x20: ks[0] = XK_space; break;
    case 0x21: ks[0] = XK_Prior; break;
    case 0x22: ks[0] = XK_Next; break;
    case 0x23: ks[0] = XK_End; break;
    case 0x24: ks[0] = XK_Home; break;
    case 0x25: ks[0] = XK_Left; break;
    case 0x26: ks[0] = XK_Up; break;
    case 0x27: ks[0] = XK_Right; break;
    case 0x28: ks[0] = XK_Down; break;
    case 0x2C: ks[0] = XK_Print; break;
    case 0x2D: ks[0] = XK_Insert; break;
    case 0x2E: ks[0] = XK_Delete; break;
    case 0x5B: ks[0] = XK_Super_L; break;
    case 0x5C: ks[0] = XK_Super_R; break;
    case 0x5D: ks[0] = XK_Menu; break;
    case 0x6A: ks[0] = XK_KP_Multiply; break;
    case 0x6B: ks[0] = XK_KP_Add; break;
    case 0x6C: ks[0] = XK_KP_Separator; break;
    case 0x6D: ks[0] = XK_KP_Subtract; break;
    case 0x6E: ks[0] = XK_KP_Decimal; break;
    case 0x6F: ks[0] = XK_KP_Divide; break;
    case 0x90: ks[0] = XK_Num_Lock; break;
    case 0x91: ks[0] = XK_Scroll_Lock; break;
    case 0xA0: ks[0] = XK_Shift_L; break;
    case 0xA1: ks[0] = XK_Shift_R; break;
    case 0xA2: ks[0] = XK_Control_L; break;
    case 0xA3: ks[0] = XK_Control_R; break;
    case 0xA4: ks[0] = XK_Alt_L; break;
    case 0xA5: ks[0] = XK_Alt_R; ks[1] = XK_ISO_Level3_Shift; break;
    case 0xBA: ks[0] = XK_semicolon; break;
    case 0xBB: ks[0] = XK_equal; break;
    case 0xBC: ks[0] = XK_comma; break;
    case 0xBD: ks[0] = XK_minus; break;
    case 0xBE: ks[0] = XK_period; break;
    case 0xBF: ks[0] = XK_slash; break;
    case 0xC0: ks[0] = XK_grave; break;
    case 0xDB: ks[0] = XK_bracketleft; break;
    case 0xDC: ks[0] = XK_backslash; break;
    case 0xDD: ks[0] = XK_bracketright; break;
    case 0xDE: ks[0] = XK_apostrophe; break;
    default: return 0;
    }
    return 1;
}

/* Mouse buttons: VK_LBUTTON, VK_RBUTTON, VK_MBUTTON. */
static unsigned int button_mask_of(int vk)
{
    switch (vk) {
    case 0x01: return Button1Mask;
    case 0x02: return Button3Mask;
    case 0x04: return Button2Mask;
    default: return 0;
    }
}

static const char *indicator_of(int vk)
{
    switch (vk) {
    case 0x14: return "Caps Lock";
    case 0x90: return "Num Lock";
    case 0x91: return "Scroll Lock";
    default: return 0;
    }
}

short GetKeyState(int nVirtKey)
{
    short state = 0;
    KeySym ks[3];
    pthread_mutex_lock(&lock);
    if (display == NULL)
        display = XOpenDisplay(NULL);
    if (display != NULL) {
        unsigned int button = button_mask_of(nVirtKey);
        const char *indicator = indicator_of(nVirtKey);
        if (button) {
            Window root, child;
            int rx, ry, wx, wy;
            unsigned int mask = 0;
            XQueryPointer(display, DefaultRootWindow(display), &root, &child, &rx, &ry, &wx, &wy, &mask);
            if (mask & button)
                state |= (short)0x8000;
        } else if (keysyms_of(nVirtKey, ks)) {
            char keys[32];
            int i;
            XQueryKeymap(display, keys);
            for (i = 0; i < 3 && ks[i] != NoSymbol; i++) {
                KeyCode code = XKeysymToKeycode(display, ks[i]);
                if (code != 0 && (keys[code / 8] & (1 << (code % 8))))
                    state |= (short)0x8000;
            }
        }
        if (indicator) {
            Bool on = False;
            if (XkbGetNamedIndicator(display, XInternAtom(display, indicator, False), NULL, &on, NULL, NULL) && on)
                state |= 1;
        }
    }
    pthread_mutex_unlock(&lock);
    return state;
}
