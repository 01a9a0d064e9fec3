/*
 * Reads and writes 4-byte pages on a card through the reader held in m_oDevice, and builds ID
 * programming, checking and locking routines on top. Each command is a Card/ICC_RF command with a
 * zero first byte, the chip type, an instruction code, the encoder byte and, for page access, a
 * page number. A nonzero response error code is stored in m_iErrorCode and the method returns
 * false. The ID routines read pages 5–8 (FDX-B) or 5–7 (pigeon), write only what differs, and read
 * back to verify. The Config routines do the same for page 4 and then call FuseData, which may
 * send a protect command.
 */
using System;
using System.Text;
using DeviceSDK.Miscellaneous;
using DeviceSDK.ISO15693;

namespace DeviceSDK
{
    public class EM4205 : CardBase
    {
        /// <summary>
        /// Sent in Params[1] of every command; the INS_ values below go in Params[2].
        /// </summary>
        const byte ICC_TYPE_EM4205      = 0xE3;
	    const byte INS_EM4205_LOGIN     = 0;
        const byte INS_EM4205_READ      = 1;
        const byte INS_EM4205_WRITE     = 2;
        const byte INS_EM4205_PROTECT   = 3;

        public const byte EM_CONFIG_MC = 0x010;
        public const byte EM_CONFIG_BC = 0x020;
        public const byte EM_CONFIG_16K = 0x04;
        public const byte EM_CONFIG_8K = 0x03;
        public const byte EM_CONFIG_4K = 0x02;
        public const byte EM_CONFIG_2K = 0x01;

        protected byte[] m_uid;

        /// <summary>
        /// Sent unchanged as Params[3] of every command, so a new value set through Encoder applies
        /// to all later calls.
        /// </summary>
        byte m_encoder = 0x22;

        public EM4205(Device oReader)
            : base(oReader)
        {
        }

        public static string UIDString(byte[] oUID)
        {
            // Prints the first four bytes in reverse order, e.g. {0x01,0x02,0x03,0x04} gives
            // "04030201"; an array shorter than four bytes throws IndexOutOfRangeException.
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", oUID[3], oUID[2], oUID[1], oUID[0]);
        }

        public byte Encoder
        {
            set { m_encoder = value; }
            get { return m_encoder; }
        }

        public bool Select(byte[] oUID)
        {
            // Reads page 1 into oUID starting at index 0, so oUID needs at least four bytes.
            return ReadPage(1, oUID, 0);
        }

        public byte[] Active()
        {
            // Returns page 1 as a new 4-byte array, or null when the read reports a device error.
            byte[] oUID = new byte[4];
            if (Select(oUID))
            {
                return oUID;
            }

            return null;
        }

        public bool Login(byte[] PassWord)
        {
            Command oCommand = new Command((byte)DEVICE.COMMAND.Card, (byte)DEVICE.CTRL.ICC_RF, 0x08);
            oCommand.Params[0] = INS_EM4205_LOGIN;
            oCommand.Params[1] = ICC_TYPE_EM4205;

            oCommand.Params[2] = INS_EM4205_LOGIN;
            oCommand.Params[3] = m_encoder;
            // Params[4..7] take the first four password bytes; a shorter array makes Array.Copy
            // throw ArgumentException.
            Array.Copy(PassWord, 0, oCommand.Params, 4, 4);

            Response oResponse = m_oDevice.ExecuteCmd(oCommand);

            if (oResponse.ErrorCode != 0)
            {
                m_iErrorCode = oResponse.ErrorCode;
                return false;
            }

            return true;
        }

        public bool ReadPage(byte nPage, byte[] DataBuff, int nIndex)
        {
            Command oCommand = new Command((byte)DEVICE.COMMAND.Card, (byte)DEVICE.CTRL.ICC_RF, 0x08);
            oCommand.Params[0] = INS_EM4205_LOGIN;
            oCommand.Params[1] = ICC_TYPE_EM4205;

            oCommand.Params[2] = INS_EM4205_READ;
            oCommand.Params[3] = m_encoder;
            oCommand.Params[4] = nPage;

            // Read requests pad the unused Params[5..7] with zeros.
            oCommand.Params[5] = 0x00;
            oCommand.Params[6] = 0x00;
            oCommand.Params[7] = 0x00;

            Response oResponse = m_oDevice.ExecuteCmd(oCommand);

            if (oResponse.ErrorCode != 0)
            {
                m_iErrorCode = oResponse.ErrorCode;
                return false;
            }

            // A successful reply with fewer than four data bytes throws instead of returning
            // false, so callers that only test the bool result still see this case as an
            // exception.
            if (oResponse.ParamsLen < 4)
            {
                throw new DeviceException(0x0211);
            }
            
            // DataBuff must hold nIndex + 4 bytes; ChangeFDXB fills a 16-byte buffer at offsets 0,
            // 4, 8 and 12 this way.
            Array.Copy(oResponse.Params, 0, DataBuff, nIndex, 4);
            return true;
        }

