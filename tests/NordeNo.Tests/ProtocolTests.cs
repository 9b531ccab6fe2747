using System.Reflection;
using System.Text;
using Xunit;

namespace NordeNo.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void CrcsGiveTheirCheckValues()
        {
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0x4B37, new CRC16()._CRC16(check, 9));
            Assert.Equal(0xCBF43926u, new CRC32().Crc32(check, 9));
        }

        // A 7-byte debug reply, fed byte by byte as ProtocolBIDUT does, passes only with its CRC.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FrameParserAcceptsOnlyAMatchingCrc16(bool corrupt)
        {
            byte[] frame = { 0xAA, 7, 0, 0x10, 1, 0, 0 };
            ushort crc = new CRC16()._CRC16(frame, 5);
            frame[5] = (byte)crc;
            frame[6] = (byte)(crc >> 8);
            if (corrupt) frame[4] = 2;
            SerialPortHelper parser = new SerialPortHelper(new COMport());
            bool verified = false;
            int count = 0;
            foreach (byte item in (byte[])frame.Clone())
                count = parser.ReadProtocol(item, frame, out verified, count);
            Assert.Equal(!corrupt, verified);
        }

        // A reply that ends before its declared 16 bytes is refused, not passed on in part.
        [Fact]
        public void ReplyCutShortIsRefused()
        {
            object[] args = { new byte[] { 0xAA, 16, 0, 0x0A, 1, 2, 3, 4 }, true };
            MethodInfo check = typeof(ProtocolBIDUT).GetMethod("CheckBytes", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(0, check.Invoke(new ProtocolBIDUT(), args));
            Assert.False((bool)args[1]);
        }
    }
}
