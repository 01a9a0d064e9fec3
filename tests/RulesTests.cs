/*
 * Tests LogData, which turns text log lines into records grouped by task and device, and
 * WarningTag, which validates one alert-list entry taken from a spreadsheet row or from two
 * strings. Test records are built from hex raw data and written in the same TYPE, RAWDATA and ID
 * line form that LogData parses.
 */
using System;
using System.Linq;
using DataCollection;
using DeviceSDK;
using DeviceSDK.Miscellaneous;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    public class RulesTests
    {
        static string Line(PTDevice.Record record)
        {
            return "TYPE=" + record.RecordType + ",RAWDATA=" + Assistant.ToHexString(record.RawData, 0, record.RawData.Length) + ",ID=" + record.GetId();
        }

        static string Scan(string hexId)
        {
            // The fixed hex prefix is followed by the ID bytes; the assertions show that
            // Scan("41") yields the ID "A".
            return Line(PTDevice.Record.BuildRecord(Assistant.HexToBytes("041A0C0E0A0000" + hexId)));
        }

        [Fact]
        public void LogDataGroupsByTaskAndDeviceAndSkipsDuplicates()
        {
            string task = Line(PTDevice.TaskRecord.BuildRecord("T1"));
            LogData log = new LogData(null);
            // Scans before the first DEVICE line are grouped under DEVICE=UNKNOW. The repeated 42
            // (B) is dropped, and 44 (D) and 45 (E) follow the last T1 record of their blocks and
            // end up in no group.
            foreach (string line in new[] {
                Scan("41"), task,
                "DEVICE=A1B2C3D4,COUNT=4,LOG-V3", Scan("42"), Scan("43"), Scan("42"), task,
                Scan("44"), "DEVICE=00000002,COUNT=2,LOG-V3", Scan("43"), task, Scan("45") })
            {
                log.ParseLine(line);
            }
            log.ParseLine("DEVICE=A1B2C3D4,COUNT=2,LOG-V3");
            // A scan and a task record on one comma-separated line are still parsed. C is already
            // in the A1B2C3D4 group, so it is not added a second time.
            log.ParseLine(Scan("43") + ", " + task);

            Assert.Equal(new[] { "TASK=T1,DEVICE=UNKNOW", "TASK=T1,DEVICE=A1B2C3D4", "TASK=T1,DEVICE=00000002" }, log.TaskList.Keys);
            Assert.Equal(new[] { "A" }, log.TaskList["TASK=T1,DEVICE=UNKNOW"].Values.Select(r => r.GetId()));
            Assert.Equal(new[] { "B", "C" }, log.TaskList["TASK=T1,DEVICE=A1B2C3D4"].Values.Select(r => r.GetId()));
            Assert.Equal(new[] { "C" }, log.TaskList["TASK=T1,DEVICE=00000002"].Values.Select(r => r.GetId()));
            // Odd-length hex fails while parsing with FormatException; even-length but invalid
            // record data fails in the SDK with DeviceException.
            Assert.Throws<FormatException>(() => log.ParseLine("RAWDATA=041"));
            Assert.Throws<DeviceException>(() => log.ParseLine("RAWDATA=0410"));
        }

        static HSSFRow Row(string id, string type)
        {
            // Each call builds a throwaway workbook with one row: the ID goes in cell 0 and the
            // type name in cell 1.
            HSSFRow row = (HSSFRow)new HSSFWorkbook().CreateSheet().CreateRow(0);
            row.CreateCell(0).SetCellValue(id);
            row.CreateCell(1).SetCellValue(type);
            return row;
        }

        [Fact]
        public void WarningTagChecksTypeAndIdLength()
        {
            // The ID and type are trimmed and upper-cased, and the type maps to an ID (ID64 to 2,
            // UHF to 3); a UHF tag accepts an ID of any length.
            WarningTag tag = new WarningTag(Row(" 0a1b2c3d4e ", "id64 "));
            Assert.Equal(new object[] { "0A1B2C3D4E", "ID64", (byte)2 }, new object[] { tag.Id, tag.TypeName, tag.TypeId });
            Assert.Equal((byte)3, new WarningTag("ANY-LENGTH", "UHF").TypeId);
            Assert.Equal("no find tag type RFID", Assert.Throws<Exception>(() => new WarningTag(Row("1", "rfid"))).Message);
            // An ISO11784 ID must have exactly 15 characters; this one has 14.
            Assert.Equal("Tag Id length is not 15", Assert.Throws<Exception>(() => new WarningTag("99900000001234", "ISO11784")).Message);
        }
    }
}
