/* Stand-in for SmartScan.dll, the scan library behind 001 YBLedSmartScanApi: the receiver-card
 * scan wizards and the scan tables the program writes to the card (YBXSer). It opens no window
 * and reaches no card: the two wizards end at once as cancelled (return 0), set nothing and call
 * none of the card callbacks they are given; their callers read the screen's scan files again
 * afterwards and go on. The tables are worked out from the scan, the number that starts the scan
 * file's name (<scan>_<conf>.sc, as GobalData.Get_Scan_FileName names it; 16 for Other_<conf>.sc),
 * in the sizes of the receiver's RAM map in YBXSer: MPARA 0x60 bytes (0x00-0x5F), DPARA 9 bytes
 * (0x60-0x68), scan and empty tables 256 x 16 bit, the row table one 16-bit entry a scan row.
 * MPARA is zeros; DPARA carries the display mode asked in its first byte.
 * Each of the scans 16, 8, 4, 2 and 1 has one configuration; no other scan is known.
 * Strings come in as UTF-16 (Marshal.StringToHGlobalUni). */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef uint16_t wchar16;
enum { MPARA_LEN = 0x60, DPARA_LEN = 9, TABLE_LEN = 256 * 2 };

/* tagScanInfo of Settings/ValneFen.cs. */
typedef struct { int32_t nrealscan; const wchar16 *pScanName; } scan_info;

static wchar16 g_name[64];

/* A path from the caller as UTF-8, its backslashes turned to slashes. */
static void utf8_path(const wchar16 *s, char *out, size_t size)
{
    size_t n = 0;
    for (; s && *s && n + 5 < size; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) out[n++] = (char)c;
        else {
            int k = c < 0x800 ? 1 : c < 0x10000 ? 2 : 3;
            out[n++] = (char)((uint8_t)(0xFF80 >> k) | (c >> (6 * k)));
            while (k--) out[n++] = (char)(0x80 | ((c >> (6 * k)) & 0x3F));
        }
    }
    out[n] = 0;
}

/* The scan of a scan file: the number its name starts with, 16 when there is none. */
static int scan_of(const wchar16 *file)
{
    const wchar16 *base = file, *p;
    int scan = 0;
    for (p = file; p && *p; p++) if (*p == '/' || *p == '\\') base = p + 1;
    for (p = base; p && *p >= '0' && *p <= '9'; p++) scan = scan * 10 + (*p - '0');
    return scan > 0 ? scan : 16;
}

/* Row table: the scan rows in order, one little-endian 16-bit entry each. */
static int row_table(int scan, uint8_t *buf)
{
    for (int r = 0; r < scan; r++) { buf[2 * r] = (uint8_t)r; buf[2 * r + 1] = (uint8_t)(r >> 8); }
    return 2 * scan;
}

/* Scan table: 256 lines, line i lit by scan row i mod scan. */
static int scan_table(int scan, uint8_t *buf)
{
    for (int i = 0; i < 256; i++) { buf[2 * i] = (uint8_t)(i % scan); buf[2 * i + 1] = 0; }
    return TABLE_LEN;
}

void SyncApp(void *app) {}

/* The paths, FTP settings and 18 card callbacks that follow are not used. */
int SmartScanWizardConfig(int nLanguageID, int nPortCount, uint8_t Net_Mode, uint32_t dwhand)
{
    return 0;
}

/* The paths, FTP settings, width and 7 card callbacks that follow are not used. */
int ScreenDisplayParametersConfig(int nLanguageID, int nPortCount, uint8_t Net_Mode, uint32_t dwhand)
{
    return 0;
}

int GetCurScanConfCount(int nScan)
{
    return nScan == 16 || nScan == 8 || nScan == 4 || nScan == 2 || nScan == 1;
}

/* Name "1/<scan> scan" ("Static" for 1), " (<n>)" added for a configuration after the first.
 * Returns 1 for a known configuration, 0 otherwise (the block is filled either way). */
