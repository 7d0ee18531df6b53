/* Stand-in for the Windows desktop (user32.dll): SystemParametersInfo with SPI_SETDESKWALLPAPER
   prints the wallpaper file it is given, on standard output.
   Build: gcc -shared -fPIC -o libuser32.so stubs/user32.c, then put libuser32.so beside
   MotivateDesktop.exe or on LD_LIBRARY_PATH. */
#include <stdio.h>

#define SPI_SETDESKWALLPAPER 20

int SystemParametersInfo(int action, int param, const char *value, int winIni)
{
    if (action != SPI_SETDESKWALLPAPER)
        return 0;
    printf("wallpaper: %s\n", value);
    fflush(stdout);
    return 1;
}
