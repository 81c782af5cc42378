/*
 * Drives ComPort against a python process that serves a ComBox on a pseudo-terminal linked at
 * /dev/ttyUSB<port>. ComBoxStandIn starts the script, blocks until its first output line, and on
 * Dispose kills it and removes the link, so each test keeps its port use inside a using block.
 * Every test takes its own port number, so links never clash. The tests check that the search
 * finds the box and reports the driver id, that the status falls back once the box is gone, and
 * the byte order and overwriting of reads and writes through the found port.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// Runs the ComBox stand-in (stubs/combox/combox.py) as /dev/ttyUSB&lt;port&gt; until disposed.
    /// Mono opens its pty only with LD_PRELOAD=stubs/combox/libioctlshim.so set for the test run.
    /// </summary>
    public sealed class ComBoxStandIn : IDisposable
    {
        private readonly Process process;
        public readonly string Link;

        /// <summary>The repository's stubs folder, found above the test assembly's folder.</summary>
        public static readonly string Stubs = FindStubs();

        /// <summary>
        /// Climbs one folder at a time until a folder has a stubs child. TrimEnd('/') matters
        /// because GetDirectoryName of a path ending in a slash only drops the slash: /r/tests/bin/
        /// gives /r/tests/bin, and the loop would never move. Trimmed first, /r/tests/bin/ gives
        /// /r/tests. If no ancestor has stubs, the climb runs off the root and ends in an
        /// exception.
        /// </summary>
        private static string FindStubs()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return Path.Combine(dir, "stubs");
        }

        public ComBoxStandIn(int port, string options = "")
        {
            Link = "/dev/ttyUSB" + port;
            // The script path is quoted so that a path with spaces stays one argument. Options are
            // appended unquoted, so a flag and its value such as --driver 320 arrive as separate
            // arguments.
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Stubs, "combox", "combox.py")}\" --port {port} {options}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // printed once the link is made
            if (process.StandardOutput.ReadLine() == null)
            {
                // A null first line means the script's output closed before it printed anything,
                // so no link exists to test against.
                throw new InvalidOperationException("the ComBox stand-in did not start");
            }
        }

        /// <summary>
        /// WaitForExit makes sure the process is gone before the link is deleted. Removing the link
        /// lets a later search find no box, which StatusIsComboxNotFoundOnceTheBoxIsGone relies on.
        /// </summary>
        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Link);
        }
    }

    /// <summary>
    /// ComPort against the ComBox stand-in: detection of the box and the driver, and the byte order
    /// of its reads and writes. Every test class that opens serial ports belongs to this collection,
    /// because the search talks to any ComBox it finds.
    /// </summary>
    [Collection("ComBox")]
    public class ComBoxTests
    {
        private static ComPort NewPort()
        {
            // as MainForm sets it up
            return new ComPort { OTIDAddress = 2 };
        }

        /// <summary>
        /// Fails the test if the search finds no box, so the reads and writes that follow go to the
        /// port the search opened.
        /// </summary>
        private static ComPort ReadyPort()
        {
            ComPort port = NewPort();
            Assert.True(port.SearchForCombox());
            return port;
        }

        [Fact]
        public void StatusGivesTheIdOfTheDriverBehindTheBoxTheSearchFinds()
        {
            using (ComBoxStandIn box = new ComBoxStandIn(90, "--driver 320"))
            {
                ComPort port = NewPort();
                // Item1 of the status tuple is the id the script was told to report. The second
                // assert shows that the search itself chose the box's link as the port.
                Assert.Equal(320, port.CheckOTStatusThenStop().Item1);
                Assert.Equal(box.Link, port.Port.PortName);
            }
        }

        [Fact]
        public void StatusIsOTNotFoundWhenNoDriverIsBehindTheBox()
        {
            using (new ComBoxStandIn(91, "--no-driver"))
            {
                Assert.Equal((int)ComPort.OTStatus.OTNotFound, NewPort().CheckOTStatusThenStop().Item1);
            }
        }

        [Fact]
        public void StatusIsComboxNotFoundOnceTheBoxIsGone()
        {
            // The same ComPort is used for both calls, so the second call shows that this port
            // reports the loss of the box.
            ComPort port = NewPort();
            using (new ComBoxStandIn(92))
            {
                Assert.Equal(288, port.CheckOTStatusThenStop().Item1);
            }
            Assert.Equal((int)ComPort.OTStatus.ComboxNotFound, port.CheckOTStatusThenStop().Item1);
        }

        [Fact]
        public void WordsAreStoredLowByteFirst()
        {
            using (new ComBoxStandIn(93))
            {
                ComPort port = ReadyPort();
                // With 0x1234 written at 100, the byte read back at 100 is 0x34, so the low byte
                // sits at the lower address.
                Assert.True(port.WriteWord(100, 0x1234));
                int word;
                byte low;
                Assert.True(port.GetWord(100, out word));
                Assert.Equal(0x1234, word);
                Assert.True(port.GetByte(100, out low));
                Assert.Equal(0x34, low);
            }
        }

        [Fact]
        public void IntsAndLongsAreReadBackInTheByteOrderTheyWereWrittenIn()
        {
            using (new ComBoxStandIn(94))
            {
                ComPort port = ReadyPort();
                int value;
                ulong gtin;
                byte first;
                // With the default byte order, ints and longs go most significant byte first, the
                // reverse of WriteWord. 0x0A0B0C over three bytes puts 0x0A at 110, and the
                // six-byte value puts 0x01 at 120.
                Assert.True(port.WriteInt(110, 0x0A0B0C, 3));
                Assert.True(port.GetInt(110, out value, 3));
                Assert.Equal(0x0A0B0C, value);
                Assert.True(port.GetByte(110, out first));
                Assert.Equal(0x0A, first);
                Assert.True(port.WriteULONG(120, 6, 0x0102030405F6UL));
                Assert.True(port.GetULONG(120, out gtin, 6));
                Assert.Equal(0x0102030405F6UL, gtin);
                Assert.True(port.GetByte(120, out first));
                Assert.Equal(0x01, first);
                // endian 1: least significant byte first
                Assert.True(port.WriteInt(140, 0x0A0B, 2, 1));
                Assert.True(port.GetInt(140, out value, 2, 1));
                Assert.Equal(0x0A0B, value);
                Assert.True(port.GetByte(140, out first));
                Assert.Equal(0x0B, first);
            }
        }

        [Fact]
        public void SecondWriteToAnAddressReachesTheDriver()
        {
            using (new ComBoxStandIn(95))
            {
                ComPort port = ReadyPort();
                byte stored;
                int word;
                // Writing 1 and then 2 to one address and reading 2 back shows that the second
                // write is not dropped. The word check does the same for two bytes.
                Assert.True(port.WriteByte(130, 1));
                Assert.True(port.WriteByte(130, 2));
                Assert.True(port.GetByte(130, out stored));
                Assert.Equal(2, stored);
                Assert.True(port.WriteWord(132, 1));
                Assert.True(port.WriteWord(132, 0x0203));
                Assert.True(port.GetWord(132, out word));
                Assert.Equal(0x0203, word);
                Assert.Equal(0x0203, port.memory_map[132]);
            }
        }
    }
}
