using System;
using System.Globalization;

namespace DeviceSDK
{
    /// <summary>
    /// A 64-bit read-only (EM4100 style) ID of 10 hex digits, as used for pigeon rings.
    /// </summary>
    public class ID64
    {
        ulong m_id;

        public ID64(string sId)
        {
            if (sId == null || sId.Length != 10
                || !ulong.TryParse(sId, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out m_id))
            {
                throw new ArgumentException("ID64 id must be 10 hex digits: " + sId);
            }
        }

        /// <summary>
        /// The 64-bit frame in air order: 9 header ones, the 10 hex digits (most significant first)
        /// as rows of 4 bits each followed by an even parity bit, 4 even column parity bits and a
        /// stop bit 0.
        /// </summary>
        public bool[] CreateFDX()
        {
            bool[] Bits = new bool[64];
            bool[] Columns = new bool[4];
            for (int i = 0; i < 9; i++)
            {
                Bits[i] = true;
            }
            int pos = 9;
            for (int row = 0; row < 10; row++)
            {
                int nibble = (int)(m_id >> (4 * (9 - row))) & 0x0F;
                bool parity = false;
                for (int col = 0; col < 4; col++)
                {
                    bool bit = ((nibble >> (3 - col)) & 1) != 0;
                    Bits[pos++] = bit;
                    parity ^= bit;
                    Columns[col] ^= bit;
                }
                Bits[pos++] = parity;
            }
            Array.Copy(Columns, 0, Bits, pos, 4);
            return Bits;
        }
    }
}
