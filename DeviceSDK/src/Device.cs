/*
 * Device.ExecuteCmd takes a Command (a COMMAND group byte, a CTRL code and a parameter array),
 * frames it, writes it to the serial port and parses the reply into a Response. The reply is read
 * in three pieces through ReadBytes: the six header bytes, then the parameter count the header
 * names, then BCC and ETX. ExecuteCmd throws only for a timeout or a malformed reply; the reader's
 * own error code is returned in the Response for the caller to judge. Open must succeed before
 * ExecuteCmd, and Dispose closes the port.
 */
using System;
using System.IO.Ports;

namespace DeviceSDK
{
    /// <summary>
    /// Command and reply groups of the reader's protocol.
    /// </summary>
    public class DEVICE
    {
        public enum COMMAND : byte
        {
            System = 0x01,
            Record = 0x02,
            Warning = 0x03,
            Card = 0x10
        }

        /// <summary>
        /// The second hex digit of each code repeats its group (0x0_ System, 0x1_ Record, 0x2_
        /// Warning, 0x3_ Card), but the group is sent as its own CMD byte, so a CTRL value only has
        /// meaning together with its COMMAND.
        /// </summary>
        public enum CTRL : byte
        {
            // COMMAND.System
            DeviceNo = 0x01,
            DeviceType = 0x02,
            Version = 0x03,
            GetTime = 0x04,
            SetTime = 0x05,
            Beep = 0x06,
            Format = 0x07,
            // COMMAND.Record
            Count = 0x11,
            Get = 0x12,
            Clear = 0x13,
            GetTask = 0x14,
            SetTask = 0x15,
            // COMMAND.Warning
            WarningCount = 0x21,
            WarningGet = 0x22,
            WarningClear = 0x23,
            WarningAdd = 0x24,
            // COMMAND.Card
            ICC_RF = 0x31
        }
    }

    public class Command
    {
        public byte Cmd;
        public byte Ctrl;
        public byte[] Params;

        /// <summary>
        /// Params starts zero-filled at the given length for the caller to fill; only lengths up to
        /// 65535 fit the two length bytes ExecuteCmd writes.
        /// </summary>
        public Command(byte command, byte ctrl, int length)
        {
            Cmd = command;
            Ctrl = ctrl;
            Params = new byte[length];
        }
    }

    public class Response
    {
        public int ErrorCode;
        /// <summary>
        /// Starting empty lets ParamsLen be 0 on a Response whose parameters were never set.
        /// </summary>
        public byte[] Params = new byte[0];

        public int ParamsLen
        {
            get { return Params.Length; }
        }
    }

    public class DeviceException : Exception
    {
        /// <summary>
        /// The message shows the code as four hex digits, so ERR_TIMEOUT reads "Device error 0101".
        /// </summary>
        public DeviceException(int iErrorCode)
            : base(string.Format("Device error {0:X4}", iErrorCode))
        {
            ErrorCode = iErrorCode;
        }

        public int ErrorCode { get; private set; }
    }

    /// <summary>
    /// A reader on a serial port (default 115200 baud, no parity, 8 data bits, 1 stop bit).
    ///
    /// Command frame: STX(0x02) CMD CTRL LEN_H LEN_L PARAMS[LEN] BCC ETX(0x03)
    /// Reply frame:   STX(0x02) CMD ERR_H ERR_L  LEN_H LEN_L PARAMS[LEN] BCC ETX(0x03)
    /// BCC is the XOR of every byte from CMD to the last parameter. The reply echoes CMD; ERR is the
    /// reader's error code, 0 on success. No reply within the timeout throws
    /// DeviceException(ERR_TIMEOUT); a reply with a wrong STX, CMD, BCC or ETX throws
    /// DeviceException(ERR_FRAME).
    /// </summary>
    public class Device : IDisposable
    {
        /// <summary>
        /// These two codes are raised here, by ReadBytes and ExecuteCmd, and are not read from a
        /// reply.
        /// </summary>
        public const int ERR_TIMEOUT = 0x0101;
        public const int ERR_FRAME = 0x0102;
        const byte STX = 0x02;
        const byte ETX = 0x03;

        protected SerialPort m_oPort;