        public bool WritePage(byte nPage, byte[] DataBuff, int nIndex)
        {
            Command oCommand = new Command((byte)DEVICE.COMMAND.Card, (byte)DEVICE.CTRL.ICC_RF, 0x0C);
            oCommand.Params[0] = INS_EM4205_LOGIN;
            oCommand.Params[1] = ICC_TYPE_EM4205;

            oCommand.Params[2] = INS_EM4205_WRITE;
            oCommand.Params[3] = m_encoder;
            oCommand.Params[4] = nPage;
            oCommand.Params[5] = 0x00;
            oCommand.Params[6] = 0x00;
            oCommand.Params[7] = 0x00;

            // The page data travels in Params[8..11], taken from DataBuff at nIndex.
            Array.Copy(DataBuff, nIndex, oCommand.Params, 8, 4);
            Response oResponse = m_oDevice.ExecuteCmd(oCommand);

            if (oResponse.ErrorCode != 0)
            {
                m_iErrorCode = oResponse.ErrorCode;
                return false;
            }

            return true;
        }

        public bool Protect(byte[] DataBuff, int nIndex)
        {
            Command oCommand = new Command((byte)DEVICE.COMMAND.Card, (byte)DEVICE.CTRL.ICC_RF, 0x08);
            oCommand.Params[0] = INS_EM4205_LOGIN;
            oCommand.Params[1] = ICC_TYPE_EM4205;

            oCommand.Params[2] = INS_EM4205_PROTECT;
            oCommand.Params[3] = m_encoder;
            // The four lock bytes built by FuseData go in Params[4..7], with no page number.
            Array.Copy(DataBuff, nIndex, oCommand.Params, 4, 4);

            Response oResponse = m_oDevice.ExecuteCmd(oCommand);

            if (oResponse.ErrorCode != 0)
            {
                m_iErrorCode = oResponse.ErrorCode;
                return false;
            }

            return true;
        }

        public bool ChangeFDXB(ISO11784 oIsoData)
        {
            // The expected 16 bytes for pages 5–8, compared page-aligned against Data below.
            byte[] FDXBUID = Assistant.ToBytes(oIsoData.CreateFDXB(), 0, 16, true);
            byte[] Data = new byte[16];

            // The || chain stops at the first failed read, leaving m_iErrorCode from that read.
            if (!ReadPage(5, Data, 0) || !ReadPage(6, Data, 4) || !ReadPage(7, Data, 8) || !ReadPage(8, Data, 12))
            {
                return false;
            }

            // When the card already holds the ID, nothing is written and the method returns true.
            if (!Assistant.IsEqual(Data, 0, FDXBUID, 0, 16))
            {
                if (!WritePage(5, FDXBUID, 0) || !WritePage(6, FDXBUID, 4) || !WritePage(7, FDXBUID, 8) || !WritePage(8, FDXBUID, 12))
                {
                    return false;
                }

                // Read-back after writing; a mismatch sets error code 0x0300, the same code
                // CheckFDXB uses.
                if (!ReadPage(5, Data, 0) || !ReadPage(6, Data, 4) || !ReadPage(7, Data, 8) || !ReadPage(8, Data, 12))
                {
                    return false;
                }

                if (!Assistant.IsEqual(Data, 0, FDXBUID, 0, 16))
                {
                    m_iErrorCode = 0x0300;
                    return false;
                }
            }

            return true;
        }

        public bool FuseFDXB(ISO11784 oIsoData, bool bLockConfig, bool bLockData)
        {
            // With bConfig false, page 4 is not checked here because ConfigFDXB rewrites it as
            // needed.
            if (!CheckFDXB(oIsoData, false))
            {
                return false;
            }

            return ConfigFDXB(bLockConfig, bLockData);
        }

        public bool FormatFDXB(ISO11784 oIsoData, bool bLockConfig, bool bLockData)
        {
            // Unlike FuseFDXB, this writes the ID pages when they differ instead of failing.
            if (!ChangeFDXB(oIsoData))
            {
                return false;
            }

            return ConfigFDXB(bLockConfig, bLockData);
        }

