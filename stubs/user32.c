/*
 * Stand-in for the two functions of Windows' user32.dll that FileThreads calls; Mono maps
 * user32.dll to this library (see src/App.config). There is no Windows window manager here, and
 * the editor stand-in has no window: its handle is 0, which no window owns, so neither function
 * brings a window forward and both say so.
 */
int SwitchToThisWindow(int hWnd, int chState)
{
    return hWnd != 0;
}

int SetForegroundWindow(void *hWnd)
{
    return hWnd != 0;
}
