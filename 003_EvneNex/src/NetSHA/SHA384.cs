using System;
using System.Text;
using System.IO;

namespace NetSHA
{
    /// <summary>
    /// Static SHA-384 over an in-memory buffer. Each call builds its own state, so separate calls
    /// share nothing.
    /// </summary>
    public class SHA384
    {
        #region vars
        /// <summary>
        /// Initial hash words H0..H7. SHA-384 runs the same compression as SHA-512 and differs only
        /// in these starting values and in emitting the first six words.
        /// </summary>
        private const UInt64 _H00 = 0xCBBB9D5DC1059ED8;
        private const UInt64 _H10 = 0x629A292A367CD507;
        private const UInt64 _H20 = 0x9159015A3070DD17;
        private const UInt64 _H30 = 0x152FECD8F70E5939;
        private const UInt64 _H40 = 0x67332667FFC00B31;
        private const UInt64 _H50 = 0x8EB44A8768581511;
        private const UInt64 _H60 = 0xDB0C2E0D64F98FA7;
        private const UInt64 _H70 = 0x47B5481DBEFA4FA4;
        #endregion

        #region public methods
        /// <summary>
        /// SHA-384 - Returns a byte array computed using the SHA-384 hash algorithm for a byte array
        /// </summary>
        /// <param name="message">Byte array to be hashed</param>
        /// <returns>Byte array containing the hash value for the input array</returns>
        public static Byte[] MessageSHA384(Byte[] message)
        {
            // Blocks are 128 bytes. The tail must hold the 0x80 marker byte and a 16-byte length
            // field, so a remainder below 112 needs one more block and 112 or above needs two. For
            // example, 5 bytes give 1 block (5 + 107 pad + 16), 120 bytes give 2 blocks (120 + 120
            // pad + 16), and an empty array gives 1 block (112 pad + 16).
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
            // Message length in bits, which is what the trailing length field carries.
            Int64 originalL = (Int64)message.Length << 3;
            // PAD1 runs from the end of the message up to the length field. It is never empty and
            // always starts with the single 1 bit.
            Byte[] PAD1 = new Byte[N - (message.Length & 127)];
            PAD1[0] = 0b_1000_0000;
            for (int i = 1; i < PAD1.Length; ++i)
                PAD1[i] = 0b_0000_0000;
            // Sized in whole blocks, because Hash384 reads exactly originalN * 128 bytes.
            Byte[] newMessage = new Byte[originalN * 128];
            Array.Copy(message, 0, newMessage, 0, message.Length);
            Array.Copy(PAD1, 0, newMessage, message.Length, PAD1.Length);
            
            Byte[] tmpPad;
            Byte[] PAD2 = BitConverter.GetBytes(originalL);

            // The length field is a 128-bit big-endian number. The upper eight bytes stay zero,
            // and the lower eight are the BitConverter bytes reversed, which assumes a
            // little-endian host.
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
            // message.Length + PAD1.Length always equals originalN * 128 - 16, so the length field
            // fills the last 16 bytes exactly.
            Array.Copy(tmpPad, 0, newMessage, message.Length + PAD1.Length, 16);
            
            return Hash384(originalN, newMessage);
        }

        /// <summary>
        /// SHA-384 - Returns a byte array computed using the SHA-384 hash algorithm for a string file name
        /// </summary>
        /// <param name="fileName">Filename of file to be hashed</param>
        /// <returns>Byte array containing the hash value for the input file</returns>
        public static Byte[] FileSHA384(string fileName)
        {
            // The file is read into a single array, so its length must fit in an int. Longer files
            // raise an exception.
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
            return (MessageSHA384(buffer));
        }
        #endregion

