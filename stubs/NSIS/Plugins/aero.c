/*
 * Stand-in for the Aero NSIS plugin (a Windows DLL that gives the installer window its look),
 * built into Aero.dll beside this file with Debian's mingw:
 *   i686-w64-mingw32-gcc -shared -Os -s -nostdlib -Wl,-e,_DllMain@12 -o Aero.dll aero.c
 * It exports Apply, the one function the published scripts call (Aero::Apply), which does
 * nothing, so an installer built with it keeps the plain look.
 */
#include <windows.h>

BOOL WINAPI DllMain(HINSTANCE instance, DWORD reason, LPVOID reserved)
{
	return TRUE;
}

__declspec(dllexport) void Apply(HWND parent, int stringSize, char *variables, void **stackTop, void *extra)
{
}
