/*
 * Encrypts text with a passphrase and packs everything needed to decrypt into one Base64 string. A
 * random salt feeds Rfc2898DeriveBytes to derive the key, and Rijndael with a 256-bit block in CBC
 * mode with PKCS7 padding does the cipher work. Output bytes are salt, then IV, then ciphertext.
 * Decrypt slices that same layout back apart, so both methods must share Keysize and
 * DerivationIterations.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace GstBilling.AppClass
{
    public static class clsStringCipher
    {
        /// <summary>
        /// Used as both key size and block size. Keysize/8 gives 32 bytes for the salt, the IV and
        /// the key, so changing it breaks decryption of existing strings.
        /// </summary>
        private const int Keysize = 256;
        /// <summary>
        /// Must match between Encrypt and Decrypt, or the derived key differs and decryption fails.
        /// </summary>
        private const int DerivationIterations = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            // Fresh salt and IV on each call, so encrypting the same text twice gives different
            // output.
            var saltStringBytes = Generate256BitsOfRandomEntropy();
            var ivStringBytes = Generate256BitsOfRandomEntropy();
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
            {
                var keyBytes = password.GetBytes(Keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    // A 256-bit block needs the 32-byte IV created above. This setting is
                    // Rijndael, not AES, which only allows a 128-bit block.
                    symmetricKey.BlockSize = Keysize;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                // Writes the final padded block into memoryStream before it is
                                // read. Without this the last block would be missing.
                                cryptoStream.FlushFinalBlock();
                                var cipherTextBytes = saltStringBytes;
                                cipherTextBytes = cipherTextBytes.Concat(ivStringBytes).ToArray();
                                // Example: 5 plaintext bytes pad to one 32-byte block, giving
                                // 32+32+32 = 96 bytes, or 128 Base64 characters.
                                cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }


        public static string Decrypt(string cipherText, string passPhrase)
        {
            try
            {
                var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
                var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
                var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
                // Everything after the first 64 bytes is ciphertext.
                var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip((Keysize / 8) * 2).Take(cipherTextBytesWithSaltAndIv.Length - ((Keysize / 8) * 2)).ToArray();

                // The salt read from the input reproduces the same key Encrypt derived.
                using (var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
                {
                    var keyBytes = password.GetBytes(Keysize / 8);
                    using (var symmetricKey = new RijndaelManaged())
                    {
                        symmetricKey.BlockSize = Keysize;
                        symmetricKey.Mode = CipherMode.CBC;
                        symmetricKey.Padding = PaddingMode.PKCS7;
                        using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
                        {
                            using (var memoryStream = new MemoryStream(cipherTextBytes))
                            {
                                using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                                {
                                    using (var streamReader = new StreamReader(cryptoStream, Encoding.UTF8))
                                    {
                                        return streamReader.ReadToEnd();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch{ return ""; }
        }


        /// <summary>
        /// Fills 32 bytes from the cryptographic random generator.
        /// </summary>
        private static byte[] Generate256BitsOfRandomEntropy()
        {
            var randomBytes = new byte[32];
            var rngCsp = new RNGCryptoServiceProvider();
            rngCsp.GetBytes(randomBytes);
            return randomBytes;
        }
    }
}
