using System.Security.Cryptography;
using System.Text;

namespace Soldalin.Moadian;

// RSA-OAEP-256 encrypts a fresh 32-byte AES-GCM key to the server public key,
// then AES-256-GCM encrypts the packet, with the encoded header as AAD.
public sealed record ServerKey(string Id, string Key);

public static class MoadianEncryptor
{
    public static string Encrypt(string plaintext, ServerKey serverKey)
    {
        using var rsa = RSA.Create();
        rsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(serverKey.Key), out _);

        // The encoded header text doubles as the GCM associated data, so it must not change after
        // encryption.
        var header = Jose.Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"RSA-OAEP-256\",\"enc\":\"A256GCM\",\"kid\":\"" + serverKey.Id + "\"}"));
        // A fresh key and a 12-byte nonce are made on every call, so a key and nonce pair is never
        // reused.
        var sessionKey = RandomNumberGenerator.GetBytes(32);
        var iv = RandomNumberGenerator.GetBytes(12);
        var data = Encoding.UTF8.GetBytes(plaintext);
        var ciphertext = new byte[data.Length];
        var tag = new byte[16];

        using (var gcm = new AesGcm(sessionKey, 16))
        {
            gcm.Encrypt(iv, data, ciphertext, tag, Encoding.ASCII.GetBytes(header));
        }

        var encryptedKey = rsa.Encrypt(sessionKey, RSAEncryptionPadding.OaepSHA256);
        // The order is header, encrypted key, IV, ciphertext, tag, and Decrypt reads it by these
        // indexes.
        string[] parts = [header, Jose.Base64Url(encryptedKey), Jose.Base64Url(iv), Jose.Base64Url(ciphertext), Jose.Base64Url(tag)];
        return string.Join('.', parts);
    }

    public static string Decrypt(string jwe, RSA privateKey)
    {
        var parts = jwe.Split('.');
        var sessionKey = privateKey.Decrypt(Jose.FromBase64Url(parts[1]), RSAEncryptionPadding.OaepSHA256);
        var ciphertext = Jose.FromBase64Url(parts[3]);
        var plaintext = new byte[ciphertext.Length];
        using var gcm = new AesGcm(sessionKey, 16);
        // Segment 3 is the ciphertext and segment 4 the tag, so output length equals ciphertext
        // length.
        gcm.Decrypt(Jose.FromBase64Url(parts[2]), ciphertext, Jose.FromBase64Url(parts[4]), plaintext, Encoding.ASCII.GetBytes(parts[0]));
        return Encoding.UTF8.GetString(plaintext);
    }
}
