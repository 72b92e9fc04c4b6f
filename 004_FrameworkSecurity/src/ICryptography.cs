/*
 * Declares string and byte-array encryption, decryption, encoding and decoding operations; the
 * shown code gives no algorithm or implementation.
 */
namespace Framework.Security
{
    public interface ICryptography
    {
        string EncryptString(string plainTextString);
        string DecryptString(string encryptTextString);
        string EncodeString(string encryptedTextString);
        string DecodeString(string encodedTextString);
        byte[] Encrypt(string plainTextString);
        string Decrypt(byte[] EncryptedString);
    }
}
