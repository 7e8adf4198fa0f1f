using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FenreDor
{
    /// <summary>
    /// Symmetric string encryption with a pass phrase (licence file lines, "[!]" connection
    /// strings). AES-256 in CBC mode; the key is derived from the pass phrase with PBKDF2 and a
    /// random salt. The result is Base64 of salt, IV and cipher text, so it fits one text line.
    /// Decrypt throws when the pass phrase is wrong or the text is not one of ours.
    /// </summary>
    public static class StringCipher
    {
        private const int SaltSize = 16;
        private const int Iterations = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] baSalt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(baSalt);
            }

            using (Aes aes = CreateAes(passPhrase, baSalt))
            using (MemoryStream ms = new MemoryStream())
            {
                aes.GenerateIV();
                ms.Write(baSalt, 0, baSalt.Length);
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] baPlain = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(baPlain, 0, baPlain.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] baAll = Convert.FromBase64String(cipherText);
            byte[] baSalt = new byte[SaltSize];
            Array.Copy(baAll, 0, baSalt, 0, SaltSize);

            using (Aes aes = CreateAes(passPhrase, baSalt))
            {
                byte[] baIV = new byte[aes.BlockSize / 8];
                Array.Copy(baAll, SaltSize, baIV, 0, baIV.Length);
                aes.IV = baIV;
                int iOffset = SaltSize + baIV.Length;
                byte[] baPlain = aes.CreateDecryptor().TransformFinalBlock(baAll, iOffset, baAll.Length - iOffset);
                return Encoding.UTF8.GetString(baPlain);
            }
        }

        private static Aes CreateAes(string passPhrase, byte[] baSalt)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(passPhrase, baSalt, Iterations))
            {
                aes.Key = kdf.GetBytes(32);
            }
            return aes;
        }
    }
}
