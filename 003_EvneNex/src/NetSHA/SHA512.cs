using System;
using System.Text;
using System.IO;

namespace NetSHA
{
    /// <summary>
    /// Static SHA-512 over an in-memory buffer. No state survives between calls.
    /// </summary>
    public class SHA512
    {
        #region vars
        /// <summary>
        /// Initial hash words H0..H7 for SHA-512. With them, the same compression as SHA-384 yields
        /// all eight words.
        /// </summary>
        private const UInt64 _H00 = 0x6A09E667F3BCC908;
        private const UInt64 _H10 = 0xBB67AE8584CAA73B;
        private const UInt64 _H20 = 0x3C6EF372FE94F82B;
        private const UInt64 _H30 = 0xA54FF53A5F1D36F1;
        private const UInt64 _H40 = 0x510E527FADE682D1;
        private const UInt64 _H50 = 0x9B05688C2B3E6C1F;
        private const UInt64 _H60 = 0x1F83D9ABFB41BD6B;
        private const UInt64 _H70 = 0x5BE0CD19137E2179;
        #endregion

        #region public methods
        /// <summary>
        /// SHA-512 - Returns a byte array computed using the SHA-512 hash algorithm for a byte array
        /// </summary>
        /// <param name="message">
        /// Byte array to be hashed
        /// </param>
        /// <returns>
        /// Byte array containing the 512 bit hash value for the input array
        /// </returns>
        public static Byte[] MessageSHA512(Byte[] message)
        {
            // Each block is 128 bytes, and the last one must also fit the 0x80 byte plus a 16-byte
            // length. A remainder below 112 therefore adds one block and 112 or more adds two. For
            // example, 0 bytes give 1 block, 111 bytes give 1 block (111 + 1 + 16), and 112 bytes
            // give 2 blocks (112 + 128 + 16).
            int originalN = message.Length >> 7;
            int N;
            if ((message.Length & 127) < 112)
            {
                ++originalN;
                N = 112;
            }
            else
            {
                originalN += 2;
                N = 240;
            }
            // Bit length of the message, written into the final 16 bytes.
            Int64 originalL = (Int64)message.Length << 3;
            // Pad of N minus the tail length, at least one byte, with the leading 1 bit set.
            Byte[] PAD1 = new Byte[N - (message.Length & 127)];
            PAD1[0] = 0b_1000_0000;
            for (int i = 1; i < PAD1.Length; ++i)
                PAD1[i] = 0b_0000_0000;
            // Whole-block buffer; Hash512 reads exactly originalN * 128 bytes from it.
            Byte[] newMessage = new Byte[originalN * 128];
            Array.Copy(message, 0, newMessage, 0, message.Length);
            Array.Copy(PAD1, 0, newMessage, message.Length, PAD1.Length);
            Byte[] tmpPad;
            Byte[] PAD2 = BitConverter.GetBytes(originalL);

            // Big-endian 128-bit length: eight zero bytes, then the BitConverter bytes in reverse,
            // which is correct on a little-endian host.
            tmpPad = new Byte[16];
            for (int i = 0; i < 16; ++i)
            {
                if (i < 8)
                {
                    tmpPad[i] = 0b_0000_0000;
                }
                else
                {
                    tmpPad[i] = PAD2[15 - i];
                }
            };
            // Message plus PAD1 always ends 16 bytes before the buffer end, so the length lands in
            // the last 16 bytes.
            Array.Copy(tmpPad, 0, newMessage, message.Length + PAD1.Length, 16);
            
            return Hash512(originalN, newMessage);
        }

        /// <summary>
        /// SHA-512 - Returns a byte array computed using the SHA-512 hash algorithm for a string file name
        /// </summary>
        /// <param name="fileName">
        /// Filename of file to be hashed
        /// </param>
        /// <returns>
        /// Byte array containing the 512 bit hash value for the input file
        /// </returns>
        public static Byte[] FileSHA512(string fileName)
        {
            // The whole file goes into one array, so the length must fit in an int. Otherwise an
            // exception is thrown.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            Byte[] buffer;
            if (2147483647 > fs.Length)
            {
                long filelength = fs.Length;
                buffer = new Byte[(int)filelength];
                fs.Read(buffer, 0, (int)filelength);
            }
            else
            {
                throw (new Exception("File length exceeds current supported size!"));
            }
            fs.Close();
            return (MessageSHA512(buffer));
        }
        #endregion

