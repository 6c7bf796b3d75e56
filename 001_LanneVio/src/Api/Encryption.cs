/*
 * Encrypts and decrypts text with Triple DES in ECB mode and PKCS7 padding, using UTF-16 bytes for
 * the plain text and Base64 for the cipher text. The key is either the MD5 hash of the key
 * string's UTF-16 bytes or those bytes directly. Both calls need the same key string and hashing
 * flag for a round trip.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LanneVio.Api
{
    public class Encryption
    {
        public static string Decrypt(string cipherString, bool useHashing, string strKey)
        {
            byte[] keyArr;
            // Throws FormatException when cipherString is not valid Base64.
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            // MD5 always gives 16 bytes, a valid Triple DES key length for any key string. Without
            // hashing, the string must be 8 or 12 characters so its UTF-16 bytes are 16 or 24
            // long, or setting Key throws.
            if (useHashing)
            {
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                keyArr = hashMD5.ComputeHash(Encoding.Unicode.GetBytes(strKey));
                hashMD5.Clear();
            }
            else
                keyArr = Encoding.Unicode.GetBytes(strKey);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider
            {
                Key = keyArr,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var cTransform = tdes.CreateDecryptor();
            var resArr = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Encoding.Unicode.GetString(resArr);
        }

        public static string Encrypt(string toEncrypt, bool useHashing, string strKey)
        {
            byte[] keyArr;
            byte[] toEncryptArray = Encoding.Unicode.GetBytes(toEncrypt);

            if (useHashing)
            {
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                keyArr = hashMD5.ComputeHash(Encoding.Unicode.GetBytes(strKey));
                hashMD5.Clear();
            }
            else
                keyArr = Encoding.Unicode.GetBytes(strKey);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider
            {
                Key = keyArr,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var cTransform = tdes.CreateEncryptor();
            // UTF-16 doubles the byte count: "abc" is 6 bytes, padded to one 8-byte block, which
            // Base64 turns into 12 characters.
            var resArr = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resArr, 0, resArr.Length);
        }
    }
}
