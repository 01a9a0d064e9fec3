/*
 * Exercises the EM4205 card class against the reader program that StandIn starts behind a serial
 * port path. xUnit builds a new instance for each test, so every test gets a fresh reader with a
 * known UID and password, a Device opened on its Port, and a card bound to that device; Dispose
 * then closes the device before stopping the reader. TagFrameTests needs no reader and checks only
 * the bit frames that ISO11784 and ID64 build.
 */
using System;
using DeviceSDK;
using DeviceSDK.Miscellaneous;
using Xunit;

namespace Tests
{
    public class EM4205Tests : IDisposable
    {
        /// <summary>
        /// The UID and password given here are the values that ReadsTheUid and the login test
        /// expect to find on the card.
        /// </summary>
        readonly StandIn _reader = new StandIn("--uid 0A1B2C3D --password 11223344");
        readonly Device _device;
        readonly EM4205 _card;

        /// <summary>
        /// Asserting Open in the constructor makes every test fail at setup when the port cannot be
        /// opened, rather than later inside a card call.
        /// </summary>
        public EM4205Tests()
        {
            _device = new Device(_reader.Port, "");
            Assert.True(_device.Open());
            _card = new EM4205(_device);
        }

        public void Dispose()
        {
            _device.Dispose();
            _reader.Dispose();
        }

        [Fact]
        public void ReadsTheUid()
        {
            Assert.Equal("0A1B2C3D", EM4205.UIDString(_card.Active()));
        }

        [Fact]
        public void LogsInOnlyWithThePasswordAndChangesIt()
        {
            // A wrong password returns false and leaves a nonzero ErrorCode. After WritePwd, only
            // the new password is accepted, so the change holds for later logins in the same
            // session.
            Assert.True(_card.Login(new byte[] { 0x11, 0x22, 0x33, 0x44 }));
            Assert.False(_card.Login(new byte[] { 0, 0, 0, 0 }));
            Assert.NotEqual(0, _card.ErrorCode);

            Assert.True(_card.WritePwd(new byte[] { 9, 8, 7, 6 }));
            Assert.True(_card.Login(new byte[] { 9, 8, 7, 6 }));
            Assert.False(_card.Login(new byte[] { 0x11, 0x22, 0x33, 0x44 }));
        }

        [Fact]
        public void WritesChecksAndConfiguresAnFdxbId()
        {
            byte[] page = { 1, 2, 3, 4 };
            byte[] read = new byte[4];
            // Writing page 10 and reading it back into a separate buffer shows that page data
            // reaches the card unchanged.
            Assert.True(_card.WritePage(10, page, 0));
            Assert.True(_card.ReadPage(10, read, 0));
            Assert.Equal(page, read);

            ISO11784 id = new ISO11784("999000000012345");
            // The ID is not on the card yet, so the check fails until FormatFDXB has run.
            Assert.False(_card.CheckFDXB(id, false));
            Assert.True(_card.FormatFDXB(id, false, false));
            Assert.True(_card.CheckFDXB(id, true));
            // After formatting, page 5 is expected to hold these exact four bytes.
            Assert.True(_card.ReadPage(5, read, 0));
            Assert.Equal(new byte[] { 0x00, 0xCC, 0x09, 0x13 }, read);

            // A different ID is reported through the specific ErrorCode 0x0300 as well as a false
            // result.
            Assert.False(_card.CheckFDXB(new ISO11784("999000000012346"), false));
            Assert.Equal(0x0300, _card.ErrorCode);
            // ChangeFDXB followed by ConfigFDXB is enough to make the new ID pass the check,
            // without a full FormatFDXB.
            Assert.True(_card.ChangeFDXB(new ISO11784("999000000012346")));
            Assert.True(_card.ConfigFDXB(false, false));
            Assert.True(_card.CheckFDXB(new ISO11784("999000000012346"), true));
        }