int GetScanName(int nLanguageID, int nScan, int nConfNumber, scan_info *info)
{
    char name[64];
    int n = nScan == 1 ? snprintf(name, sizeof name, "Static") : snprintf(name, sizeof name, "1/%d scan", nScan);
    if (nConfNumber > 0) snprintf(name + n, sizeof name - n, " (%d)", nConfNumber + 1);
    for (n = 0; name[n]; n++) g_name[n] = (wchar16)name[n];
    g_name[n] = 0;
    info->nrealscan = nScan;
    info->pScanName = g_name;
    return nConfNumber >= 0 && nConfNumber < GetCurScanConfCount(nScan);
}

/* RowsPerChn is the scan; every other attribute is not set (nDefault). */
int GetScan_Attribute_IntValue(int nScan, int nConfNumber, const wchar16 *pAttribute, int nDefault)
{
    const char *key = "RowsPerChn";
    int i = 0;
    while (pAttribute && key[i] && pAttribute[i] == (wchar16)key[i]) i++;
    return nScan > 0 && !key[i] && pAttribute[i] == 0 ? nScan : nDefault;
}

int GetScan_MPARA_DATA(const wchar16 *SmartScanFileName, const wchar16 *ScanDispParaFileName, uint8_t *pMPARA)
{
    memset(pMPARA, 0, MPARA_LEN);
    return MPARA_LEN;
}

int GetScan_MPARA_SCAN_TABLE(const wchar16 *SmartScanFileName, uint8_t *pSCAN_TABLE)
{
    return scan_table(scan_of(SmartScanFileName), pSCAN_TABLE);
}

int GetScan_MPARA_ROW_TABLE(const wchar16 *SmartScanFileName, const wchar16 *ScanDispParaFileName, uint8_t *pROW_TABLE)
{
    return row_table(scan_of(SmartScanFileName), pROW_TABLE);
}

int GetScan_MPARA_EMPTY_TABLE(const wchar16 *SmartScanFileName, uint8_t *pEMPTY_TABLE)
{
    memset(pEMPTY_TABLE, 0, TABLE_LEN);
    return TABLE_LEN;
}

/* DPARA (the display mode asked, 0 video, 1 recommended, 2 text, then zeros) and the row table of
 * the scan; nOEMin 1, the lowest OE minimum (TRxc_DPARA). */
int GetDPARA_SetDisplayMode_Data(const wchar16 *pSmartScanFileName, const wchar16 *pScanDispParaFileName,
    int nMaxWidth, int nSetDisplayMode, uint8_t *pDpara, int *nDpara_Len, uint8_t *pROW_TABLE,
    int *nRowTable_Len, int *nOEMin)
{
    memset(pDpara, 0, DPARA_LEN);
    pDpara[0] = (uint8_t)nSetDisplayMode;
    *nDpara_Len = DPARA_LEN;
    *nRowTable_Len = row_table(scan_of(pSmartScanFileName), pROW_TABLE);
    *nOEMin = 1;
    return 1;
}

/* Writes MPARA_FileName: the MPARA block, scan table, row table and empty table of the scan file,
 * one after another. Returns 1 when written, 0 when the file can't be made. */
int GetSmartScanData(int nScan_YQ, const wchar16 *SmartScanFileName, const wchar16 *ScanDispParaFileName,
    const wchar16 *MPARA_FileName)
{
    static uint8_t buf[MPARA_LEN + 2 * TABLE_LEN + 2 * 65536];
    char path[4096];
    int n = GetScan_MPARA_DATA(SmartScanFileName, ScanDispParaFileName, buf);
    n += GetScan_MPARA_SCAN_TABLE(SmartScanFileName, buf + n);
    n += GetScan_MPARA_ROW_TABLE(SmartScanFileName, ScanDispParaFileName, buf + n);
    n += GetScan_MPARA_EMPTY_TABLE(SmartScanFileName, buf + n);
    utf8_path(MPARA_FileName, path, sizeof path);
    FILE *f = fopen(path, "wb");
    if (!f) return 0;
    fwrite(buf, 1, n, f);
    return fclose(f) == 0;
}
