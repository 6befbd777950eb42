/*
 * Stand-in for user32.dll's GetGuiResources, which AnnotationPro.Shared's Utils.GetGDIObjectCount
 * calls every second for the editor's GDI label. Built as libuser32.so, the name Mono probes for
 * "user32.dll" next to AnnotationPro.Shared.dll.
 *
 * Linux keeps no count of a process's GDI objects (under Mono they are libgdiplus objects in the
 * process and resources of the X server). The nearest count the kernel keeps is the process's
 * open handles, so that is what it returns: the entries of /proc/self/fd, for the calling process
 * whatever handle and flags are passed.
 */
#include <dirent.h>
#include <stdint.h>

uint32_t GetGuiResources(void *process, uint32_t flags)
{
    DIR *dir = opendir("/proc/self/fd");
    if (!dir) return 0;
    uint32_t count = 0;
    struct dirent *e;
    while ((e = readdir(dir))) {
        if (e->d_name[0] != '.') count++;
    }
    closedir(dir);
    return count - 1; /* the descriptor of the listing itself */
}
