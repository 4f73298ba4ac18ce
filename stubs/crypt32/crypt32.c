/*
 * Stand-in for Windows' crypt32.dll (DPAPI) under Mono: CryptProtectData and CryptUnprotectData as
 * ProtectedSettingsValue (src/JsonStore.cs) calls them. The build compiles it into libcrypt32.so
 * beside the exe, never on Windows. Output is bound to a random per-user key kept in
 * $XDG_CONFIG_HOME/crypt32-stub/key (else ~/.config/...) and to the entropy:
 *   blob = "MDP1" | nonce(16) | plain XOR SHA-256(key|entropy|nonce|counter) | HMAC-SHA-256 tag(32)
 * Unprotecting with another key or entropy fails. The output buffer comes from malloc, which
 * Mono's Marshal.FreeHGlobal frees.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct { uint32_t cbData; uint8_t *pbData; } DATA_BLOB;

typedef struct { uint32_t h[8]; uint8_t buf[64]; uint64_t len; size_t used; } sha256;

static const uint32_t K[64] = {
    0x428a2f98, 0x71374491, 0xb5c0fbcf, 0xe9b5dba5, 0x3956c25b, 0x59f111f1, 0x923f82a4, 0xab1c5ed5,
    0xd807aa98, 0x12835b01, 0x243185be, 0x550c7dc3, 0x72be5d74, 0x80deb1fe, 0x9bdc06a7, 0xc19bf174,
    0xe49b69c1, 0xefbe4786, 0x0fc19dc6, 0x240ca1cc, 0x2de92c6f, 0x4a7484aa, 0x5cb0a9dc, 0x76f988da,
    0x983e5152, 0xa831c66d, 0xb00327c8, 0xbf597fc7, 0xc6e00bf3, 0xd5a79147, 0x06ca6351, 0x14292967,
    0x27b70a85, 0x2e1b2138, 0x4d2c6dfc, 0x53380d13, 0x650a7354, 0x766a0abb, 0x81c2c92e, 0x92722c85,
    0xa2bfe8a1, 0xa81a664b, 0xc24b8b70, 0xc76c51a3, 0xd192e819, 0xd6990624, 0xf40e3585, 0x106aa070,
    0x19a4c116, 0x1e376c08, 0x2748774c, 0x34b0bcb5, 0x391c0cb3, 0x4ed8aa4a, 0x5b9cca4f, 0x682e6ff3,
    0x748f82ee, 0x78a5636f, 0x84c87814, 0x8cc70208, 0x90befffa, 0xa4506ceb, 0xbef9a3f7, 0xc67178f2};

#define ROR(x, n) (((x) >> (n)) | ((x) << (32 - (n))))

static void sha_block(sha256 *s, const uint8_t *p)
{
    uint32_t w[64], v[8], i;
    for (i = 0; i < 16; i++)
        w[i] = (uint32_t)p[4 * i] << 24 | (uint32_t)p[4 * i + 1] << 16 | (uint32_t)p[4 * i + 2] << 8 | p[4 * i + 3];
    for (; i < 64; i++)
        w[i] = w[i - 16] + (ROR(w[i - 15], 7) ^ ROR(w[i - 15], 18) ^ (w[i - 15] >> 3)) + w[i - 7] +
               (ROR(w[i - 2], 17) ^ ROR(w[i - 2], 19) ^ (w[i - 2] >> 10));
    memcpy(v, s->h, sizeof v);
    for (i = 0; i < 64; i++) {
        uint32_t t1 = v[7] + (ROR(v[4], 6) ^ ROR(v[4], 11) ^ ROR(v[4], 25)) + ((v[4] & v[5]) ^ (~v[4] & v[6])) + K[i] + w[i];
        uint32_t t2 = (ROR(v[0], 2) ^ ROR(v[0], 13) ^ ROR(v[0], 22)) + ((v[0] & v[1]) ^ (v[0] & v[2]) ^ (v[1] & v[2]));
        memmove(v + 1, v, 7 * sizeof(uint32_t));
        v[4] += t1;
        v[0] = t1 + t2;
    }
    for (i = 0; i < 8; i++) s->h[i] += v[i];
}

static void sha_init(sha256 *s)
{
    static const uint32_t iv[8] = {0x6a09e667, 0xbb67ae85, 0x3c6ef372, 0xa54ff53a, 0x510e527f, 0x9b05688c, 0x1f83d9ab, 0x5be0cd19};
    memcpy(s->h, iv, sizeof iv);
    s->len = 0;
    s->used = 0;
}

static void sha_update(sha256 *s, const uint8_t *p, size_t n)
{
    s->len += n;
    while (n--) {
        s->buf[s->used++] = *p++;
        if (s->used == 64) { sha_block(s, s->buf); s->used = 0; }
    }
}

static void sha_final(sha256 *s, uint8_t out[32])
{
    uint64_t bits = s->len * 8;
    uint8_t pad = 0x80, zero = 0, len[8];
    int i;
    sha_update(s, &pad, 1);
    while (s->used != 56) sha_update(s, &zero, 1);
    for (i = 0; i < 8; i++) len[i] = (uint8_t)(bits >> (56 - 8 * i));
    sha_update(s, len, 8);
    for (i = 0; i < 32; i++) out[i] = (uint8_t)(s->h[i / 4] >> (24 - 8 * (i % 4)));
}

/* HMAC-SHA-256 over (entropy | nonce | data) with the user key (32 bytes). */
static void hmac(const uint8_t key[32], const DATA_BLOB *entropy, const uint8_t *nonce, const uint8_t *data, size_t n, uint8_t out[32])
{
    uint8_t pad[64], inner[32];
    sha256 s;
    int i;
    for (i = 0; i < 64; i++) pad[i] = (uint8_t)((i < 32 ? key[i] : 0) ^ 0x36);
    sha_init(&s);
    sha_update(&s, pad, 64);
    if (entropy && entropy->pbData) sha_update(&s, entropy->pbData, entropy->cbData);
    sha_update(&s, nonce, 16);
    sha_update(&s, data, n);
    sha_final(&s, inner);
    for (i = 0; i < 64; i++) pad[i] ^= 0x36 ^ 0x5c;
    sha_init(&s);
    sha_update(&s, pad, 64);
    sha_update(&s, inner, 32);
    sha_final(&s, out);
}

