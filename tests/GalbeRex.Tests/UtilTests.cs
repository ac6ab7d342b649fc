/*
 * Checks the helper routines with the inputs their callers pass: CRC16 as spaced hex, hex and
 * integer conversions, a time decoded from bytes, IP address validation, and three file writers.
 * The class has no collection attribute and never touches the window, so it does not wait for the
 * board tests.
 */
using System;
using System.IO;
using System.Text;
using SysaVel.Util;
using Xunit;

namespace GalbeRex.Tests
{
    public class UtilTests
    {
        [Fact]
        public void HelpersWorkAsTheirCallersUseThem()
        {
            // The result is spaced hex with a trailing space, which the firmware test removes.
            Assert.Equal("29 B1 ", CRC.GetCRC16(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal(new byte[] { 0xDC, 0xAC, 0x01 }, FormatHelper.HexStringToBytes("DC AC 01"));
            Assert.Equal("DC AC 01", FormatHelper.ByteToHex(new byte[] { 0xDC, 0xAC, 0x01 }));
            // With a count of 2 only the first two bytes are converted.
            Assert.Equal("DC AC", FormatHelper.ByteToHex(new byte[] { 0xDC, 0xAC, 0x01 }, 2));
            // Big-endian: 300 is 0x012C.
            Assert.Equal("01 2C", FormatHelper.ShortToHex(300));
            Assert.Equal("00 00 01 2C", FormatHelper.Int32ToHex(300));
            // Read from offset 1: bytes 60,0,0,0 as little-endian give 60 seconds after the epoch,
            // and the result is 08:01, eight hours on.
            Assert.Equal(new DateTime(1970, 1, 1, 8, 1, 0), FormatHelper.ByteToDateTime(new byte[] { 0xFF, 60, 0, 0, 0 }, 1));
            // Spaces around the address are allowed; three parts, a part above 255, or empty text
            // are not.
            Assert.True(FormatHelper.ValidateIPAddress(" 127.0.0.1 "));
            Assert.False(FormatHelper.ValidateIPAddress("1.2.3"));
            Assert.False(FormatHelper.ValidateIPAddress("256.0.0.1"));
            Assert.False(FormatHelper.ValidateIPAddress(""));

            string folder = Path.Combine(Path.GetTempPath(), "galberex" + Guid.NewGuid().ToString("N"));
            string bytes = folder + ".bin", lines = folder + ".txt";
            // The byte and line overloads append, so two writes give 1,2,3 and two lines.
            FileStreamHelper.Write(bytes, new byte[] { 1, 2 });
            FileStreamHelper.Write(bytes, new byte[] { 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(bytes));
            FileStreamHelper.Write(lines, "a");
            FileStreamHelper.Write(lines, "b");
            Assert.Equal("a" + Environment.NewLine + "b" + Environment.NewLine, File.ReadAllText(lines));
            // The folder-and-name overload overwrites, and the write succeeds even though this
            // test never created the folder.
            FileStreamHelper.Write(folder, "c.txt", "x");
            FileStreamHelper.Write(folder, "c.txt", "y");
            Assert.Equal("y" + Environment.NewLine, File.ReadAllText(Path.Combine(folder, "c.txt")));
        }
    }
}
