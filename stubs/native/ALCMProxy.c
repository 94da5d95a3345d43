/* Stand-in for ALCMProxy.dll, the product module loader, built as libALCMProxy.so. A module's file
   name is read relative to this library's own folder, with '\' read as '/'. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

void *LoadUpdateLibraryW(const char *productName, int productLength, const uint16_t *fileName, int fileNameBytes)
{
    char path[4096];
    Dl_info self;
    size_t n = 0;
    int i, count = fileNameBytes / 2;

    if (productName == NULL || productLength <= 0 || fileName == NULL || count <= 0)
        return NULL;
    if (dladdr((void *)LoadUpdateLibraryW, &self) && strrchr(self.dli_fname, '/') != NULL) {
        n = strrchr(self.dli_fname, '/') - self.dli_fname + 1;
        if (n >= sizeof path)
            return NULL;
        memcpy(path, self.dli_fname, n);
    }
    /* The UTF-16 file name is written out as UTF-8. */
    for (i = 0; i < count; i++) {
        uint32_t c = fileName[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < count)
            c = 0x10000 + ((c - 0xD800) << 10) + (fileName[++i] - 0xDC00);
        if (n + 5 >= sizeof path)
            return NULL;
        if (c == '\\')
            path[n++] = '/';
        else if (c < 0x80)
            path[n++] = (char)c;
        else if (c < 0x800) {
            path[n++] = (char)(0xC0 | c >> 6);
            path[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            path[n++] = (char)(0xE0 | c >> 12);
            path[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            path[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            path[n++] = (char)(0xF0 | c >> 18);
            path[n++] = (char)(0x80 | (c >> 12 & 0x3F));
            path[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            path[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    path[n] = '\0';
    return dlopen(path, RTLD_NOW | RTLD_LOCAL);
}

int FreeUpdateLibrary(void *module)
{
    return module != NULL && dlclose(module) == 0;
}
