/*
 * Tests PTDevice against the reader started with a model, serial number, version and a scans file
 * of three tasks. xUnit builds a new instance for each test, so changes to the clock, records,
 * task or alert list never carry over into another test. Records are read by index from 0 up to
 * GetRecordCount. Each finished task appears as a TaskRecord after its scans, while the current
 * task has no record until SetTaskId closes it.
 */
using System;
using System.Linq;
using DeviceSDK;
using Xunit;

namespace Tests
{
    public class PTDeviceTests : IDisposable
    {
        /// <summary>
        /// T1 has three scans, T2 has two and T3 has one. Adding the T1 and T2 task records gives
        /// the eight records that ReadsIdentityAndSetsTheClock expects; T3 is still open, so it
        /// adds no record.
        /// </summary>
        const string Scans = "TASK T1\nFDX_M 999000000000001\nISO11784_FDX_B 999000000012345\nISO11784_HDX 999000000000002\n"
            + "TASK T2\nBARCODE ABC-123\nID64 0123456789\nTASK T3\nHITAGS 11223344\n";
        readonly StandIn _reader = new StandIn("--model PT281 --number A1B2C3D4 --version V2.10", Scans);
        readonly PTDevice _device;

        public PTDeviceTests()
        {
            _device = new PTDevice(_reader.Port, "");
            Assert.True(_device.Open());
        }

        public void Dispose()
        {
            _device.Dispose();
            _reader.Dispose();
        }

        PTDevice.Record[] ReadAll()
        {
            return Enumerable.Range(0, _device.GetRecordCount()).Select(i => _device.GetRecord(i)).ToArray();
        }

        [Fact]
        public void ReadsIdentityAndSetsTheClock()
        {
            Assert.Equal("A1B2C3D4", _device.GetDeviceNo());
            Assert.Equal("PT281", _device.GetDeviceType());
            Assert.Equal("V2.10", _device.GetDeviceVersion());
            Assert.Equal("T3", _device.GetTaskId());
            Assert.Equal(8, _device.GetRecordCount());
            // The clock is compared with a 5-second tolerance to allow for the round trip.
            Assert.True(Math.Abs((_device.GetTime() - DateTime.Now).TotalSeconds) < 5);

            _device.SetTime(new DateTime(2030, 1, 2, 3, 4, 5));
            Assert.True(Math.Abs((_device.GetTime() - new DateTime(2030, 1, 2, 3, 4, 5)).TotalSeconds) < 5);
            // DoBeep is checked only for not throwing.
            _device.DoBeep(500, 3, 100, 100);
        }

        [Fact]
        public void ReadsRecordsWithTheirTaskRecordsAndClearsThem()
        {
            PTDevice.Record[] records = ReadAll();
            Assert.Equal(new[] { "999000000000001", "999000000012345", "999000000000002", "T1", "ABC-123", "0123456789", "T2", "11223344" },
                records.Select(r => r.GetId()).ToArray());
            Assert.IsType<PTDevice.TaskRecord>(records[3]);
            Assert.Equal(PTDevice.RecordType.BARCODE, records[4].RecordType);
            Assert.True(Math.Abs((records[4].RecordTime - DateTime.Now).TotalSeconds) < 60);
            // An index equal to the record count is out of range and throws DeviceException.
            Assert.Throws<DeviceException>(() => _device.GetRecord(8));

            // Clearing 4 removes the three T1 scans and the T1 record, so the T2 barcode becomes
            // index 0.
            _device.ClearRecords(4);
            Assert.Equal("ABC-123", _device.GetRecord(0).GetId());
            _device.ClearRecords(PTDevice.ClearFlag.All);
            Assert.Equal(0, _device.GetRecordCount());
        }

        [Fact]
        public void SettingATaskClosesTheRecordsBeforeIt()
        {
            // Setting T4 closes T3 into a TaskRecord at index 8, which raises the count to 9.
            Assert.True(_device.SetTaskId("T4"));
            Assert.Equal("T4", _device.GetTaskId());
            PTDevice.Record last = _device.GetRecord(8);
            Assert.Equal("T3", ((PTDevice.TaskRecord)last).GetId());

            // Null clears the current task to an empty string, and the count stays at 9, so no
            // record is added for T4.
            Assert.True(_device.SetTaskId(null));
            Assert.Equal("", _device.GetTaskId());
            Assert.Equal(9, _device.GetRecordCount());
            // A task ID containing a comma, or one that is too long, is refused with false rather
            // than an exception.
            Assert.False(_device.SetTaskId("A,B"));
            Assert.False(_device.SetTaskId("THIS-TASK-ID-IS-TOO-LONG"));
        }

        [Fact]
        public void ReadsAddsAndClearsTheAlertList()
        {
            Assert.Equal(0, _device.GetWarningCount());
            // AddWarningTag returns 0 on success. Type 9 is refused with a nonzero result, and the
            // list then holds only the two accepted tags.
            Assert.Equal(0, _device.AddWarningTag("999000000012345", 1));
            Assert.Equal(0, _device.AddWarningTag("0123456789", 2));
            Assert.NotEqual(0, _device.AddWarningTag("X", 9));
            Assert.Equal(2, _device.GetWarningCount());
            // Index 1 is the second tag added; it comes back as its type name and its ID.
            Assert.Equal(new[] { "ID64", "0123456789" }, _device.GetWarningTag(1));

            _device.ClearWarningTag();
            Assert.Equal(0, _device.GetWarningCount());
        }

        [Fact]
        public void FormatErasesRecordsTaskAndAlertList()
        {
            _device.AddWarningTag("ABC", 4);
            _device.Format();
            Assert.Equal(0, _device.GetRecordCount());
            Assert.Equal("", _device.GetTaskId());
            Assert.Equal(0, _device.GetWarningCount());
        }

        [Fact]
        public void ARecordRebuiltFromItsRawDataIsTheSame()
        {
            PTDevice.Record[] records = ReadAll();
            // The eight records have seven distinct types: six scan types plus one task type
            // shared by T1 and T2.
            Assert.Equal(7, records.Select(r => r.RecordType).Distinct().Count());
            // A TaskRecord built directly from a string is included, so BuildRecord is also tested
            // on data that was not read from the device.
            foreach (PTDevice.Record record in records.Concat(new[] { PTDevice.TaskRecord.BuildRecord("T9") }))
            {
                PTDevice.Record rebuilt = PTDevice.Record.BuildRecord(record.RawData);
                Assert.Equal(record.GetType(), rebuilt.GetType());
                Assert.Equal(record.GetId(), rebuilt.GetId());
                Assert.Equal(record.ToString(), rebuilt.ToString());
            }
            // Records 0 and 2 are both 999-prefixed IDs of different types, and their ToString
            // results must differ.
            Assert.NotEqual(records[0].ToString(), records[2].ToString());
            // A too-short raw buffer makes BuildRecord throw DeviceException.
            Assert.Throws<DeviceException>(() => PTDevice.Record.BuildRecord(new byte[] { 2, 26, 1 }));
        }
    }
}