        #region private methods
        /// <summary>
        /// SHA-512 calculation engine function for byte array input returns Byte array
        /// The Byte array will be broken into its composite 64 bit values for the SHA-512 algorithm
        /// </summary>
        /// <param name="m">
        /// Input buffer containing original input with padding and length (multiple of 1024)
        /// </param>
        /// <returns>
        /// Byte array containing the 512 bit/64 byte/128 char hash value
        /// </returns> 
        private static Byte[] Hash512(int n, Byte[] m)
        {
            // K0..K79, one constant per round.
            UInt64[] CONSTANT =
            {
                // k0-k79 64 bit constant words for SHA512
                0x428A2F98D728AE22, 0x7137449123EF65CD, 0xB5C0FBCFEC4D3B2F, 0xE9B5DBA58189DBBC, 0x3956C25BF348B538,
                0x59F111F1B605D019, 0x923F82A4AF194F9B, 0xAB1C5ED5DA6D8118, 0xD807AA98A3030242, 0x12835B0145706FBE,
                0x243185BE4EE4B28C, 0x550C7DC3D5FFB4E2, 0x72BE5D74F27B896F, 0x80DEB1FE3B1696B1, 0x9BDC06A725C71235,
                0xC19BF174CF692694, 0xE49B69C19EF14AD2, 0xEFBE4786384F25E3, 0x0FC19DC68B8CD5B5, 0x240CA1CC77AC9C65,
                0x2DE92C6F592B0275, 0x4A7484AA6EA6E483, 0x5CB0A9DCBD41FBD4, 0x76F988DA831153B5, 0x983E5152EE66DFAB,
                0xA831C66D2DB43210, 0xB00327C898FB213F, 0xBF597FC7BEEF0EE4, 0xC6E00BF33DA88FC2, 0xD5A79147930AA725,
                0x06CA6351E003826F, 0x142929670A0E6E70, 0x27B70A8546D22FFC, 0x2E1B21385C26C926, 0x4D2C6DFC5AC42AED,
                0x53380D139D95B3DF, 0x650A73548BAF63DE, 0x766A0ABB3C77B2A8, 0x81C2C92E47EDAEE6, 0x92722C851482353B,
                0xA2BFE8A14CF10364, 0xA81A664BBC423001, 0xC24B8B70D0F89791, 0xC76C51A30654BE30, 0xD192E819D6EF5218,
                0xD69906245565A910, 0xF40E35855771202A, 0x106AA07032BBD1B8, 0x19A4C116B8D2D0C8, 0x1E376C085141AB53,
                0x2748774CDF8EEB99, 0x34B0BCB5E19B48A8, 0x391C0CB3C5C95A63, 0x4ED8AA4AE3418ACB, 0x5B9CCA4F7763E373,
                0x682E6FF3D6B2B8A3, 0x748F82EE5DEFB2FC, 0x78A5636F43172F60, 0x84C87814A1F0AB72, 0x8CC702081A6439EC,
                0x90BEFFFA23631E28, 0xA4506CEBDE82BDE9, 0xBEF9A3F7B2C67915, 0xC67178F2E372532B, 0xCA273ECEEA26619C,
                0xD186B8C721C0C207, 0xEADA7DD6CDE0EB1E, 0xF57D4F7FEE6ED178, 0x06F067AA72176FBA, 0x0A637DC5A2C898A6,
                0x113F9804BEF90DAE, 0x1B710B35131C471B, 0x28DB77F523047D84, 0x32CAAB7B40C72493, 0x3C9EBE0A15C9BEBC,
                0x431D67C49C100D4C, 0x4CC5D4BECB3E42B6, 0x597F299CFC657E2A, 0x5FCB6FAB3AD6FAEC, 0x6C44198C4A475817
            };
            UInt64 a, b, c, d, e, f, g, h, t, T;
            UInt64[] H = new UInt64[8];
            UInt64[] w = new UInt64[80];
            byte[] digest = new byte[8 * 8];
            byte[] tmpConvert0 = new byte[8];
            byte[] tmpConvert1 = new byte[8];
            H[0] = _H00;
            H[1] = _H10;
            H[2] = _H20;
            H[3] = _H30;
            H[4] = _H40;
            H[5] = _H50;
            H[6] = _H60;
            H[7] = _H70;
            // One 128-byte block per pass, with H chained across blocks. Unsigned additions wrap
            // modulo 2^64 under unchecked compilation.
            for (int i=0; i<n; ++i)
            {
                for (int t_ = 0; t_ < 80; ++t_)
                {
                    if (t_ < 16)
                    {
                        // Reverse the byte order.
                        for (int j = 0; j < 8; ++j)
                        {
                            // Byte 7 of each word is placed first so BitConverter yields the
                            // big-endian word on a little-endian host.
                            tmpConvert0[j] = m[i * 128 + t_ * 8 + 7 - j];
                        }
                        w[t_] = BitConverter.ToUInt64(tmpConvert0, 0);
                    }
                    else
                    {
                        // Expands words 16..79 with the schedule functions, Sigma_ cases 2 and 3.
                        w[t_] = (Sigma_(3, w[t_ - 2]) + w[t_ - 7] + Sigma_(2, w[t_ - 15]) + w[t_ - 16]);
                    }
                }

                a = H[0];
                b = H[1];
                c = H[2];
                d = H[3];
                e = H[4];
                f = H[5];
                g = H[6];
                h = H[7];

                for (int r = 0; r < 80; ++r)
                {
                    // T and t are the two round temporaries. The shift from h down to a must keep
                    // this order so no register reads an already updated value.
                    T = h + (Sigma_(1, e) + Func_(true, e, f, g) + CONSTANT[r] + w[r]);
                    t = Sigma_(0, a) + Func_(false, a, b, c);
                    h = g;
                    g = f;
                    f = e;
                    e = d + T;
                    d = c;
                    c = b;
                    b = a;
                    a = T + t;
                }
                // The block result is added into H, not stored over it.
                H[0] = a + H[0];
                H[1] = b + H[1];
                H[2] = c + H[2];
                H[3] = d + H[3];
                H[4] = e + H[4];
                H[5] = f + H[5];
                H[6] = g + H[6];
                H[7] = h + H[7];
            }
            // All eight words are output (64 bytes), each converted to big-endian.
            for (int j = 0; j < 8; ++j)
            {
                tmpConvert1 = BitConverter.GetBytes(H[j]);
                for (int i = 0; i < 8; ++i) 
                {
                    tmpConvert0[i] = tmpConvert1[7 - i];
                }
                Array.Copy(tmpConvert0, 0, digest, (j * 8), 8);
            }

            return digest;
        }

