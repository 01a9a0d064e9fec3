using System;
using System.Text;

namespace DeviceSDK.Miscellaneous
{
    public static class Assistant
    {
        /// <summary>
        /// Packs nCount bytes from the bit array, starting at byte nIndex, the first bit of each 8
        /// into the most significant bit.
        /// </summary>
        public static byte[] ToBytes(bool[] Bits, int nIndex, int nCount)
        {
            return ToBytes(Bits, nIndex, nCount, false);
        }

        /// <summary>
        /// As ToBytes(Bits, nIndex, nCount), but with bLsbFirst the first bit of each 8 goes into
        /// the least significant bit.
        /// </summary>
        public static byte[] ToBytes(bool[] Bits, int nIndex, int nCount, bool bLsbFirst)
        {
            byte[] Data = new byte[nCount];
            for (int i = 0; i < nCount * 8; i++)
            {
                if (Bits[nIndex * 8 + i])
                {
                    Data[i / 8] |= (byte)(bLsbFirst ? 1 << (i % 8) : 0x80 >> (i % 8));
                }
            }
            return Data;
        }

        public static bool IsEqual(byte[] A, int nIndexA, byte[] B, int nIndexB, int nCount)
        {
            for (int i = 0; i < nCount; i++)
            {
                if (A[nIndexA + i] != B[nIndexB + i])
                {
                    return false;
                }
            }
            return true;
        }

        public static byte[] HexToBytes(string sHex)
        {
            if (sHex.Length % 2 != 0)
            {
                throw new FormatException("odd number of hex digits");
            }
            byte[] Data = new byte[sHex.Length / 2];
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = Convert.ToByte(sHex.Substring(i * 2, 2), 16);
            }
            return Data;
        }

        public static string ToHexString(byte[] Data, int nIndex, int nCount)
        {
            StringBuilder sb = new StringBuilder(nCount * 2);
            for (int i = nIndex; i < nIndex + nCount; i++)
            {
                sb.AppendFormat("{0:X2}", Data[i]);
            }
            return sb.ToString();
        }
    }
}