        public bool ConfigFDXB(bool bLockConfig, bool bLockData)
        {
            byte[] IsoHeadTag = new byte[4];
            byte[] Config = { 0x8F,0x00,0x02,0x00};

            if (!ReadPage(4, IsoHeadTag, 0))
            {
                return false;
            }

            // Keeps bits 0x10 and 0x04 of the card's page 4 byte 2. Example: a read byte of 0x16
            // gives 0x16 & 0x14 = 0x14, so Config[2] becomes 0x02 | 0x14 = 0x16, matching the
            // card, and no write happens.
            Config[2] |= (byte)(IsoHeadTag[2] & 0x14);

            if (!Assistant.IsEqual(Config, 0, IsoHeadTag, 0, 4))
            {
                if (!WritePage(4, Config, 0))
                {
                    return false;
                }

                if (!ReadPage(4, IsoHeadTag, 0))
                {
                    return false;
                }

                // A failed verification returns false without setting m_iErrorCode, unlike the ID
                // routines.
                if (!Assistant.IsEqual(Config, 0, IsoHeadTag, 0, 4))
                {
                    return false;
                }
            }

            return FuseData(bLockConfig, bLockData);
        }

        public bool FuseData(bool bLockConfig, bool bLockData)
        {
            byte[] Lock = new byte[4];
            // Bits 0x3 and 0x8000 are always set; bLockConfig adds 0x10 and bLockData adds 0x20
            // through 0x100. With both true the value is 0x000081F3.
            uint  uiProtect = 0;

            uiProtect |= 0x00000003;

            if (bLockConfig)
            {
                uiProtect |= 0x00000010;
            }

            if (bLockData)
            {
                uiProtect |= 0x00000020;
                uiProtect |= 0x00000040;
                uiProtect |= 0x00000080;
                uiProtect |= 0x00000100;
            }

            uiProtect |= 0x00008000;

            // Packed least significant byte first, so 0x000081F3 becomes {0xF3, 0x81, 0x00, 0x00}.
            Lock[0] = (byte)(uiProtect);
            Lock[1] = (byte)(uiProtect >> 8);
            Lock[2] = (byte)(uiProtect >> 16);
            Lock[3] = (byte)(uiProtect >> 24);

            // With both flags false, no command is sent and the method returns true.
            if (bLockConfig || bLockData)
            {
                if (!Protect(Lock, 0))
                {
                    return false;
                }
            }

            return true;
        }

        public bool CheckFDXB(ISO11784 oIsoData, bool bConfig)
        {
            byte[] FDXBUID = Assistant.ToBytes(oIsoData.CreateFDXB(), 0, 16, true);
            byte[] Data = new byte[16];

            if (!ReadPage(5, Data, 0) || !ReadPage(6, Data, 4) || !ReadPage(7, Data, 8) || !ReadPage(8, Data, 12))
            {
                return false;
            }

            if (!Assistant.IsEqual(Data, 0, FDXBUID, 0, 16))
            {
                m_iErrorCode = 0x0300;
                return false;
            }

            if (bConfig)
            {
                // Page 4 is read into the first four bytes of Data, which is safe because the ID
                // comparison is already done.
                byte[] Config = { 0x8F, 0x00, 0x02, 0x00 };

                if (!ReadPage(4, Data, 0))
                {
                    return false;
                }

                // Bytes 0, 1 and 3 must match exactly, while byte 2 only needs bit 0x02 set. The
                // bits ConfigFDXB keeps from the card therefore do not fail this check. This
                // mismatch leaves m_iErrorCode unchanged.
                if (Data[0] != Config[0]
                    || Data[1] != Config[1]
                    || (Data[2] & Config[2]) != Config[2]
                    || Data[3] != Config[3])
                {
                    return false;
                }
            }

            return true;
        }

        public bool WritePwd(byte[] arrPwd)
        {
            // Writes the first four bytes of arrPwd to page 2.
            return WritePage(2, arrPwd, 0);
        }

