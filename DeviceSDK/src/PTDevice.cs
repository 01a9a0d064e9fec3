using System;
using System.Text;

namespace DeviceSDK
{
    /// <summary>
    /// Reader models, as numbered in the application's DeviceType setting.
    /// </summary>
    public static class DeviceType
    {
        public const uint PT180 = 1;
        public const uint PT280 = 2;
        public const uint PT281 = 3;
    }

    /// <summary>
    /// A PT180, PT280 or PT281 reader: its identity, clock, stored records, task and alert tag
    /// list. A command the reader refuses throws DeviceException with the reader's error code.
    /// </summary>
    public class PTDevice : Device
    {
        public enum RecordType : byte
        {
            FDX_M = 0x01,
            ISO11784_FDX_B = 0x02,
            ISO11784_HDX = 0x03,
            BARCODE = 0x04,
            ID64 = 0x05,
            HITAGS = 0x06,
            TASK = 0x80
        }

        public enum ClearFlag
        {
            All = 0x0FFFFFFF
        }

        /// <summary>
        /// Alert tag type names by type id, as the application's WarningTag names them.
        /// </summary>
        static readonly string[] WarningTypeNames = { "", "ISO11784", "ID64", "UHF", "BARCODE" };

        public PTDevice(string sPort, string sParams)
            : base(sPort, sParams)
        {
        }

        Response Send(DEVICE.COMMAND command, DEVICE.CTRL ctrl, params byte[] Params)
        {
            Command oCommand = new Command((byte)command, (byte)ctrl, Params.Length);
            Array.Copy(Params, oCommand.Params, Params.Length);
            return ExecuteCmd(oCommand);
        }

        Response Execute(DEVICE.COMMAND command, DEVICE.CTRL ctrl, params byte[] Params)
        {
            Response oResponse = Send(command, ctrl, Params);
            if (oResponse.ErrorCode != 0)
            {
                throw new DeviceException(oResponse.ErrorCode);
            }
            return oResponse;
        }

        string ExecuteString(DEVICE.COMMAND command, DEVICE.CTRL ctrl)
        {
            return Encoding.ASCII.GetString(Execute(command, ctrl).Params);
        }

        int ExecuteInt32(DEVICE.COMMAND command, DEVICE.CTRL ctrl, params byte[] Params)
        {
            byte[] Data = Execute(command, ctrl, Params).Params;
            return (Data[0] << 24) | (Data[1] << 16) | (Data[2] << 8) | Data[3];
        }

        static byte[] Int32Bytes(int n)
        {
            return new byte[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n };
        }

        public void DoBeep(short frequency, short count, short onTime, short offTime)
        {
            Execute(DEVICE.COMMAND.System, DEVICE.CTRL.Beep, (byte)(frequency >> 8), (byte)frequency,
                (byte)(count >> 8), (byte)count, (byte)(onTime >> 8), (byte)onTime, (byte)(offTime >> 8), (byte)offTime);
        }

        public string GetDeviceNo()
        {
            return ExecuteString(DEVICE.COMMAND.System, DEVICE.CTRL.DeviceNo);
        }

        public string GetDeviceType()
        {
            return ExecuteString(DEVICE.COMMAND.System, DEVICE.CTRL.DeviceType);
        }

        public string GetDeviceVersion()
        {
            return ExecuteString(DEVICE.COMMAND.System, DEVICE.CTRL.Version);
        }

        public DateTime GetTime()
        {
            return Record.ToDateTime(Execute(DEVICE.COMMAND.System, DEVICE.CTRL.GetTime).Params, 0);
        }

        public void SetTime(DateTime time)
        {
            Execute(DEVICE.COMMAND.System, DEVICE.CTRL.SetTime, Record.ToBytes(time));
        }

        /// <summary>
        /// Erases the stored records, the task and the alert tag list.
        /// </summary>
        public void Format()
        {
            Execute(DEVICE.COMMAND.System, DEVICE.CTRL.Format);
        }

        public int GetRecordCount()
        {
            return ExecuteInt32(DEVICE.COMMAND.Record, DEVICE.CTRL.Count);
        }

        public Record GetRecord(int index)
        {
            return Record.BuildRecord(Execute(DEVICE.COMMAND.Record, DEVICE.CTRL.Get, Int32Bytes(index)).Params);
        }

        /// <summary>
        /// Deletes the oldest count records; ClearFlag.All, or any count past the end, deletes all.
        /// </summary>
        public void ClearRecords(int count)
        {
            Execute(DEVICE.COMMAND.Record, DEVICE.CTRL.Clear, Int32Bytes(count));
        }

