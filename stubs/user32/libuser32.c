// Stand-in for user32.dll's ShowScrollBar: Mono draws the scroll bars of its own controls, so there is no native bar to show or hide.
int ShowScrollBar(void *hwnd, int bar, int show)
{
    return hwnd != 0;
}