        public bool ChangePigeon(ID64 oId64)
        {
            // Eight ID bytes are spread over the pages: bytes 0–3 fill page 5, bytes 4–5 the start
            // of page 6 and bytes 6–7 the start of page 7.
            byte[] FDXUID = Assistant.ToBytes(oId64.CreateFDX(), 0, 8);
            byte[] bPage5 = new byte[4];
            byte[] bPage6 = new byte[4];
            byte[] bPage7 = new byte[4];

            if (!ReadPage(5, bPage5, 0)
                || !ReadPage(6, bPage6, 0)
                || !ReadPage(7, bPage7, 0))
            {
                return false;
            }

            // Each page is compared, written and verified on its own, so a failure on page 6 or 7
            // leaves the earlier pages already changed.
            if (!Assistant.IsEqual(bPage5, 0, FDXUID, 0, 4))
            {
                if (!WritePage(5, FDXUID, 0))
                {
                    return false;
                }

                if (!ReadPage(5, bPage5, 0))
                {
                    return false;
                }

                if (!Assistant.IsEqual(bPage5, 0, FDXUID, 0, 4))
                {
                    m_iErrorCode = 0x0300;
                    return false;
                }
            }

            if (!Assistant.IsEqual(bPage6, 0, FDXUID, 4, 2))
            {
                // Only the first two bytes of page 6 are replaced; its last two bytes are written
                // back as read.
                Array.Copy(FDXUID, 4, bPage6, 0, 2);

                if (!WritePage(6, bPage6, 0))
                {
                    return false;
                }

                if (!ReadPage(6, bPage6, 0))
                {
                    return false;
                }

                if (!Assistant.IsEqual(bPage6, 0, FDXUID, 4, 2))
                {
                    m_iErrorCode = 0x0300;
                    return false;
                }
            }

            if (!Assistant.IsEqual(bPage7, 0, FDXUID, 6, 2))
            {
                // As for page 6, the last two bytes of page 7 are kept from the read.
                Array.Copy(FDXUID, 6, bPage7, 0, 2);

                if (!WritePage(7, bPage7, 0))
                {
                    return false;
                }

                if (!ReadPage(7, bPage7, 0))
                {
                    return false;
                }

                if (!Assistant.IsEqual(bPage7, 0, FDXUID, 6, 2))
                {
                    m_iErrorCode = 0x0300;
                    return false;
                }
            }

            return true;
        }

        public bool CheckPigeon(ID64 oId64)
        {
            byte[] FDXUID = Assistant.ToBytes(oId64.CreateFDX(), 0, 8);
            byte[] bPage5 = new byte[4];
            byte[] bPage6 = new byte[4];
            byte[] bPage7 = new byte[4];
            byte[] bPageData = new byte[8];

            if (!ReadPage(5, bPage5, 0)
                || !ReadPage(6, bPage6, 0)
                || !ReadPage(7, bPage7, 0))
            {
                return false;
            }

            // Rebuilds the 8-byte ID in the layout ChangePigeon writes, ignoring the last two
            // bytes of pages 6 and 7. A mismatch returns false without setting an error code.
            Array.Copy(bPage5, bPageData, 4);
            Array.Copy(bPage6, 0, bPageData, 4, 2);
            Array.Copy(bPage7, 0, bPageData, 6, 2);

            return Assistant.IsEqual(bPageData, 0, FDXUID, 0, 8);
        }

        public bool ConfigPigeon(bool bLockConfig, bool bLockData)
        {
            byte[] IsoHeadTag = new byte[4];
            byte[] Config = { 0x5F,0xC0,0x01,0x04};

            if (!ReadPage(4, IsoHeadTag, 0))
            {
                return false;
            }

            // Same preservation as in ConfigFDXB, on a base byte of 0x01. Example: a card byte of
            // 0x05 gives 0x05 & 0x14 = 0x04, so Config[2] = 0x01 | 0x04 = 0x05.
            Config[2] |= (byte)(IsoHeadTag[2] & 0x14);

            if (!Assistant.IsEqual(Config, 0, IsoHeadTag, 0, 4))
            {
                if (!WritePage(4, Config, 0))
                {
                    return false;
                }

                if (!ReadPage(4, IsoHeadTag, 0))
                {
                    return false;
                }

                if (!Assistant.IsEqual(Config, 0, IsoHeadTag, 0, 4))
                {
                    return false;
                }
            }

            return FuseData(bLockConfig, bLockData);
        }

        public bool FormatPigeon(ID64 oCode, bool bLockConfig, bool bLockData)
        {
            // Runs the same sequence as FormatFDXB: write the ID if needed, then write page 4 and
            // apply the locks.
            if (!ChangePigeon(oCode))
            {
                return false;
            }

            return ConfigPigeon(bLockConfig, bLockData);
        }
    }
}
