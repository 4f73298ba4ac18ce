/*
 * Reads and writes data as indented JSON files, and encrypts stored secrets with Windows DPAPI
 * through crypt32. Load returns the fallback when the file is missing or cannot be read or parsed,
 * and Save creates the folder first. For AppSettings, both run its normalize step, so passwords
 * are decrypted after load and encrypted before writing. Protected values are the "dpapi:" prefix
 * plus base64 data. Decryption tries the current entropy, then the older ImapStahovac one, and
 * returns empty text if both fail.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Runtime.InteropServices;

namespace MailDeskHelper;

public static class JsonStore
{
    private static readonly JsonSerializerOptions Options = new()
    {
        WriteIndented = true,
        PropertyNameCaseInsensitive = true,
        DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
    };

    public static T Load<T>(string path, T fallback)
    {
        try
        {
            if (!File.Exists(path))
            {
                return fallback;
            }

            // A file containing the JSON literal null deserializes to null, and the fallback is
            // used in that case.
            var loaded = JsonSerializer.Deserialize<T>(File.ReadAllText(path), Options);
            var result = loaded ?? fallback;

            // Only AppSettings gets post-load handling; other types are returned exactly as
            // deserialized.
            if (result is AppSettings settings)
            {
                settings.NormalizeAfterLoad();
            }

            return result;
        }
        catch
        {
            // Every exception, including one thrown by NormalizeAfterLoad, ends here, so a damaged
            // file silently yields the fallback.
            return fallback;
        }
    }

    public static void Save<T>(string path, T data)
    {
        if (data is AppSettings settings)
        {
            // PrepareForSave changes the passed object itself, encrypting the password and
            // normalizing folders, before it is serialized.
            settings.PrepareForSave();
        }

        var directory = Path.GetDirectoryName(path);
        if (!string.IsNullOrWhiteSpace(directory))
        {
            Directory.CreateDirectory(directory);
        }

        // Unlike Load, write failures are not caught and reach the caller.
        File.WriteAllText(path, JsonSerializer.Serialize(data, Options));
    }
}

public static class ProtectedSettingsValue
{
    private const string Prefix = "dpapi:";
    /// <summary>
    /// The entropy is extra input that must match on decryption. Data protected with one entropy
    /// array does not decrypt with the other, hence the fallback to LegacyEntropy.
    /// </summary>
    private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("MailDeskHelper.Settings.v1");
    private static readonly byte[] LegacyEntropy = Encoding.UTF8.GetBytes("ImapStahovac.Settings.v1");

    public static string Protect(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }

        var plainBytes = Encoding.UTF8.GetBytes(value);
        var encryptedBytes = ProtectBytes(plainBytes, Entropy);
        // Clears the UTF-8 copy of the secret once it is encrypted; the original string itself
        // cannot be cleared.
        CryptographicOperations.ZeroMemory(plainBytes);
        return Prefix + Convert.ToBase64String(encryptedBytes);
    }

    public static string Unprotect(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return string.Empty;
        }

        // The prefix is matched case-insensitively and is optional, so bare base64 is also
        // accepted.
        var base64 = value.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase)
            ? value[Prefix.Length..]
            : value;

        try
        {
            var encryptedBytes = Convert.FromBase64String(base64);
            return UnprotectWithCurrentOrLegacyEntropy(encryptedBytes);
        }
        catch
        {
            // Bad base64 and failed decryption both end here as an empty string, so callers cannot
            // tell an empty password from an unreadable one.
            return string.Empty;
        }
    }

    public static bool IsProtectedValue(string? value)
    {
        return !string.IsNullOrWhiteSpace(value) && value.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Lets a caller pick the entropy, where null means none. An empty input array returns empty
    /// text without calling DPAPI.
    /// </summary>
    public static string UnprotectWithEntropy(byte[] encryptedBytes, byte[]? entropy)
    {
        if (encryptedBytes.Length == 0)
        {
            return string.Empty;
        }

        return TryUnprotect(encryptedBytes, entropy, out var value)
            ? value
            : string.Empty;
    }

    private static string UnprotectWithCurrentOrLegacyEntropy(byte[] encryptedBytes)
    {
        // The current entropy is tried first, then the legacy one. A value written under
        // ImapStahovac still decrypts, and the next PrepareForSave re-encrypts it with the current
        // entropy.
        return TryUnprotect(encryptedBytes, Entropy, out var currentValue)
            ? currentValue
            : TryUnprotect(encryptedBytes, LegacyEntropy, out var legacyValue)
                ? legacyValue
                : string.Empty;
    }

    private static bool TryUnprotect(byte[] encryptedBytes, byte[]? entropy, out string value)
    {
        value = string.Empty;
        try
        {
            var plainBytes = UnprotectBytes(encryptedBytes, entropy);
            try
            {
                value = Encoding.UTF8.GetString(plainBytes);
                return true;
            }
            finally
            {
                // The decrypted bytes are cleared whether or not decoding succeeds.
                CryptographicOperations.ZeroMemory(plainBytes);
            }
        }
        catch
        {
            return false;
        }
    }

    [DllImport("crypt32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool CryptProtectData(
        ref DataBlob pDataIn,
        string? szDataDescr,
        ref DataBlob pOptionalEntropy,
        IntPtr pvReserved,
        IntPtr pPromptStruct,
        int dwFlags,
        ref DataBlob pDataOut);

    [DllImport("crypt32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool CryptUnprotectData(
        ref DataBlob pDataIn,
        IntPtr ppszDataDescr,
        ref DataBlob pOptionalEntropy,
        IntPtr pvReserved,
        IntPtr pPromptStruct,
        int dwFlags,
        ref DataBlob pDataOut);

    private static byte[] ProtectBytes(byte[] plainBytes, byte[] entropy)
    {
        var input = DataBlob.FromBytes(plainBytes);
        var entropyBlob = DataBlob.FromBytes(entropy);
        var output = new DataBlob();

        try
        {
            // A flags value of 0 uses DPAPI's default scope, the current Windows user, so the
            // result only decrypts for that user. On failure the Win32 error code becomes a
            // Win32Exception.
            if (!CryptProtectData(ref input, null, ref entropyBlob, IntPtr.Zero, IntPtr.Zero, 0, ref output))
            {
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }

            return output.ToBytes();
        }
        finally
        {
            // All three blobs are freed even when the call throws. FreeHGlobal uses LocalFree,
            // which is also how the DPAPI output buffer is meant to be released.
            input.Free();
            entropyBlob.Free();
            output.Free();
        }
    }

    private static byte[] UnprotectBytes(byte[] encryptedBytes, byte[]? entropy)
    {
        var input = DataBlob.FromBytes(encryptedBytes);
        var entropyBlob = DataBlob.FromBytes(entropy ?? Array.Empty<byte>());
        var output = new DataBlob();

        try
        {
            // Passing IntPtr.Zero for the description pointer means no description string is
            // returned or needs freeing.
            if (!CryptUnprotectData(ref input, IntPtr.Zero, ref entropyBlob, IntPtr.Zero, IntPtr.Zero, 0, ref output))
            {
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }

            return output.ToBytes();
        }
        finally
        {
            input.Free();
            entropyBlob.Free();
            output.Free();
        }
    }

    /// <summary>
    /// Mirrors the Win32 DATA_BLOB layout, a byte count followed by a data pointer, so the field
    /// order must stay as it is.
    /// </summary>
    private struct DataBlob
    {
        public int Size;
        public IntPtr Data;

        public static DataBlob FromBytes(byte[] bytes)
        {
            // An empty array gives a zero blob with a null pointer, which is how an empty entropy
            // is passed.
            if (bytes.Length == 0)
            {
                return new DataBlob();
            }

            var blob = new DataBlob
            {
                Size = bytes.Length,
                Data = Marshal.AllocHGlobal(bytes.Length)
            };

            Marshal.Copy(bytes, 0, blob.Data, bytes.Length);
            return blob;
        }

        /// <summary>
        /// ToBytes copies the unmanaged bytes into a new managed array, so the blob can be freed
        /// right after.
        /// </summary>
        public readonly byte[] ToBytes()
        {
            if (Size <= 0 || Data == IntPtr.Zero)
            {
                return Array.Empty<byte>();
            }

            var bytes = new byte[Size];
            Marshal.Copy(Data, bytes, 0, Size);
            return bytes;
        }

        public void Free()
        {
            if (Data != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(Data);
                // Zeroing the pointer after freeing makes a second Free call do nothing.
                Data = IntPtr.Zero;
                Size = 0;
            }
        }
    }
}
