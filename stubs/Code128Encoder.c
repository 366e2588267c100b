/*
 * Stands in for Code128Encoder.dll (MakeCode128Image), declared in 002_KittingTool MainForm.5.cs
 * and 003_WlanBarcodePrinter KittingCommonClass.cs. It writes the Code 128 symbol of srcData
 * (start, data, check character, stop; made by libzint) into dstData as modules packed 8 to a
 * byte, most significant bit first, 1 = black, and returns the number of bytes written.
 * The callers double each backslash, so a doubled backslash stands for one.
 */
#include <stdlib.h>
#include <string.h>
#include <zint.h>

/* CheckDigit: Code 128 always carries its check character (the callers pass true). */
unsigned int MakeCode128Image(unsigned char *dstData, const char *srcData, int CheckDigit)
{
    (void)CheckDigit;
    size_t n = strlen(srcData), len = 0;
    unsigned char *text = malloc(n + 1);
    for (size_t i = 0; i < n; i++) {
        text[len++] = (unsigned char)srcData[i];
        if (srcData[i] == '\\' && srcData[i + 1] == '\\')
            i++;
    }

    struct zint_symbol *symbol = ZBarcode_Create();
    symbol->symbology = BARCODE_CODE128;
    symbol->input_mode = UNICODE_MODE;      /* Mono passes UTF-8; Code 128 takes Latin-1 */
    unsigned int bytes = 0;
    if (len > 0 && ZBarcode_Encode(symbol, text, (int)len) < ZINT_ERROR) {
        bytes = (unsigned int)(symbol->width + 7) / 8;
        memset(dstData, 0, bytes);
        for (int x = 0; x < symbol->width; x++) {
            if ((symbol->encoded_data[0][x >> 3] >> (x & 7)) & 1)
                dstData[x / 8] |= 0x80 >> (x % 8);
        }
    }
    ZBarcode_Delete(symbol);
    free(text);
    return bytes;
}
