/*
 * Computes the standard CRC-32 as a HashAlgorithm. A 256-entry table is built once for all
 * instances, HashCore folds each byte into the running value, Initialize resets it, and HashFinal
 * inverts it and returns it most significant byte first.
 */
using System.Security.Cryptography;

namespace OTProgramTool.utils
{
    /// <summary>
    /// CRC-32 (reflected polynomial 0xEDB88320, initial value and final XOR 0xFFFFFFFF) as a
    /// HashAlgorithm. The hash is the 4 CRC bytes, most significant first.
    /// </summary>
    class Crc32 : HashAlgorithm
    {
        private const uint Polynomial = 0xEDB88320;
        private static readonly uint[] table = CreateTable();
        private uint crc;

        public Crc32()
        {
            HashSizeValue = 32;
            Initialize();
        }

        private static uint[] CreateTable()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? (c >> 1) ^ Polynomial : c >> 1;
                }
                t[i] = c;
            }
            return t;
        }

        public override void Initialize()
        {
            crc = 0xFFFFFFFF;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
            {
                // Reflected update: the input byte XORed with the low byte of crc picks the table
                // entry, and crc shifts down one byte. The check string "123456789" ends as CB F4
                // 39 26.
                crc = (crc >> 8) ^ table[(crc ^ array[i]) & 0xFF];
            }
        }

        protected override byte[] HashFinal()
        {
            uint value = crc ^ 0xFFFFFFFF;
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
