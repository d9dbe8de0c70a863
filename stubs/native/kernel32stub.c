/*
 * Stand-in for kernel32.dll's LoadLibrary/GetProcAddress/FreeLibrary and for the two native
 * libraries the program loads through them: the chip maker's FT260 programming library
 * (FT260PROG.DLL, bound by FT260_NET/CALVOLOR.cs) and the VNC2 debugger library (VinDbg.dll,
 * bound by VinDbg/Debugger.cs). Built with gcc into libkernel32stub.so; Mono loads it for
 * "kernel32.dll" through the dllmap in FenvaNix.exe.config.
 *
 * The chips are emulated from the devices file named by FTD2XX_STUB_DEVICES:
 *   FT260 | <location id, hex> | <serial number> | <description> | <I2C EEPROM address, hex, or none>
 *   VNC2DBG | <interface name>
 * Other lines belong to the D2XX stand-in and are skipped.
 *
 * An FT260 with an EEPROM address has a 256-byte I2C EEPROM (erased to 0xFF, one-byte addressing);
 * every FT260 has 128 bytes of eFUSE (unburnt = 0) where a write can only set bits. Memory stays
 * with a chip (same location id and serial number) for the life of the process.
 *
 * The VNC2 debugger callbacks are called with the C calling convention:
 *   void cbPercent(int percent);   cbStatus is not called.
 */
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define EXPORT __attribute__((visibility("default")))

/* FT260PROG_STATUS, as the wrapper's enum */
enum {
    FT260PROG_OK = 0,
    FT260PROG_INVALID_HANDLE,
    FT260PROG_DEVICE_OPEN_FAIL,
    FT260PROG_DEVICE_NOT_OPENED,
    FT260PROG_DEVICE_CLOSE_FAIL,
    FT260PROG_INVALID_OFFSET,
    FT260PROG_NULL_BUFFER_POINTER,
    FT260PROG_INVALID_BUFFER_SIZE,
    FT260PROG_INVALID_INDEX,
    FT260PROG_DEVICE_MANAGER_ERROR,
    FT260PROG_EEPROM_INVALID_ADDR,
    FT260PROG_EEPROM_IO_ERROR,
    FT260PROG_EEPROM_NOT_EXIST,
    FT260PROG_OTHER_ERROR
};

/* FT260PROG_EEPROM_TYPE */
#define ONE_BYTE_ADDR_EEPROM 1
#define TWO_BYTE_ADDR_EEPROM 2

#define EEPROM_BYTES 256
#define EFUSE_BYTES 128

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---------------------------------------------------------------------------------------------
 * Devices file
 * ------------------------------------------------------------------------------------------- */

/* Splits one line into at most max trimmed fields; returns the count, 0 for blank/comment lines. */
static int split_line(char *line, char **fields, int max)
{
    char *p = line;
    int n = 0;
    while (isspace((unsigned char)*p))
        p++;
    if (*p == '\0' || *p == '#')
        return 0;
    while (n < max) {
        char *bar = strchr(p, '|');
        char *end;
        if (bar)
            *bar = '\0';
        while (isspace((unsigned char)*p))
            p++;
        end = p + strlen(p);
        while (end > p && isspace((unsigned char)end[-1]))
            *--end = '\0';
        fields[n++] = p;
        if (!bar)
            break;
        p = bar + 1;
    }
    return n;
}

/* Opens the devices file, or returns NULL when none is set or it can't be read. */
static FILE *open_devices_file(void)
{
    const char *name = getenv("FTD2XX_STUB_DEVICES");
    if (name == NULL || *name == '\0')
        return NULL;
    return fopen(name, "r");
}

/* ---------------------------------------------------------------------------------------------
 * FT260 chips
 * ------------------------------------------------------------------------------------------- */

struct ft260_chip {
    uint32_t loc_id;
    char serial[128];
    int has_eeprom;
    unsigned char eeprom_addr;
    unsigned char eeprom[EEPROM_BYTES];
    unsigned char efuse[EFUSE_BYTES];
    char path[300];
    struct ft260_chip *next;
};

static struct ft260_chip *all_chips;      /* every chip seen so far, kept for its memory */
static struct ft260_chip **listed;        /* chips of the last enumeration, in file order */
static uint32_t listed_count;
static int enumerated;

/* Open handles: the handle value is the slot index + 1; a free slot holds NULL. */
static struct ft260_chip **handles;
static size_t handle_slots;

