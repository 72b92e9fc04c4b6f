/*
 * Encrypts and decrypts strings with RijndaelManaged, using a key and an initialization vector
 * read from the framework settings as comma-separated decimal byte lists. EncryptString and
 * DecryptString do the cipher work plus Base64, EncodeString and DecodeString wrap text as UTF-16
 * bytes in Base64, and Encrypt and Decrypt chain them into a byte array and back. The string
 * methods never throw: a failure is logged to the event log and an empty string is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Framework.Configuration;
using System.Security.Cryptography;
using System.IO;

namespace Framework.Security
{
    public class Rijndael : ICryptography
    {

        #region Private Fields

        /// <summary>
        /// Both arrays are filled once by the constructor and used unchanged by every call; Salt is
        /// passed as the initialization vector.
        /// </summary>
        private byte[] PrivateKey;
        private byte[] Salt;

        #endregion

        #region Construction

        /// <summary>
        /// Each entry is parsed with Byte.Parse, so an entry that is not a number or lies outside 0
        /// to 255 throws here, outside any catch.
        /// </summary>
        public Rijndael()
        {
            string[] strPK = FrameworkSettings.Settings.Security.Cryptography.PrivateKey.Split(new char[] { ',' });
            PrivateKey = new byte[strPK.Length];
            for (int i = 0; i < strPK.Length; i++)
            {
                PrivateKey[i] = Byte.Parse(strPK[i]);
            }

            string[] strSalt = FrameworkSettings.Settings.Security.Cryptography.Salt.Split(new char[] { ',' });
            Salt = new byte[strSalt.Length];
            for (int i = 0; i < strSalt.Length; i++)
            {
                Salt[i] = Byte.Parse(strSalt[i]);
            }
        }

        #endregion

        #region Encrypt and Encode Methods

        public string EncryptString(string plainTextString)
        {

            string encryptedString = string.Empty;
            try
            {
                RijndaelManaged crypto = new RijndaelManaged();

                // Empty input returns an empty string without running the cipher.
                if (plainTextString != String.Empty)
                {

                    MemoryStream memStream = new MemoryStream();
                    // CreateEncryptor throws when the key or vector length does not fit the
                    // algorithm; that lands in the catch and yields an empty string.
                    CryptoStream crptStream = new CryptoStream(memStream, crypto.CreateEncryptor(this.PrivateKey, this.Salt), CryptoStreamMode.Write);
                    StreamWriter crptWriter = new StreamWriter(crptStream);

                    crptWriter.Write(plainTextString);
                    // The writer is flushed first so its buffered characters reach the crypto
                    // stream before FlushFinalBlock writes the last padded block.
                    crptWriter.Flush();
                    crptStream.FlushFinalBlock();
                    memStream.Flush();

                    // GetBuffer returns the whole internal buffer, which can be longer than the
                    // data, so only Length bytes are encoded.
                    encryptedString = System.Convert.ToBase64String(memStream.GetBuffer(), 0, (int)memStream.Length);
                }
                else
                {
                    encryptedString = string.Empty;
                }
            }
            catch (Exception ex)
            {

                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Cryptography", ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }

            return encryptedString;
        }

        public string DecryptString(string encodedTextString)
        {

            string decryptedString = string.Empty;
            try
            {
                RijndaelManaged crypto = new RijndaelManaged();

                if (encodedTextString != String.Empty)
                {

                    // Surrounding white space is trimmed before the Base64 decode; invalid Base64
                    // ends in the catch and gives an empty string.
                    byte[] encryptedBytes = Convert.FromBase64String(encodedTextString.Trim());
                    MemoryStream memStream = new MemoryStream(encryptedBytes);

                    memStream.Position = 0;
                    CryptoStream crptStream = new CryptoStream(memStream, crypto.CreateDecryptor(this.PrivateKey, this.Salt), CryptoStreamMode.Read);
                    StreamReader crptReader = new StreamReader(crptStream);

                    decryptedString = crptReader.ReadToEnd();

                }
                else
                {
                    decryptedString = string.Empty;
                }
            }
            catch (Exception ex)
            {

                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Cryptography", ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }

            return decryptedString;
        }

        public string EncodeString(string encryptedTextString)
        {

            byte[] bytes = null;
            string encodedString = string.Empty;
            try
            {

                bytes = System.Text.Encoding.Unicode.GetBytes(encryptedTextString);
                encodedString = Convert.ToBase64String(bytes);
            }
            catch (Exception ex)
            {

                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Cryptography", ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }

            return encodedString;
        }

        public string DecodeString(string encodedTextString)
        {

            byte[] bytes = null;
            string decodedString = string.Empty;
            try
            {

                bytes = Convert.FromBase64String(encodedTextString);
                decodedString = System.Text.Encoding.Unicode.GetString(bytes);
            }
            catch (Exception ex)
            {

                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Cryptography", ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }

            return decodedString;
        }

        #endregion
        #region ICryptography Members

        public byte[] Encrypt(String Password)
        {
            Password = EncryptString(Password);
            Password = EncodeString(Password);


            // The result is the UTF-16 bytes of a Base64 text whose content is itself Base64
            // ciphertext; Decrypt undoes these steps in reverse order.
            return System.Text.Encoding.Unicode.GetBytes(Password);
        }

        public string Decrypt(byte[] EncryptedString)
        {
            string text = "";
            int index = 0;
            // Trailing zero bytes are cut off. Base64 characters are ASCII, so each high byte is
            // zero, and index adds two to keep the last nonzero byte plus the high byte of its
            // character. For example, two characters followed by two padding zeros have their last
            // nonzero byte at 2, which gives index 4. Position 0 is never checked, so input with
            // no nonzero byte after it yields empty text.
            for (int i = EncryptedString.Length - 1; i > 0; i--)
            {
                if (EncryptedString[i] != 0)
                {

                    index = i + 2;
                    break;

                }
            }
            text = System.Text.Encoding.Unicode.GetString(EncryptedString, 0, index);

            text = DecodeString(text);
            text = DecryptString(text);

            return text;
        }

        #endregion
    }
}
