/*
 * Stands in for the QR functions of A2br10.dll (A2brCreateQRC, A2brDeleteQRC, A2brMakeQrSymbol,
 * A2brEvalQrSymbol, A2brSetQrType/Version/Level/Size, A2brGetQrErrno), declared in
 * 003_WlanBarcodePrinter KittingCommonClass.cs and used by Get2DBarcodeBitmap. The symbol is made
 * by libqrencode; A2brMakeQrSymbol returns an in-memory 24-bit BMP file of it (with its 4-module
 * quiet zone) that stays valid until A2brDeleteQRC.
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <qrencode.h>

struct qrc {
    int type, version, level;   /* level: 0..3 = L, M, Q, H */
    int pixelsx, pixelsy;       /* module size in pixels */
    int err;
    unsigned char *bmp;
};

static struct qrc *handles[256];

static struct qrc *get(int32_t QRC)
{
    return (QRC > 0 && QRC <= 256) ? handles[QRC - 1] : NULL;
}

int32_t A2brCreateQRC(void)
{
    for (int i = 0; i < 256; i++) {
        if (handles[i] == NULL) {
            handles[i] = calloc(1, sizeof(struct qrc));
            handles[i]->level = QR_ECLEVEL_M;
            handles[i]->pixelsx = handles[i]->pixelsy = 1;
            return i + 1;
        }
    }
    return 0;
}

int A2brDeleteQRC(int32_t QRC)
{
    struct qrc *q = get(QRC);
    if (q == NULL)
        return 0;
    free(q->bmp);
    free(q);
    handles[QRC - 1] = NULL;
    return 1;
}

static QRcode *encode(struct qrc *q, const char *barcode)
{
    errno = 0;
    QRcode *code = QRcode_encodeString(barcode, q->version, (QRecLevel)q->level, QR_MODE_8, 1);
    q->err = code == NULL ? errno : 0;
    return code;
}

static void put32(unsigned char *p, uint32_t v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

void *A2brMakeQrSymbol(int32_t QRC, const char *barcode)
{
    struct qrc *q = get(QRC);
    if (q == NULL)
        return NULL;
    QRcode *code = encode(q, barcode);
    if (code == NULL)
        return NULL;

    int modules = code->width + 8;
    int w = modules * q->pixelsx, h = modules * q->pixelsy;
    int stride = (w * 3 + 3) & ~3;
    uint32_t size = 54 + (uint32_t)stride * h;
    unsigned char *bmp = calloc(1, size);
    bmp[0] = 'B'; bmp[1] = 'M';
    put32(bmp + 2, size);
    put32(bmp + 10, 54);
    put32(bmp + 14, 40);
    put32(bmp + 18, w);
    put32(bmp + 22, h);
    bmp[26] = 1;                /* planes */
    bmp[28] = 24;               /* bits per pixel */
    put32(bmp + 34, (uint32_t)stride * h);
    for (int y = 0; y < h; y++) {
        unsigned char *row = bmp + 54 + (size_t)(h - 1 - y) * stride;   /* rows bottom-up */
        int my = y / q->pixelsy - 4;
        for (int x = 0; x < w; x++) {
            int mx = x / q->pixelsx - 4;
            int black = mx >= 0 && my >= 0 && mx < code->width && my < code->width
                        && (code->data[my * code->width + mx] & 1);
            memset(row + x * 3, black ? 0x00 : 0xFF, 3);
        }
    }
    QRcode_free(code);
    free(q->bmp);
    q->bmp = bmp;
    return bmp;
}

int A2brEvalQrSymbol(int32_t QRC, const char *barcode)
{
    struct qrc *q = get(QRC);
    if (q == NULL)
        return 0;
    QRcode *code = encode(q, barcode);
    QRcode_free(code);
    return code != NULL;
}

int A2brSetQrType(int32_t QRC, int32_t type)
{
    struct qrc *q = get(QRC);
    if (q == NULL)
        return 0;
    q->type = type;             /* stored; libqrencode makes Model 2 symbols */
    return 1;
}

int A2brSetQrVersion(int32_t QRC, int32_t version)
{
    struct qrc *q = get(QRC);
    if (q == NULL)
        return 0;
    q->version = version;       /* 0 = the smallest that holds the text */
    return 1;
}

int A2brSetQrLevel(int32_t QRC, int32_t level)
{
    struct qrc *q = get(QRC);
    if (q == NULL)
        return 0;
    q->level = level;
    return 1;
}

/* size 0 (as the caller passes): the module size is given in pixels by pixelsx, pixelsy. */
int A2brSetQrSize(int32_t QRC, int32_t size, int32_t dpisx, int32_t dpisy, int32_t pixelsx, int32_t pixelsy)
{
    struct qrc *q = get(QRC);
    (void)dpisx; (void)dpisy;
    if (q == NULL || size != 0 || pixelsx < 1 || pixelsy < 1)
        return 0;
    q->pixelsx = pixelsx;
    q->pixelsy = pixelsy;
    return 1;
}

int32_t A2brGetQrErrno(int32_t QRC)
{
    struct qrc *q = get(QRC);
    return q == NULL ? 0 : q->err;
}