        /// <summary>
        /// sParams is "baud,parity,databits,stopbits", e.g. "9600,N,8,1"; empty keeps the defaults.
        /// </summary>
        public Device(string sPort, string sParams)
        {
            m_oPort = new SerialPort(sPort, 115200, Parity.None, 8, StopBits.One);
            // Both timeouts are in milliseconds; a read that runs out becomes ERR_TIMEOUT in
            // ReadBytes.
            m_oPort.ReadTimeout = 2000;
            m_oPort.WriteTimeout = 2000;

            // Split always gives at least one element, so arrParams[0] exists even for null or
            // empty sParams; a lone "9600" changes only the baud rate.
            string[] arrParams = (sParams ?? "").Split(',');
            if (arrParams[0].Trim() != "")
            {
                m_oPort.BaudRate = int.Parse(arrParams[0]);
            }
            // Parity, data bits and stop bits are applied only when all four fields are present;
            // with fewer they keep the defaults.
            if (arrParams.Length > 3)
            {
                // The letter's position in "NOEMS" is the Parity value (N 0 None, O 1 Odd, E 2
                // Even, M 3 Mark, S 4 Space); an unknown letter gives -1, which the SerialPort
                // setter rejects with an exception.
                m_oPort.Parity = (Parity)"NOEMS".IndexOf(arrParams[1].Trim().ToUpper());
                m_oPort.DataBits = int.Parse(arrParams[2]);
                // The number is cast straight to StopBits, so "1" gives One and "2" gives Two.
                m_oPort.StopBits = (StopBits)int.Parse(arrParams[3]);
            }
        }

        public bool Open()
        {
            try
            {
                m_oPort.Open();
                // Bytes already waiting are dropped so that the first reply read starts at a fresh
                // frame.
                m_oPort.DiscardInBuffer();
                return true;
            }
            catch (Exception)
            {
                // Any failure to open, such as a missing port or one already in use, gives false
                // instead of an exception.
                return false;
            }
        }

        public void Close()
        {
            if (m_oPort.IsOpen)
            {
                m_oPort.Close();
            }
        }

        public void Dispose()
        {
            Close();
            m_oPort.Dispose();
        }

        public Response ExecuteCmd(Command oCommand)
        {
            int nLen = oCommand.Params.Length;
            // Seven framing bytes surround the parameters, so 4 parameters make an 11-byte frame.
            byte[] Frame = new byte[nLen + 7];
            Frame[0] = STX;
            Frame[1] = oCommand.Cmd;
            Frame[2] = oCommand.Ctrl;
            Frame[3] = (byte)(nLen >> 8);
            Frame[4] = (byte)nLen;
            Array.Copy(oCommand.Params, 0, Frame, 5, nLen);
            // The span is nLen + 4 bytes from index 1: CMD, CTRL, both length bytes and the
            // parameters.
            Frame[nLen + 5] = Bcc(Frame, 1, nLen + 4);
            Frame[nLen + 6] = ETX;
            m_oPort.Write(Frame, 0, Frame.Length);

            // The reply header is one byte longer than the command header because the error code
            // takes two bytes where CTRL took one.
            byte[] Head = ReadBytes(6);
            if (Head[0] != STX || Head[1] != oCommand.Cmd)
            {
                throw new DeviceException(ERR_FRAME);
            }

            Response oResponse = new Response();
            oResponse.ErrorCode = (Head[2] << 8) | Head[3];
            // A length of 0 gives an empty array without reading from the port.
            oResponse.Params = ReadBytes((Head[4] << 8) | Head[5]);
            byte[] Tail = ReadBytes(2);
            // XOR is associative, so the XOR of the two partial BCCs equals one BCC over CMD
            // through the last parameter; for CMD 01, error 0000, length 0001 and parameter 41,
            // the header gives 00 and the whole gives 41.
            if (Tail[0] != (byte)(Bcc(Head, 1, 5) ^ Bcc(oResponse.Params, 0, oResponse.ParamsLen)) || Tail[1] != ETX)
            {
                throw new DeviceException(ERR_FRAME);
            }

            return oResponse;
        }

        static byte Bcc(byte[] Data, int nIndex, int nCount)
        {
            byte bcc = 0;
            for (int i = nIndex; i < nIndex + nCount; i++)
            {
                bcc ^= Data[i];
            }
            return bcc;
        }

        /// <summary>
        /// SerialPort.Read may return fewer bytes than asked, so it loops; each call waits up to
        /// ReadTimeout, so a reply that stalls partway through also becomes ERR_TIMEOUT.
        /// </summary>
        byte[] ReadBytes(int nCount)
        {
            byte[] Data = new byte[nCount];
            int nRead = 0;
            try
            {
                while (nRead < nCount)
                {
                    nRead += m_oPort.Read(Data, nRead, nCount - nRead);
                }
            }
            catch (TimeoutException)
            {
                throw new DeviceException(ERR_TIMEOUT);
            }
            return Data;
        }
    }
}
