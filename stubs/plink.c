/*
 * Stand-in for the pricing library's native DLL that ConnectingtoDDP imports. A dllmap in
 * WizardConfigurations.dll.config sends the DllImport's path here. Each function returns, as
 * malloc'ed text, the rest of the line "NAME=..." for it in the file named by PLINK_DATA, or
 * empty text when there is no such file or line.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char *lookup(const char *name)
{
    static char line[65536];
    const char *path = getenv("PLINK_DATA");
    FILE *file = path ? fopen(path, "r") : NULL;
    size_t length = strlen(name);

    if (file == NULL)
        return strdup("");
    while (fgets(line, sizeof line, file) != NULL) {
        if (strncmp(line, name, length) == 0 && line[length] == '=') {
            fclose(file);
            line[strcspn(line, "\r\n")] = '\0';
            return strdup(line + length + 1);
        }
    }
    fclose(file);
    return strdup("");
}

char *GetALLTransactionTypes(const char *a) { return lookup("GetALLTransactionTypes"); }

char *GetDefaultTransactionTypes(const char *a) { return lookup("GetDefaultTransactionTypes"); }

char *GetExcelName(const char *a) { return lookup("GetExcelName"); }