        public void ClearRecords(ClearFlag flag)
        {
            ClearRecords((int)flag);
        }

        /// <summary>
        /// The current task id, empty when no task is set.
        /// </summary>
        public string GetTaskId()
        {
            return ExecuteString(DEVICE.COMMAND.Record, DEVICE.CTRL.GetTask);
        }

        /// <summary>
        /// Starts a new task; null or empty clears it. The reader first stores a task record that
        /// closes the records of the task before. Returns false when the reader refuses the id.
        /// </summary>
        public bool SetTaskId(string taskId)
        {
            return Send(DEVICE.COMMAND.Record, DEVICE.CTRL.SetTask, Encoding.ASCII.GetBytes(taskId ?? "")).ErrorCode == 0;
        }

        public int GetWarningCount()
        {
            return ExecuteInt32(DEVICE.COMMAND.Warning, DEVICE.CTRL.WarningCount);
        }

        /// <summary>
        /// Returns { type name, id }.
        /// </summary>
        public string[] GetWarningTag(int index)
        {
            byte[] Data = Execute(DEVICE.COMMAND.Warning, DEVICE.CTRL.WarningGet, Int32Bytes(index)).Params;
            string typeName = Data[0] < WarningTypeNames.Length ? WarningTypeNames[Data[0]] : Data[0].ToString();
            return new string[] { typeName, Encoding.ASCII.GetString(Data, 1, Data.Length - 1) };
        }

        public void ClearWarningTag()
        {
            Execute(DEVICE.COMMAND.Warning, DEVICE.CTRL.WarningClear);
        }

        /// <summary>
        /// Returns the reader's error code, 0 when the tag was added.
        /// </summary>
        public int AddWarningTag(string id, byte typeId)
        {
            byte[] Params = new byte[id.Length + 1];
            Params[0] = typeId;
            Encoding.ASCII.GetBytes(id, 0, id.Length, Params, 1);
            return Send(DEVICE.COMMAND.Warning, DEVICE.CTRL.WarningAdd, Params).ErrorCode;
        }

        /// <summary>
        /// A stored record. Raw data: type, time (year - 2000, month, day, hour, minute, second),
        /// then the id in ASCII.
        /// </summary>
        public class Record
        {
            readonly byte[] m_rawData;

            protected Record(byte[] rawData)
            {
                m_rawData = rawData;
            }

            public RecordType RecordType
            {
                get { return (RecordType)m_rawData[0]; }
            }

            public byte[] RawData
            {
                get { return m_rawData; }
            }

            public DateTime RecordTime
            {
                get { return ToDateTime(m_rawData, 1); }
            }

            public string GetId()
            {
                return Encoding.ASCII.GetString(m_rawData, 7, m_rawData.Length - 7);
            }

            public override string ToString()
            {
                return string.Format("{0},{1:yyyy-MM-dd HH:mm:ss},{2}", RecordType, RecordTime, GetId());
            }

            /// <summary>
            /// Throws when the data is too short or holds no valid time.
            /// </summary>
            public static Record BuildRecord(byte[] rawData)
            {
                if (rawData.Length < 7)
                {
                    throw new DeviceException(ERR_FRAME);
                }
                ToDateTime(rawData, 1);
                return rawData[0] == (byte)RecordType.TASK ? new TaskRecord(rawData) : new Record(rawData);
            }

            internal static DateTime ToDateTime(byte[] Data, int nIndex)
            {
                return new DateTime(2000 + Data[nIndex], Data[nIndex + 1], Data[nIndex + 2],
                    Data[nIndex + 3], Data[nIndex + 4], Data[nIndex + 5]);
            }

            internal static byte[] ToBytes(DateTime time)
            {
                return new byte[] { (byte)(time.Year - 2000), (byte)time.Month, (byte)time.Day,
                    (byte)time.Hour, (byte)time.Minute, (byte)time.Second };
            }
        }

        /// <summary>
        /// Closes the records stored before it: they belong to the task whose id GetId returns.
        /// </summary>
        public class TaskRecord : Record
        {
            internal TaskRecord(byte[] rawData)
                : base(rawData)
            {
            }

            /// <summary>
            /// A task record for taskId at the present time.
            /// </summary>
            public static TaskRecord BuildRecord(string taskId)
            {
                byte[] Id = Encoding.ASCII.GetBytes(taskId ?? "");
                byte[] rawData = new byte[7 + Id.Length];
                rawData[0] = (byte)RecordType.TASK;
                ToBytes(DateTime.Now).CopyTo(rawData, 1);
                Id.CopyTo(rawData, 7);
                return new TaskRecord(rawData);
            }
        }
    }
}
