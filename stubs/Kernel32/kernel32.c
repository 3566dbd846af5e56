/*
 * Stand-in for Windows' Kernel32.dll, not the real library: only GetVolumeInformation, which
 * ObvoRo.Ade calls and Linux lacks. It answers from this machine's root file system: the name it is
 * mounted from as the label, a serial number derived from the file system id, the longest file
 * name it takes and its type. Built as bin/libKernel32.so, which Mono finds for "Kernel32.dll".
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/statvfs.h>

static void copy(char *target, int size, const char *source)
{
    if (target == NULL || size <= 0) return;
    strncpy(target, source, (size_t)size - 1);
    target[size - 1] = '\0';
}

int GetVolumeInformation(const char *rootPathName, char *volumeNameBuffer, int volumeNameSize,
                         uint32_t *volumeSerialNumber, uint32_t *maximumComponentLength,
                         uint32_t *fileSystemFlags, char *fileSystemNameBuffer, int fileSystemNameSize)
{
    struct statvfs vfs;
    char device[256] = "", mountPoint[256], type[64] = "";
    FILE *mounts;
    (void)rootPathName;

    if (statvfs("/", &vfs) != 0) return 0;
    mounts = fopen("/proc/mounts", "r");
    if (mounts != NULL)
    {
        char d[256], t[64];
        while (fscanf(mounts, "%255s %255s %63s %*[^\n]", d, mountPoint, t) == 3)
        {
            if (strcmp(mountPoint, "/") == 0)
            {
                strcpy(device, d);
                strcpy(type, t);
            }
        }
        fclose(mounts);
    }

    copy(volumeNameBuffer, volumeNameSize, device);
    copy(fileSystemNameBuffer, fileSystemNameSize, type);
    if (volumeSerialNumber) *volumeSerialNumber = (uint32_t)(vfs.f_fsid ^ (vfs.f_fsid >> 32));
    if (maximumComponentLength) *maximumComponentLength = (uint32_t)vfs.f_namemax;
    if (fileSystemFlags) *fileSystemFlags = 0;
    return 1;
}
