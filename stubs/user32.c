/* Stand-in for Windows' user32.dll under Mono: the two calls with which DetailForm drags its
   borderless window. They only return; moving the window is the window manager's work here.
   Build: gcc -shared -fPIC -o stubs/libuser32.so stubs/user32.c, found through LD_LIBRARY_PATH. */

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}
