/*
 * Stands in for the Windows print spooler (winspool.drv) that RawPrinterHelper calls.
 * Exports only those calls. Each RAW document becomes one file in the spool folder named
 * by the OT_SPOOL_DIR environment variable (default /tmp/ot-spool), called
 * <printer>-<yyyyMMdd-HHmmss>-<pid>-<n>.prn and holding exactly the bytes written.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>

typedef struct {            /* DOC_INFO_1A */
    char *pDocName;
    char *pOutputFile;
    char *pDatatype;
} DOC_INFO_1A;

typedef struct {            /* what the printer HANDLE points to */
    char name[256];
    FILE *job;
} printer_t;

static int job_counter = 0;

int OpenPrinterA(const char *pPrinterName, void **phPrinter, void *pDefault)
{
    printer_t *p;
    if (pPrinterName == NULL || pPrinterName[0] == '\0' || phPrinter == NULL)
        return 0;
    p = calloc(1, sizeof(printer_t));
    if (p == NULL)
        return 0;
    snprintf(p->name, sizeof(p->name), "%s", pPrinterName);
    *phPrinter = p;
    return 1;
}

int StartDocPrinterA(void *hPrinter, int Level, DOC_INFO_1A *pDocInfo)
{
    printer_t *p = hPrinter;
    const char *dir = getenv("OT_SPOOL_DIR");
    char path[1024], stamp[32], safe[256];
    time_t now = time(NULL);
    size_t i;

    if (p == NULL || p->job != NULL)
        return 0;
    if (dir == NULL || dir[0] == '\0')
        dir = "/tmp/ot-spool";
    mkdir(dir, 0777);
    /* A printer name may hold '/' or '\' (e.g. \\server\printer); keep it one file name. */
    for (i = 0; p->name[i] != '\0' && i < sizeof(safe) - 1; i++)
        safe[i] = (p->name[i] == '/' || p->name[i] == '\\') ? '_' : p->name[i];
    safe[i] = '\0';
    strftime(stamp, sizeof(stamp), "%Y%m%d-%H%M%S", localtime(&now));
    snprintf(path, sizeof(path), "%s/%s-%s-%d-%d.prn", dir, safe, stamp, (int)getpid(), ++job_counter);
    p->job = fopen(path, "wb");
    return p->job != NULL ? job_counter : 0;
}

int StartPagePrinter(void *hPrinter)
{
    return hPrinter != NULL && ((printer_t *)hPrinter)->job != NULL;
}

int WritePrinter(void *hPrinter, const void *pBuf, int cbBuf, int *pcWritten)
{
    printer_t *p = hPrinter;
    size_t n;
    if (p == NULL || p->job == NULL || cbBuf < 0 || pcWritten == NULL)
        return 0;
    n = fwrite(pBuf, 1, (size_t)cbBuf, p->job);
    *pcWritten = (int)n;
    return n == (size_t)cbBuf;
}

int EndPagePrinter(void *hPrinter)
{
    return hPrinter != NULL;
}

int EndDocPrinter(void *hPrinter)
{
    printer_t *p = hPrinter;
    int ok;
    if (p == NULL || p->job == NULL)
        return 0;
    ok = fclose(p->job) == 0;
    p->job = NULL;
    return ok;
}

int ClosePrinter(void *hPrinter)
{
    printer_t *p = hPrinter;
    if (p == NULL)
        return 0;
    if (p->job != NULL)
        fclose(p->job);
    free(p);
    return 1;
}
