/* Stand-in for the two functions of the Windows profile API (kernel32) that cIniFile imports:
   GetPrivateProfileString and WritePrivateProfileString, on an INI file of [section] and
   key=value lines. Built as libkernel32.so beside the exe, where Mono finds DllImport("kernel32"). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *load(const char *path)
{
    FILE *f = fopen(path, "rb");
    char *text;
    long n;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    rewind(f);
    text = malloc(n + 1);
    text[fread(text, 1, n, f)] = 0;
    fclose(f);
    return text;
}

/* Returns the line of key in [section], or NULL, with *value at its value; *header is left at the
   end of the section's header line, or NULL when there is no such section. */
static char *find(char *text, const char *section, const char *key, char **header, char **value)
{
    size_t sl = strlen(section), kl = strlen(key);
    int in = 0;
    char *line, *end, *p;
    *header = NULL;
    for (line = text; *line; line = *end ? end + 1 : end)
    {
        end = line + strcspn(line, "\n");
        p = line + strspn(line, " \t");
        if (*p == '[')
        {
            in = !strncasecmp(p + 1, section, sl) && p[1 + sl] == ']';
            if (in)
                *header = p + 2 + sl;
        }
        else if (in && !strncasecmp(p, key, kl))
        {
            p += kl + strspn(p + kl, " \t");
            if (*p == '=')
            {
                *value = p + 1 + strspn(p + 1, " \t");
                return line;
            }
        }
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    char *text = load(path), *header, *value;
    const char *from = def ? def : "";
    size_t n;
    if (text && find(text, section, key, &header, &value))
        from = value;
    n = strcspn(from, "\r\n");
    while (n > 0 && (from[n - 1] == ' ' || from[n - 1] == '\t'))
        n--;
    if (n > (size_t)size - 1)
        n = size - 1;
    memcpy(ret, from, n);
    ret[n] = 0;
    free(text);
    return (int)n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char *text = load(path), *header, *value, *line;
    FILE *f;
    if (!text)
        text = calloc(1, 1);
    line = find(text, section, key, &header, &value);
    f = fopen(path, "wb");
    if (!f)
    {
        free(text);
        return 0;
    }
    if (line)
    {
        fwrite(text, 1, line - text, f);
        fprintf(f, "%s=%s%s", key, val, line + strcspn(line, "\r\n"));
    }
    else if (header)
    {
        fwrite(text, 1, header - text, f);
        fprintf(f, "\n%s=%s%s", key, val, header);
    }
    else
    {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n')
            fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    }
    fclose(f);
    free(text);
    return 1;
}