        #region private methods
        /// <summary>
        /// SHA-384 calculation engine function for byte array input returns Byte array
        /// The Byte array will be broken into its composite 64 bit values for the SHA-384 algorithm
        /// </summary>
        /// <param name="n"># of 128 byte blocks of input buffer (padding included)</param>
        /// <param name="m">Input buffer containing original input with padding and length (multiple of 1024)</param>
        /// <returns>Byte array containing the 384 bit/48byte/96 char hash value</returns> 
        private static Byte[] Hash384(int n, Byte[] m)
        {
            // Round constants K0..K79, one per round. They are the same for SHA-384 and SHA-512.
            UInt64[] CONSTANT =
            {
                // k0-k79 64 bit constant words for SHA384
                0x428a2f98d728ae22,0x7137449123ef65cd,0xb5c0fbcfec4d3b2f,0xe9b5dba58189dbbc,0x3956c25bf348b538,
	            0x59f111f1b605d019,0x923f82a4af194f9b,0xab1c5ed5da6d8118,0xd807aa98a3030242,0x12835b0145706fbe,
	            0x243185be4ee4b28c,0x550c7dc3d5ffb4e2,0x72be5d74f27b896f,0x80deb1fe3b1696b1,0x9bdc06a725c71235,
	            0xc19bf174cf692694,0xe49b69c19ef14ad2,0xefbe4786384f25e3,0x0fc19dc68b8cd5b5,0x240ca1cc77ac9c65,
	            0x2de92c6f592b0275,0x4a7484aa6ea6e483,0x5cb0a9dcbd41fbd4,0x76f988da831153b5,0x983e5152ee66dfab,
	            0xa831c66d2db43210,0xb00327c898fb213f,0xbf597fc7beef0ee4,0xc6e00bf33da88fc2,0xd5a79147930aa725,
	            0x06ca6351e003826f,0x142929670a0e6e70,0x27b70a8546d22ffc,0x2e1b21385c26c926,0x4d2c6dfc5ac42aed,
	            0x53380d139d95b3df,0x650a73548baf63de,0x766a0abb3c77b2a8,0x81c2c92e47edaee6,0x92722c851482353b,
	            0xa2bfe8a14cf10364,0xa81a664bbc423001,0xc24b8b70d0f89791,0xc76c51a30654be30,0xd192e819d6ef5218,
	            0xd69906245565a910,0xf40e35855771202a,0x106aa07032bbd1b8,0x19a4c116b8d2d0c8,0x1e376c085141ab53,
	            0x2748774cdf8eeb99,0x34b0bcb5e19b48a8,0x391c0cb3c5c95a63,0x4ed8aa4ae3418acb,0x5b9cca4f7763e373,
	            0x682e6ff3d6b2b8a3,0x748f82ee5defb2fc,0x78a5636f43172f60,0x84c87814a1f0ab72,0x8cc702081a6439ec,
	            0x90befffa23631e28,0xa4506cebde82bde9,0xbef9a3f7b2c67915,0xc67178f2e372532b,0xca273eceea26619c,
	            0xd186b8c721c0c207,0xeada7dd6cde0eb1e,0xf57d4f7fee6ed178,0x06f067aa72176fba,0x0a637dc5a2c898a6,
	            0x113f9804bef90dae,0x1b710b35131c471b,0x28db77f523047d84,0x32caab7b40c72493,0x3c9ebe0a15c9bebc,
	            0x431d67c49c100d4c,0x4cc5d4becb3e42b6,0x597f299cfc657e2a,0x5fcb6fab3ad6faec,0x6c44198c4a475817 
            };
            UInt64 a, b, c, d, e, f, g, h, t, T;
            UInt64[] H = new UInt64[8];
            UInt64[] w = new UInt64[80];
            byte[] digest = new byte[8 * 6];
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
            // Each iteration consumes one 128-byte block, and H carries over between blocks. All
            // additions below wrap modulo 2^64 while the code is compiled unchecked.
            for (int i = 0; i < n; ++i)
            {
                for (int t_=0; t_< 80; ++t_)
                {
                    if (t_ < 16)
                    {
                        // Reverse the byte order,
                        for (int j = 0; j < 8; ++j)
                        {
                            // Reading bytes 7..0 gives a big-endian word through BitConverter, but
                            // only on a little-endian host.
                            tmpConvert0[j] = m[i * 128 + t_ * 8 + 7 - j];
                        }
                        w[t_] = BitConverter.ToUInt64(tmpConvert0, 0);
                    }
                    else
                    {
                        // Schedule words 16..79 come from earlier words through the small sigma
                        // functions, which are cases 2 and 3 of Sigma_.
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
                    // T is the round's T1 and t its T2. The registers shift down one place, so
                    // each assignment must read its neighbour's value before that neighbour is
                    // overwritten.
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
                // Feed-forward: the block result is added to the chaining value rather than
                // replacing it.
                H[0] = a + H[0];
                H[1] = b + H[1];
                H[2] = c + H[2];
                H[3] = d + H[3];
                H[4] = e + H[4];
                H[5] = f + H[5];
                H[6] = g + H[6];
                H[7] = h + H[7];
            }
            // Only H[0]..H[5] are output, giving 48 bytes, each word written big-endian.
            for (int j = 0; j < 6; ++j)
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
        /// SHA-384 Ch(x,y,z) and Maj(x,y,z) Functions  
        /// </summary>
        /// <param name="b">True for Ch(x,y,z) and False for Maj(x,y,z)</param>
        /// <param name="x">UInt64 variable</param>
        /// <param name="y">UInt64 variable</param>
        /// <param name="z">UInt64 variable</param>
        /// <returns>UInt64 t result</returns>
        private static UInt64 Func_(bool b, UInt64 x, UInt64 y, UInt64 z)
        {
            // b picks Ch, where bits of x choose between y and z, or Maj, the bitwise majority of
            // the three.
            if (b)
                return ((x & y) ^ ((~x) & z));
            else
                return ((x & y) ^ (x & z) ^ (y & z));
        }

        /// <summary>
        /// SHA-384 sigma functions 
        /// </summary>
        /// <param name="i">0 - uses right rotate bitwise of 28, 34, and 39 on the argument
        /// <para>1 - uses right rotate bitwise of 14, 18, and 41</para>
        /// <para>2 - uses right rotate bitwise of 1 and 8 and right shift of 7</para>
        /// <para>3 - uses right rotate bitwise of 19 and 61 and right shift of 6</para>
        /// <para>any other value - returns the argument unmodified</para>
        /// </param>
        /// <param name="x">UInt64 expected</param>
        /// <returns></returns>
        private static UInt64 Sigma_(int i, UInt64 x)
        {
            UInt64 result;
            switch (i)
            {
                case 0:
                    // A rotate right by n is (x >> n) | (x << (64 - n)), so 28 pairs with 36. In
                    // cases 2 and 3 the last term is a plain shift, not a rotate.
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
