/* Stand-in for mscoree.dll, the .NET Framework's runtime shim, which exists on Windows alone.
   It holds GetCORSystemDirectory only: it answers the folder that holds this library, where the
   stand-in for ngen.exe lies beside it. Built by gcc as libmscoree.so, which Mono loads for
   "mscoree.dll" from the folder of NativeCodeBuilder.exe. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <iconv.h>
#include <stdint.h>
#include <string.h>

#define E_FAIL 0x80004005
#define E_NOT_SUFFICIENT_BUFFER 0x8007007A

/* Buffer takes UTF-16 characters, BufferLength counts them; Length gets the characters written,
   the terminating zero among them. */
int GetCORSystemDirectory(uint16_t *Buffer, int BufferLength, int *Length)
{
    Dl_info info;
    char dir[4096];
    uint16_t wide[4096];
    if (!dladdr((void *)GetCORSystemDirectory, &info) || strlen(info.dli_fname) >= sizeof dir)
        return E_FAIL;
    strcpy(dir, info.dli_fname);
    char *slash = strrchr(dir, '/');
    if (slash == NULL)
        strcpy(dir, "./");
    else
        slash[1] = '\0';

    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
    if (cd == (iconv_t)-1)
        return E_FAIL;
    char *in = dir, *out = (char *)wide;
    size_t inleft = strlen(dir), outleft = sizeof wide - sizeof wide[0];
    size_t done = iconv(cd, &in, &inleft, &out, &outleft);
    iconv_close(cd);
    if (done == (size_t)-1)
        return E_FAIL;
    int count = (int)((uint16_t *)out - wide) + 1;
    if (Buffer == NULL || count > BufferLength)
        return E_NOT_SUFFICIENT_BUFFER;
    wide[count - 1] = 0;
    memcpy(Buffer, wide, count * sizeof wide[0]);
    *Length = count;
    return 0;
}
