using System;

namespace DeviceSDK
{
    /// <summary>
    /// An ISO 11784 animal ID: a 3-digit country code and a 12-digit national number, written as
    /// one 15-digit string.
    /// </summary>
    public class ISO11784
    {
        ushort m_country;
        ulong m_national;

        public ISO11784(string sId)
        {
            ulong national;
            if (sId == null || sId.Length != 15 || !ushort.TryParse(sId.Substring(0, 3), out m_country)
                || !ulong.TryParse(sId.Substring(3), out national) || national >= (1UL << 38))
            {
                throw new ArgumentException("ISO11784 id must be 3 country digits and a national number below 2^38: " + sId);
            }
            m_national = national;
        }

        /// <summary>
        /// The 64 ID bits, bit 0 first on air: national number (38 bits), country code (10 bits),
        /// data block flag (0), 14 reserved bits (0) and the animal flag (1).
        /// </summary>
        ulong Code
        {
            get { return m_national | ((ulong)m_country << 38) | (1UL << 63); }
        }

        /// <summary>
        /// The 128-bit FDX-B telegram of ISO 11785 in air order: 11 header bits (ten 0 and a 1),
        /// then the 8 ID bytes, the 2 CRC bytes and the 3 extension bytes, each sent least
        /// significant bit first and followed by a control bit 1. The CRC is CRC-CCITT (reflected
        /// polynomial 0x8408, start 0) over the ID bytes.
        /// </summary>
        public bool[] CreateFDXB()
        {
            byte[] Data = new byte[13];
            ulong code = Code;
            ushort crc = 0;
            for (int i = 0; i < 8; i++)
            {
                Data[i] = (byte)(code >> (8 * i));
                crc ^= Data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1);
                }
            }
            Data[8] = (byte)crc;
            Data[9] = (byte)(crc >> 8);

            bool[] Bits = new bool[128];
            Bits[10] = true;
            int pos = 11;
            foreach (byte b in Data)
            {
                for (int bit = 0; bit < 8; bit++)
                {
                    Bits[pos++] = ((b >> bit) & 1) != 0;
                }
                Bits[pos++] = true;
            }
            return Bits;
        }
    }
}