static struct ft260_chip *find_or_add_chip(uint32_t loc_id, const char *serial)
{
    struct ft260_chip *c;
    for (c = all_chips; c; c = c->next)
        if (c->loc_id == loc_id && strcmp(c->serial, serial) == 0)
            return c;
    c = calloc(1, sizeof *c);
    c->loc_id = loc_id;
    snprintf(c->serial, sizeof c->serial, "%s", serial);
    memset(c->eeprom, 0xFF, sizeof c->eeprom);
    snprintf(c->path, sizeof c->path,
             "\\\\?\\hid#vid_0403&pid_6030#%x&%s#{4d1e55b2-f16f-11cf-88cb-001111000030}",
             loc_id, serial);
    c->next = all_chips;
    all_chips = c;
    return c;
}

/* Re-reads the devices file and rebuilds the list of attached FT260 chips. */
static void enumerate_chips(void)
{
    FILE *f = open_devices_file();
    char line[1024];
    char *fields[6];
    listed_count = 0;
    enumerated = 1;
    if (f == NULL)
        return;
    while (fgets(line, sizeof line, f)) {
        struct ft260_chip *c;
        line[strcspn(line, "\r\n")] = '\0';
        if (split_line(line, fields, 6) < 5 || strcmp(fields[0], "FT260") != 0)
            continue;
        c = find_or_add_chip((uint32_t)strtoul(fields[1], NULL, 16), fields[2]);
        c->has_eeprom = strcasecmp(fields[4], "none") != 0;
        c->eeprom_addr = c->has_eeprom ? (unsigned char)strtoul(fields[4], NULL, 16) : 0;
        listed = realloc(listed, (listed_count + 1) * sizeof *listed);
        listed[listed_count++] = c;
    }
    fclose(f);
}

static void *new_handle(struct ft260_chip *c)
{
    size_t i;
    for (i = 0; i < handle_slots && handles[i]; i++)
        ;
    if (i == handle_slots) {
        handles = realloc(handles, (handle_slots + 1) * sizeof *handles);
        handle_slots++;
    }
    handles[i] = c;
    return (void *)(uintptr_t)(i + 1);
}

/* The chip behind an open handle, or NULL when the handle is not open. */
static struct ft260_chip *chip_of(void *h)
{
    uintptr_t i = (uintptr_t)h;
    if (i == 0 || i > handle_slots)
        return NULL;
    return handles[i - 1];
}

/* Compares a UTF-16 string with an ASCII one, ignoring ASCII case as Windows paths do. */
static int path_equals(const uint16_t *wide, const char *ascii)
{
    for (; *wide && *ascii; wide++, ascii++)
        if (*wide > 0x7F || tolower((unsigned char)*wide) != tolower((unsigned char)*ascii))
            return 0;
    return *wide == 0 && *ascii == '\0';
}

static int FT260_GetNumberOfHIDDevices(uint32_t *numDevices)
{
    if (numDevices == NULL)
        return FT260PROG_NULL_BUFFER_POINTER;
    pthread_mutex_lock(&lock);
    enumerate_chips();
    *numDevices = listed_count;
    pthread_mutex_unlock(&lock);
    return FT260PROG_OK;
}

/* Writes the index'th device path as NUL-terminated UTF-16 into a buffer of bufferLength characters. */
static int FT260_GetDevicePath(uint16_t *buffer, uint32_t bufferLength, uint32_t deviceIndex)
{
    int status = FT260PROG_OK;
    if (buffer == NULL)
        return FT260PROG_NULL_BUFFER_POINTER;
    pthread_mutex_lock(&lock);
    if (!enumerated)
        enumerate_chips();
    if (deviceIndex >= listed_count) {
        status = FT260PROG_INVALID_INDEX;
    } else {
        const char *path = listed[deviceIndex]->path;
        size_t n = strlen(path), i;
        if (n + 1 > bufferLength) {
            status = FT260PROG_INVALID_BUFFER_SIZE;
        } else {
            for (i = 0; i <= n; i++)
                buffer[i] = (unsigned char)path[i];
        }
    }
    pthread_mutex_unlock(&lock);
    return status;
}

