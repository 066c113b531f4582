/* Stand-in for the two kernel32 calls the mod makes. Built as "kernel32.dll" beside the
 * assemblies; it reads and writes the calling process's own memory. */
#include <stdint.h>
#include <string.h>

int ReadProcessMemory(void *process, const void *address, void *buffer, int size, intptr_t *read)
{
    memcpy(buffer, address, size);
    *read = size;
    return 1;
}

int WriteProcessMemory(void *process, void *address, const void *buffer, int size, intptr_t *written)
{
    memcpy(address, buffer, size);
    *written = size;
    return 1;
}
