/*
 * Selects which way a cipher runs: encrypting or decrypting.
 */
namespace Ionic.Zip
{
    internal enum CryptoMode
    {
        Encrypt,
        Decrypt
    }
}