static int FT260_OpenByDevicePath(const uint16_t *devicePath, void **ftHandle)
{
    int status = FT260PROG_DEVICE_OPEN_FAIL;
    uint32_t i;
    if (devicePath == NULL || ftHandle == NULL)
        return FT260PROG_NULL_BUFFER_POINTER;
    pthread_mutex_lock(&lock);
    /* Only a chip still listed in the devices file (still plugged in) can be opened. */
    enumerate_chips();
    for (i = 0; i < listed_count; i++) {
        if (path_equals(devicePath, listed[i]->path)) {
            *ftHandle = new_handle(listed[i]);
            status = FT260PROG_OK;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return status;
}

static int FT260_Open(uint32_t index, void **ftHandle)
{
    int status = FT260PROG_INVALID_INDEX;
    if (ftHandle == NULL)
        return FT260PROG_NULL_BUFFER_POINTER;
    pthread_mutex_lock(&lock);
    if (!enumerated)
        enumerate_chips();
    if (index < listed_count) {
        *ftHandle = new_handle(listed[index]);
        status = FT260PROG_OK;
    }
    pthread_mutex_unlock(&lock);
    return status;
}

static int FT260_Close(void *ftHandle)
{
    int status = FT260PROG_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    if (chip_of(ftHandle)) {
        handles[(uintptr_t)ftHandle - 1] = NULL;
        status = FT260PROG_OK;
    }
    pthread_mutex_unlock(&lock);
    return status;
}

/* Checks that the address and addressing type match the chip's EEPROM (a 256-byte part with
 * one-byte addressing); any other address has no EEPROM answering on the I2C bus. */
static int FT260_EEPROM_Init(void *ftHandle, unsigned char eepromAddr, int eepromType)
{
    int status;
    struct ft260_chip *c;
    pthread_mutex_lock(&lock);
    c = chip_of(ftHandle);
    if (c == NULL)
        status = FT260PROG_INVALID_HANDLE;
    else if (!c->has_eeprom)
        status = FT260PROG_EEPROM_NOT_EXIST;
    else if (eepromAddr != c->eeprom_addr)
        status = FT260PROG_EEPROM_INVALID_ADDR;
    else if (eepromType != ONE_BYTE_ADDR_EEPROM)
        status = FT260PROG_EEPROM_IO_ERROR;
    else
        status = FT260PROG_OK;
    pthread_mutex_unlock(&lock);
    return status;
}

/* Finds the EEPROM bytes [offset, offset + size) of an open chip, or returns the failure status. */
static int eeprom_range(void *ftHandle, uint32_t offset, const void *buf, uint32_t size,
                        struct ft260_chip **chip)
{
    struct ft260_chip *c = chip_of(ftHandle);
    if (c == NULL)
        return FT260PROG_INVALID_HANDLE;
    if (!c->has_eeprom)
        return FT260PROG_EEPROM_NOT_EXIST;
    if (buf == NULL)
        return FT260PROG_NULL_BUFFER_POINTER;
    if (size == 0)
        return FT260PROG_INVALID_BUFFER_SIZE;
    if (offset >= EEPROM_BYTES || size > EEPROM_BYTES - offset)
        return FT260PROG_INVALID_OFFSET;
    *chip = c;
    return FT260PROG_OK;
}

static int FT260_EEPROM_Write(void *ftHandle, uint32_t offset, const unsigned char *writeBuffer,
                              uint32_t sizeOfBuf)
{
    struct ft260_chip *c;
    int status;
    pthread_mutex_lock(&lock);
    status = eeprom_range(ftHandle, offset, writeBuffer, sizeOfBuf, &c);
    if (status == FT260PROG_OK)
        memcpy(c->eeprom + offset, writeBuffer, sizeOfBuf);
    pthread_mutex_unlock(&lock);
    return status;
}

static int FT260_EEPROM_Read(void *ftHandle, uint32_t offset, unsigned char *readBuffer,
                             uint32_t sizeOfBuf)
{
    struct ft260_chip *c;
    int status;
    pthread_mutex_lock(&lock);
    status = eeprom_range(ftHandle, offset, readBuffer, sizeOfBuf, &c);
    if (status == FT260PROG_OK)
        memcpy(readBuffer, c->eeprom + offset, sizeOfBuf);
    pthread_mutex_unlock(&lock);
    return status;
}

/* The configuration in use comes from the EEPROM when the chip has one, else from its eFUSE. */
static int FT260_GetCurrentConfigData(void *ftHandle, uint32_t offset, unsigned char *readBuffer,
                                      uint32_t sizeOfBuf)
{
    struct ft260_chip *c;
    int status = FT260PROG_OK;
    pthread_mutex_lock(&lock);
    c = chip_of(ftHandle);
    if (c == NULL) {
        status = FT260PROG_INVALID_HANDLE;
    } else if (readBuffer == NULL) {
        status = FT260PROG_NULL_BUFFER_POINTER;
    } else if (sizeOfBuf == 0) {
        status = FT260PROG_INVALID_BUFFER_SIZE;
    } else {
        const unsigned char *config = c->has_eeprom ? c->eeprom : c->efuse;
        uint32_t size = c->has_eeprom ? EEPROM_BYTES : EFUSE_BYTES;
        if (offset >= size || sizeOfBuf > size - offset)
            status = FT260PROG_INVALID_OFFSET;
        else
            memcpy(readBuffer, config + offset, sizeOfBuf);
    }
    pthread_mutex_unlock(&lock);
    return status;
}

/* Fills the 8-byte status structure: the EEPROM's I2C address, its type and 6 reserved zero bytes. */
static int FT260_EEPROM_GetStatus(void *ftHandle, unsigned char *statusBuffer)
{
    struct ft260_chip *c;
    int status = FT260PROG_OK;
    pthread_mutex_lock(&lock);
    c = chip_of(ftHandle);
    if (c == NULL) {
        status = FT260PROG_INVALID_HANDLE;
    } else if (statusBuffer == NULL) {
        status = FT260PROG_NULL_BUFFER_POINTER;
    } else if (!c->has_eeprom) {
        status = FT260PROG_EEPROM_NOT_EXIST;
    } else {
        statusBuffer[0] = c->eeprom_addr;
        statusBuffer[1] = ONE_BYTE_ADDR_EEPROM;
        memset(statusBuffer + 2, 0, 6);
    }
    pthread_mutex_unlock(&lock);
    return status;
}

/* Burns one fuse byte: bits already set stay set. */
static int FT260_EFUSE_Write(void *ftHandle, unsigned char index, unsigned char value)
{
    struct ft260_chip *c;
    int status = FT260PROG_OK;
    pthread_mutex_lock(&lock);
    c = chip_of(ftHandle);
    if (c == NULL)
        status = FT260PROG_INVALID_HANDLE;
    else if (index >= EFUSE_BYTES)
        status = FT260PROG_INVALID_OFFSET;
    else
        c->efuse[index] |= value;
    pthread_mutex_unlock(&lock);
    return status;
}

/* Copies all 128 fuse bytes into eFuseData. */
static int FT260_EFUSE_Read(void *ftHandle, unsigned char *eFuseData)
{
    struct ft260_chip *c;
    int status = FT260PROG_OK;
    pthread_mutex_lock(&lock);
    c = chip_of(ftHandle);
    if (c == NULL)
        status = FT260PROG_INVALID_HANDLE;
    else if (eFuseData == NULL)
        status = FT260PROG_NULL_BUFFER_POINTER;
    else
        memcpy(eFuseData, c->efuse, EFUSE_BYTES);
    pthread_mutex_unlock(&lock);
    return status;
}

/* ---------------------------------------------------------------------------------------------
 * VNC2 debugger
 * ------------------------------------------------------------------------------------------- */

struct vnc2 {
    char name[256];
    unsigned char *flash;
    size_t flash_size;
    struct vnc2 *next;
};

static struct vnc2 *all_vnc2;

/* The emulated VNC2 behind a debugger interface listed in the devices file, or NULL. */
static struct vnc2 *find_interface(const char *name)
{
    FILE *f = open_devices_file();
    char line[1024];
    char *fields[3];
    int found = 0;
    struct vnc2 *v;
    if (f == NULL || name == NULL) {
        if (f)
            fclose(f);
        return NULL;
    }
    while (!found && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = '\0';
        if (split_line(line, fields, 3) >= 2 && strcmp(fields[0], "VNC2DBG") == 0
            && strcmp(fields[1], name) == 0)
            found = 1;
    }
    fclose(f);
    if (!found)
        return NULL;
    for (v = all_vnc2; v; v = v->next)
        if (strcmp(v->name, name) == 0)
            return v;
    v = calloc(1, sizeof *v);
    snprintf(v->name, sizeof v->name, "%s", name);
    v->next = all_vnc2;
    all_vnc2 = v;
    return v;
}

/* Loads the ROM image into the VNC2's flash at offset. Returns 0 on success, 1 for an unknown
 * interface, 2 when the image can't be read or is empty. */
static int dbgLoadROMFile(const char *romPath, const char *HWIFName, int32_t unlock,
                          uint32_t offset, void *cbStatus, void (*cbPercent)(int))
{
    struct vnc2 *v;
    FILE *f;
    unsigned char *image = NULL;
    size_t size = 0, done;
    char block[4096];
    size_t n;
    (void)unlock;
    (void)cbStatus;

    pthread_mutex_lock(&lock);
    v = find_interface(HWIFName);
    pthread_mutex_unlock(&lock);
    if (v == NULL)
        return 1;
    f = romPath ? fopen(romPath, "rb") : NULL;
    if (f == NULL)
        return 2;
    while ((n = fread(block, 1, sizeof block, f)) > 0) {
        image = realloc(image, size + n);
        memcpy(image + size, block, n);
        size += n;
    }
    fclose(f);
    if (size == 0)
        return 2;

    pthread_mutex_lock(&lock);
    if (v->flash_size < offset + size) {
        v->flash = realloc(v->flash, offset + size);
        memset(v->flash + v->flash_size, 0xFF, offset + size - v->flash_size);
        v->flash_size = offset + size;
    }
    pthread_mutex_unlock(&lock);
    /* The image goes into flash block by block, reporting the share done after each block. */
    for (done = 0; done < size; done += n) {
        n = size - done < sizeof block ? size - done : sizeof block;
        pthread_mutex_lock(&lock);
        memcpy(v->flash + offset + done, image + done, n);
        pthread_mutex_unlock(&lock);
        if (cbPercent)
            cbPercent((int)((done + n) * 100 / size));
    }
    free(image);
    return 0;
}

/* Resets the VNC2 behind a known interface: 0 when the interface is listed, 1 when not. */
static int dbgReset(const char *HWIFName, int32_t run)
{
    struct vnc2 *v;
    (void)run;
    pthread_mutex_lock(&lock);
    v = find_interface(HWIFName);
    pthread_mutex_unlock(&lock);
    return v ? 0 : 1;
}

/* ---------------------------------------------------------------------------------------------
 * kernel32
 * ------------------------------------------------------------------------------------------- */

struct export {
    const char *name;
    void *fn;
};

static const struct export ft260prog_exports[] = {
    { "_FT260_GetNumberOfHIDDevices@4", (void *)FT260_GetNumberOfHIDDevices },
    { "_FT260_GetDevicePath@12", (void *)FT260_GetDevicePath },
    { "_FT260_OpenByDevicePath@8", (void *)FT260_OpenByDevicePath },
    { "_FT260_Open@8", (void *)FT260_Open },
    { "_FT260_Close@4", (void *)FT260_Close },
    { "_FT260_EEPROM_Init@12", (void *)FT260_EEPROM_Init },
    { "_FT260_EEPROM_Write@16", (void *)FT260_EEPROM_Write },
    { "_FT260_EEPROM_Read@16", (void *)FT260_EEPROM_Read },
    { "_FT260_GetCurrentConfigData@16", (void *)FT260_GetCurrentConfigData },
    { "_FT260_EEPROM_GetStatus@8", (void *)FT260_EEPROM_GetStatus },
    { "_FT260_EFUSE_Write@12", (void *)FT260_EFUSE_Write },
    { "_FT260_EFUSE_Read@8", (void *)FT260_EFUSE_Read },
    { NULL, NULL }
};

static const struct export vindbg_exports[] = {
    { "dbgLoadROMFile", (void *)dbgLoadROMFile },
    { "dbgReset", (void *)dbgReset },
    { NULL, NULL }
};

struct library {
    const char *file_name;
    const struct export *exports;
};

static const struct library libraries[] = {
    { "FT260PROG.DLL", ft260prog_exports },
    { "VinDbg.dll", vindbg_exports },
};

#define LIBRARY_COUNT (sizeof libraries / sizeof libraries[0])

/* Returns a handle (pointer into the library table) for the two known library file names,
 * with or without a directory, matched case-insensitively; NULL for any other. */
EXPORT void *LoadLibrary(const char *dllToLoad)
{
    const char *file = dllToLoad, *p;
    size_t i;
    if (dllToLoad == NULL)
        return NULL;
    for (p = dllToLoad; *p; p++)
        if (*p == '\\' || *p == '/')
            file = p + 1;
    for (i = 0; i < LIBRARY_COUNT; i++)
        if (strcasecmp(file, libraries[i].file_name) == 0)
            return (void *)&libraries[i];
    return NULL;
}

static const struct library *library_of(void *hModule)
{
    size_t i;
    for (i = 0; i < LIBRARY_COUNT; i++)
        if (hModule == (void *)&libraries[i])
            return &libraries[i];
    return NULL;
}

/* Returns the stand-in function exported under exactly that name, or NULL. */
EXPORT void *GetProcAddress(void *hModule, const char *procedureName)
{
    const struct library *lib = library_of(hModule);
    const struct export *e;
    if (lib == NULL || procedureName == NULL)
        return NULL;
    for (e = lib->exports; e->name; e++)
        if (strcmp(e->name, procedureName) == 0)
            return e->fn;
    return NULL;
}

/* Succeeds (non-zero) for a handle LoadLibrary gave out. */
EXPORT int FreeLibrary(void *hModule)
{
    return library_of(hModule) != NULL;
}
