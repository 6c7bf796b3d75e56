/*
 * Round-trips a string through Encryption.Encrypt and Decrypt, once with key hashing and a long
 * key and once without hashing and an eight-character key. Decrypting with a different key must
 * not give the text back.
 */
using System.Security.Cryptography;
using LanneVio.Api;
using Xunit;

namespace LanneVio.Tests
{
    public class EncryptionTests
    {
        [Theory]
        [InlineData(true, "any length of key")]
        [InlineData(false, "Key12345")]
        public void Decrypt_GivesBackWhatEncryptMade_OnlyWithTheSameKey(bool useHashing, string key)
        {
            const string text = "licence=27000@licsrv; user=Ann";
            string cipher = Encryption.Encrypt(text, useHashing, key);

            Assert.NotEqual(text, cipher);
            Assert.Equal(text, Encryption.Decrypt(cipher, useHashing, key));

            string withOtherKey;
            // A wrong key can make decryption throw; null stands for that case and still differs
            // from the text.
            try
            {
                withOtherKey = Encryption.Decrypt(cipher, useHashing, "OtherKey");
            }
            catch (CryptographicException)
            {
                withOtherKey = null;
            }
            Assert.NotEqual(text, withOtherKey);
        }
    }
}