        [Fact]
        public void LockedPagesRefuseWrites()
        {
            ISO11784 id = new ISO11784("999000000012345");
            Assert.True(_card.ChangeFDXB(id));
            // Fusing fails when the ID differs from the one written, and page 5 stays writable
            // afterwards, so the failed call locks nothing.
            Assert.False(_card.FuseFDXB(new ISO11784("999000000000001"), true, true));
            Assert.True(_card.WritePage(5, new byte[4], 0));
            // The write to page 5 just above overwrote the ID with zeros, so it is written again
            // before the real fuse.
            Assert.True(_card.ChangeFDXB(id));

            // Once fused, pages 4 and 5 refuse writes but page 9 does not. Page 9 is refused only
            // after Protect, and page 10 is still writable after FuseData(false, false).
            Assert.True(_card.FuseFDXB(id, true, true));
            Assert.False(_card.WritePage(5, new byte[4], 0));
            Assert.NotEqual(0, _card.ErrorCode);
            Assert.False(_card.WritePage(4, new byte[4], 0));
            Assert.True(_card.WritePage(9, new byte[4], 0));
            Assert.True(_card.Protect(new byte[] { 0, 2, 0, 0 }, 0));
            Assert.False(_card.WritePage(9, new byte[4], 0));
            Assert.True(_card.FuseData(false, false));
            Assert.True(_card.WritePage(10, new byte[4], 0));
        }

        [Fact]
        public void WritesChecksAndConfiguresAPigeonId()
        {
            ID64 id = new ID64("0123456789");
            Assert.False(_card.CheckPigeon(id));
            Assert.True(_card.FormatPigeon(id, false, false));
            Assert.True(_card.CheckPigeon(id));
            Assert.False(_card.CheckPigeon(new ID64("0123456788")));
            byte[] config = new byte[4];
            // Page 4 holds the configuration that FormatPigeon wrote; the test compares it with
            // the exact expected bytes.
            Assert.True(_card.ReadPage(4, config, 0));
            Assert.Equal(new byte[] { 0x5F, 0xC0, 0x01, 0x04 }, config);

            Assert.True(_card.ChangePigeon(new ID64("0123456788")));
            Assert.True(_card.ConfigPigeon(false, false));
            Assert.True(_card.CheckPigeon(new ID64("0123456788")));
        }

        [Fact]
        public void AReaderThatDoesNotAnswerTimesOut()
        {
            // A port path that does not exist makes Open return false instead of throwing.
            using (Device missing = new Device(_reader.Port + "-missing", ""))
            {
                Assert.False(missing.Open());
            }
            // Here the far end runs sleep rather than the reader, so Open succeeds on the existing
            // port but no reply ever arrives. Active then throws DeviceException carrying
            // ERR_TIMEOUT instead of returning a value.
            using (StandIn silent = new StandIn("", null, "sleep 30"))
            using (Device device = new Device(silent.Port, "9600,N,8,1"))
            {
                Assert.True(device.Open());
                DeviceException e = Assert.Throws<DeviceException>(() => new EM4205(device).Active());
                Assert.Equal(Device.ERR_TIMEOUT, e.ErrorCode);
            }
        }
    }

    public class TagFrameTests
    {
        // ID 000-000000000001: ID bytes (bit 0 first) 01 00 00 00 00 00 00 80 (animal flag), CRC-CCITT
        // (reflected, start 0) 0x05B7; 11 header bits, then each byte LSB first and a control bit 1.
        [Fact]
        public void FdxbTelegramFollowsIso11785()
        {
            // The telegram is packed into 16 bytes. The spaces in the expected hex literal are
            // removed before it is parsed.
            byte[] telegram = Assistant.ToBytes(new ISO11784("000000000000001").CreateFDXB(), 0, 16, true);
            Assert.Equal(Assistant.HexToBytes("000C08102040800001 02BE5D10204080".Replace(" ", "")), telegram);
            // The constructor validates the number, so an invalid ID is rejected before any
            // telegram can be built.
            Assert.Throws<ArgumentException>(() => new ISO11784("999999999999999"));
        }

        // 9 header ones, rows 0..8 "0000 0", row 9 "0001 1", column parity "0001", stop bit 0.
        [Fact]
        public void Id64FrameHasRowAndColumnParity()
        {
            // Bit count: 9 header bits, 10 rows of 5 bits, 4 column parity bits and 1 stop bit
            // make 64 bits, which is 8 bytes. Only the last byte differs between the two IDs: row
            // 9's last three bits 011, column parity 0001 and stop bit 0 give 0110 0010 = 0x62.
            Assert.Equal(new byte[] { 0xFF, 0x80, 0, 0, 0, 0, 0, 0 }, Assistant.ToBytes(new ID64("0000000000").CreateFDX(), 0, 8));
            Assert.Equal(new byte[] { 0xFF, 0x80, 0, 0, 0, 0, 0, 0x62 }, Assistant.ToBytes(new ID64("0000000001").CreateFDX(), 0, 8));
        }
    }
}