static void keystream_xor(const uint8_t key[32], const DATA_BLOB *entropy, const uint8_t *nonce, const uint8_t *in, uint8_t *out, size_t n)
{
    uint8_t block[32];
    uint32_t counter;
    size_t i;
    for (i = 0, counter = 0; i < n; i++) {
        if (i % 32 == 0) {
            sha256 s;
            sha_init(&s);
            sha_update(&s, key, 32);
            if (entropy && entropy->pbData) sha_update(&s, entropy->pbData, entropy->cbData);
            sha_update(&s, nonce, 16);
            sha_update(&s, (const uint8_t *)&counter, sizeof counter);
            sha_final(&s, block);
            counter++;
        }
        out[i] = in[i] ^ block[i % 32];
    }
}

static int random_bytes(uint8_t *p, size_t n)
{
    FILE *f = fopen("/dev/urandom", "rb");
    int ok = f && fread(p, 1, n, f) == n;
    if (f) fclose(f);
    return ok;
}

/* Reads the current user's key, creating it (mode 0600) on first use. */
static int user_key(uint8_t key[32])
{
    char dir[4096], path[4200];
    const char *config = getenv("XDG_CONFIG_HOME"), *home = getenv("HOME");
    FILE *f;
    int ok;
    if (config && *config) snprintf(dir, sizeof dir, "%s/crypt32-stub", config);
    else if (home && *home) snprintf(dir, sizeof dir, "%s/.config/crypt32-stub", home);
    else return 0;
    snprintf(path, sizeof path, "%s/key", dir);
    f = fopen(path, "rb");
    if (f) {
        ok = fread(key, 1, 32, f) == 32;
        fclose(f);
        return ok;
    }
    mkdir(dir, 0700);
    if (!random_bytes(key, 32)) return 0;
    umask(077);
    f = fopen(path, "wb");
    ok = f && fwrite(key, 1, 32, f) == 32;
    if (f) fclose(f);
    return ok;
}

int CryptProtectData(DATA_BLOB *in, const void *description, DATA_BLOB *entropy, void *reserved, void *prompt, uint32_t flags, DATA_BLOB *out)
{
    uint8_t key[32];
    size_t n = in ? in->cbData : 0;
    uint8_t *blob;
    (void)description; (void)reserved; (void)prompt; (void)flags;
    if (!out || !user_key(key) || !(blob = malloc(4 + 16 + n + 32))) return 0;
    memcpy(blob, "MDP1", 4);
    if (!random_bytes(blob + 4, 16)) { free(blob); return 0; }
    keystream_xor(key, entropy, blob + 4, n ? in->pbData : blob, blob + 20, n);
    hmac(key, entropy, blob + 4, blob + 20, n, blob + 20 + n);
    out->cbData = (uint32_t)(4 + 16 + n + 32);
    out->pbData = blob;
    return 1;
}

int CryptUnprotectData(DATA_BLOB *in, void *description, DATA_BLOB *entropy, void *reserved, void *prompt, uint32_t flags, DATA_BLOB *out)
{
    uint8_t key[32], tag[32], diff = 0;
    size_t n, i;
    uint8_t *plain;
    (void)description; (void)reserved; (void)prompt; (void)flags;
    if (!in || !out || in->cbData < 52 || memcmp(in->pbData, "MDP1", 4) != 0 || !user_key(key)) return 0;
    n = in->cbData - 52;
    hmac(key, entropy, in->pbData + 4, in->pbData + 20, n, tag);
    for (i = 0; i < 32; i++) diff |= tag[i] ^ in->pbData[20 + n + i];
    if (diff || !(plain = malloc(n ? n : 1))) return 0;
    keystream_xor(key, entropy, in->pbData + 4, in->pbData + 20, plain, n);
    out->cbData = (uint32_t)n;
    out->pbData = plain;
    return 1;
}
