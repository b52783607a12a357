/* Stand-in for the two Windows API functions the program imports and Mono lacks:
 * SHGetSpecialFolderPath (shell32) and GetPrivateProfileString (kernel32). Built by the build
 * with gcc into libwin32.so and mapped by <dllmap> in the .dll.config of each assembly that
 * imports them. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The common documents folder comes from the setting COMMON_DOCUMENTS, else the current folder. */
int SHGetSpecialFolderPath(void *owner, char *path, int folder, int create)
{
    const char *dir = getenv("COMMON_DOCUMENTS");
    (void)owner; (void)folder; (void)create;
    if (dir == NULL || *dir == '\0')
        dir = ".";
    snprintf(path, 260, "%s", dir);
    return 1;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* Copies at most size-1 characters of the value (or of the default, or "" when the section or
 * key is missing) and returns how many it copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char path[4096], line[4096], *p, *value = NULL;
    const char *found = def ? def : "";
    int in_section = 0, n;
    FILE *f;

    snprintf(path, sizeof path, "%s", file);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f))
    {
        p = trim(line);
        if (*p == '[')
        {
            char *close = strchr(p, ']');
            if (close)
                *close = '\0';
            in_section = strcasecmp(trim(p + 1), section) == 0;
        }
        else if (in_section && *p != ';' && (value = strchr(p, '=')) != NULL)
        {
            *value = '\0';
            if (strcasecmp(trim(p), key) == 0)
            {
                found = trim(value + 1);
                break;
            }
        }
    }
    if (size <= 0)
        n = 0;
    else
    {
        n = (int)strlen(found);
        if (n > size - 1)
            n = size - 1;
        memcpy(ret, found, n);
        ret[n] = '\0';
    }
    if (f)
        fclose(f);
    return n;
}
