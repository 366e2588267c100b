/*
 * Stands in for KittingEncoder.dll (CryptData, base64_encode, base64_decode, IsFileAlreadyOpen),
 * declared in 002_KittingTool MainForm.5.cs (KittingCommonClass) and 003_WlanBarcodePrinter
 * KittingCommonClass.cs. The maker's cipher is unknown: CryptData encrypts with DES-CBC and
 * PKCS#7 padding (libcrypto) and returns Base64, with key and IV folded from the passphrase of
 * 003's KittingCommonClass.DecodeFromCrypt the way its ResizeBytesArray folds them, so that
 * DecodeFromCrypt reads it back.
 */
#define OPENSSL_SUPPRESS_DEPRECATED
#include <dirent.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <openssl/des.h>
#include <openssl/evp.h>

static const char passphrase[] = "CRYPT_KEY_PLACEHOLDER";

/* Standard Base64 of n bytes in a malloc'd string (the callers free it or keep it). */
static char *to_base64(const unsigned char *data, size_t n)
{
    char *out = malloc(4 * ((n + 2) / 3) + 1);
    EVP_EncodeBlock((unsigned char *)out, data, (int)n);
    return out;
}

char *CryptData(const unsigned char *pData, unsigned int cData)
{
    if (cData == 0)
        return calloc(1, 1);

    /* ResizeBytesArray(passphrase, 8): XOR the bytes round into 8. */
    DES_cblock key = {0}, iv;
    for (size_t i = 0; i < sizeof passphrase - 1; i++)
        key[i % 8] ^= (unsigned char)passphrase[i];
    memcpy(iv, key, 8);

    size_t padded = (cData / 8 + 1) * 8;
    unsigned char *in = malloc(padded), *out = malloc(padded);
    memcpy(in, pData, cData);
    memset(in + cData, (int)(padded - cData), padded - cData);

    DES_key_schedule ks;
    DES_set_key_unchecked(&key, &ks);
    DES_ncbc_encrypt(in, out, (long)padded, &ks, &iv, DES_ENCRYPT);

    char *ret = to_base64(out, padded);
    free(in);
    free(out);
    return ret;
}

char *base64_encode(const char *buf)
{
    return to_base64((const unsigned char *)buf, strlen(buf));
}

/* Decodes the Base64 text into ret and returns ret. */
unsigned char *base64_decode(const char *buf, unsigned char *ret)
{
    size_t n = strlen(buf);
    unsigned char *tmp = malloc(n / 4 * 3 + 3);
    int len = EVP_DecodeBlock(tmp, (const unsigned char *)buf, (int)n);
    if (len > 0) {
        while (n > 0 && buf[n - 1] == '=') {     /* EVP_DecodeBlock counts the padding as data */
            n--;
            len--;
        }
        memcpy(ret, tmp, len);
    }
    free(tmp);
    return ret;
}

/* 1 while another process has the file open (found through /proc/<pid>/fd), else 0. */
int IsFileAlreadyOpen(const char *filename)
{
    char target[PATH_MAX];
    if (realpath(filename, target) == NULL)
        return 0;
    DIR *proc = opendir("/proc");
    if (proc == NULL)
        return 0;
    int found = 0;
    pid_t self = getpid();
    struct dirent *p;
    while (!found && (p = readdir(proc)) != NULL) {
        char *end;
        long pid = strtol(p->d_name, &end, 10);
        if (*end != '\0' || pid <= 0 || pid == self)
            continue;
        char fddir[64];
        snprintf(fddir, sizeof fddir, "/proc/%ld/fd", pid);
        DIR *fds = opendir(fddir);
        if (fds == NULL)
            continue;
        struct dirent *fd;
        while (!found && (fd = readdir(fds)) != NULL) {
            char link[PATH_MAX + 64], dest[PATH_MAX];
            snprintf(link, sizeof link, "%s/%s", fddir, fd->d_name);
            ssize_t n = readlink(link, dest, sizeof dest - 1);
            if (n > 0) {
                dest[n] = '\0';
                found = strcmp(dest, target) == 0;
            }
        }
        closedir(fds);
    }
    closedir(proc);
    return found;
}
