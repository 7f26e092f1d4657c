/*
 * Decrypts a Base64 string with 128-bit AES in CBC mode with PKCS7 padding, decodes the plaintext
 * as UTF-8, and builds the key directly from a password string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LogArchive
{
    class RijndaelDecryptor
    {
        private RijndaelManaged CreateRijndaelManaged(string stringPassword)
        {
            Byte[] bytesKey = new Byte[16];
            Byte[] bytesKeyData = new Byte[16];
            int intTargetIdx;
            for (intTargetIdx = 0; intTargetIdx < 16; intTargetIdx++)
            {
                //Blank IV
                bytesKeyData[intTargetIdx] = 0x00;
            }
            Byte[] bytesKeyTemp = Encoding.UTF8.GetBytes(stringPassword);

            // The password's UTF-8 bytes fill the 16-byte key from the start. For example, "abc"
            // gives 3 bytes followed by 13 zero bytes, while a 20-byte password keeps only its
            // first 16.
            Array.Copy(bytesKeyTemp, bytesKey, Math.Min(bytesKey.Length, bytesKeyTemp.Length));
            return new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128,
                Key = bytesKey,
                IV = bytesKeyData
            };
        }

        public string Decrypt(string encryptedText, string Key)
        {
            // Non-Base64 input throws FormatException here, while a wrong key or damaged data
            // usually surfaces as a CryptographicException from the padding check in
            // TransformFinalBlock.
            byte[] encryptedData = Convert.FromBase64String(encryptedText);
            return Encoding.UTF8.GetString(Decrypt(encryptedData, CreateRijndaelManaged(Key)));
        }

        public byte[] Decrypt(byte[] encryptedData, RijndaelManaged rijndaelManaged)
        {
            return rijndaelManaged.CreateDecryptor().TransformFinalBlock(encryptedData, 0, encryptedData.Length);
        }
    }
}
