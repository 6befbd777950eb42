/*
 * Stand-in for kernel32.dll's GetCPInfoExW, which the .NET Framework build of
 * System.Text.Encoding.CodePages calls (CodePagesEncodingProvider.SystemDefaultCodePage) once
 * AngleSharp, parsing the plugin catalogue, has registered that provider; SharpZipLib then asks for
 * the system's default code page whenever it reads a zip (plugins, .antx files). Built as
 * libkernel32.so, the name Mono probes for "kernel32.dll" next to the program.
 *
 * It reports the ANSI code page of this system: Linux (and Mono's Encoding.Default) keep text in
 * UTF-8, code page 65001. Other code pages are not described (FALSE), as nothing here asks for them.
 */
#include <stdint.h>
#include <string.h>

#define CP_ACP 0
#define CP_OEMCP 1
#define CP_THREAD_ACP 3
#define CP_UTF8 65001

typedef struct {
    uint32_t MaxCharSize;
    uint8_t DefaultChar[2];
    uint8_t LeadByte[12];
    uint16_t UnicodeDefaultChar;
    uint32_t CodePage;
    uint16_t CodePageName[260];
} CPINFOEXW;

int32_t GetCPInfoExW(uint32_t codePage, uint32_t flags, CPINFOEXW *info)
{
    static const char name[] = "65001 (UTF-8)";
    if (codePage != CP_ACP && codePage != CP_OEMCP && codePage != CP_THREAD_ACP && codePage != CP_UTF8)
        return 0;
    memset(info, 0, sizeof *info);
    info->MaxCharSize = 4;
    info->DefaultChar[0] = '?';
    info->UnicodeDefaultChar = '?';
    info->CodePage = CP_UTF8;
    for (size_t i = 0; i < sizeof name - 1; i++)
        info->CodePageName[i] = (uint16_t)name[i];
    return 1;
}