        /// <summary>
        /// SHA-512 Ch(x,y,z) and Maj(x,y,z) Functions  
        /// </summary>
        /// <param name="b">
        /// True for Ch(x,y,z) and False for Maj(x,y,z)
        /// </param>
        /// <param name="x">UInt64 variable</param>
        /// <param name="y">UInt64 variable</param>
        /// <param name="z">UInt64 variable</param>
        /// <returns>UInt64 t result</returns>
        private static UInt64 Func_(bool b, UInt64 x, UInt64 y, UInt64 z)
        {
            // True gives Ch (x chooses between y and z bit by bit). False gives Maj (majority of
            // each bit).
            if (b)
                return ((x & y) ^ ((~x) & z));
            else
                return ((x & y) ^ (x & z) ^ (y & z));
        }

        /// <summary>
        /// SHA-512 sigma functions 
        /// </summary>
        /// <param name="i">
        /// 0 - uses right rotate bitwise of 28, 34, and 39 on the argument
        /// <para>
        /// 1 - uses right rotate bitwise of 14, 18, and 41
        /// </para>
        /// <para>
        /// 2 - uses right rotate bitwise of 1 and 8 and right shift of 7
        /// </para>
        /// <para>
        /// 3 - uses right rotate bitwise of 19 and 61 and right shift of 6
        /// </para>
        /// <para>
        /// any other value - returns the argument unmodified
        /// </para>
        /// </param>
        /// <param name="x">UInt64 expected</param>
        /// <returns></returns>
        private static UInt64 Sigma_(int i, UInt64 x)
        {
            UInt64 result;
            switch (i)
            {
                case 0:
                    // Rotate right by n is (x >> n) | (x << (64 - n)); 28 + 36 = 64. Cases 2 and 3
                    // end with a plain shift rather than a rotate.
                    result = ((x >> 28) | (x << 36));
                    result ^= ((x >> 34) | (x << 30));
                    result ^= ((x >> 39) | (x << 25));
                    break;
                case 1:
                    result = ((x >> 14) | (x << 50));
                    result ^= ((x >> 18) | (x << 46));
                    result ^= ((x >> 41) | (x << 23));
                    break;
                case 2:
                    result = ((x >> 1) | (x << 63));
                    result ^= ((x >> 8) | (x << 56));
                    result ^= ((x >> 7));
                    break;
                case 3:
                    result = ((x >> 19) | (x << 45));
                    result ^= ((x >> 61) | (x << 3));
                    result ^= ((x >> 6));
                    break;
                default:
                    result = x;
                    break;
            }
            return result;
        }
        #endregion
    }
}
