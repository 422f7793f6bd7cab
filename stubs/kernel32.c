/*
 * Stand-in for the one Windows kernel32 call the program makes, GetVolumeInformation, for
 * running under Mono where there are no drive letters. It reports the low 32 bits of the
 * filesystem id of "/" as the volume serial and leaves the name buffers empty. The path asked
 * for is not used. Built to libkernel32.so and mapped in App.config.
 */
#include <stdint.h>
#include <sys/statvfs.h>

int64_t GetVolumeInformation(const char *pathName,
                             char *volumeNameBuffer, uint32_t volumeNameSize,
                             uint32_t *volumeSerialNumber,
                             uint32_t *maximumComponentLength,
                             uint32_t *fileSystemFlags,
                             char *fileSystemNameBuffer, uint32_t fileSystemNameSize)
{
    struct statvfs info;

    (void)pathName;
    if (statvfs("/", &info) != 0)
        return 0;

    *volumeSerialNumber = (uint32_t)info.f_fsid;
    *maximumComponentLength = (uint32_t)info.f_namemax;
    *fileSystemFlags = 0;
    if (volumeNameSize > 0)
        volumeNameBuffer[0] = '\0';
    if (fileSystemNameSize > 0)
        fileSystemNameBuffer[0] = '\0';
    return 1;
}
