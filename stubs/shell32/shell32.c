/*
 * Stands in for Windows' shell32.dll under Mono: SHGetKnownFolderPath, which frmFTPData calls for
 * the user's Downloads folder (the only folder the program asks for, so the id is not read).
 * It gives $HOME/Downloads, creating it when missing since Windows always has it, as a UTF-16
 * string allocated with malloc, because Mono's Marshal.FreeCoTaskMem frees it with free.
 * Built by .ci/run and stubs/start.sh: gcc -shared -fPIC -o libshell32.so shell32.c
 */
#include <iconv.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

int SHGetKnownFolderPath(const void *id, int flags, void *token, uint16_t **path)
{
    const char *home = getenv("HOME");
    char dir[4096];
    size_t in_left, out_left;
    char *in = dir, *out;
    iconv_t utf8_to_utf16;

    (void)id; (void)flags; (void)token;
    *path = NULL;
    if (home == NULL || strlen(home) + sizeof "/Downloads" > sizeof dir)
        return -1;
    strcpy(dir, home);
    strcat(dir, "/Downloads");
    mkdir(dir, 0755);

    /* a UTF-16 string never has more units than its UTF-8 form has bytes */
    in_left = strlen(dir);
    out_left = (in_left + 1) * sizeof(uint16_t);
    *path = calloc(in_left + 1, sizeof(uint16_t));
    out = (char *)*path;
    utf8_to_utf16 = iconv_open("UTF-16LE", "UTF-8");
    if (*path == NULL || utf8_to_utf16 == (iconv_t)-1)
        return -1;
    iconv(utf8_to_utf16, &in, &in_left, &out, &out_left);
    iconv_close(utf8_to_utf16);
    return 0;
}
