// Stand-in for the battery-powered welding device and the bootloader of its battery management
// system, which are not here. It answers the frames that AccuPocketCom sends over a serial line
// (here one end of a socat pty pair), in the same frame format, and keeps real state: a byte
// string per tag, 93 log book blocks and a flash image written by the bootloader commands.
//
//   AccuPocketDevice PTY TAGFILE LOGBOOKFILE [--pages N]
//
// TAGFILE: lines "TAG HEX HEX ..." (the stored bytes of that tag); LOGBOOKFILE: a line
// "version V", then lines "BLOCK HEX HEX ..." (8-byte records). '#' starts a comment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AccuPocketDevice
{
    class Program
    {
        const byte Marker = 0xAA;
        const int Blocks = 93, PageSize = 256, SegmentSize = 32;

        static Stream line;
        static string tagFile;
        static Dictionary<int, byte[]> tags;
        static byte logBookVersion;
        static List<byte>[] logBook = new List<byte>[Blocks];
        static int pageCount = 4;
        static byte[] flash;
        static int expectedPage, expectedSegment;
        static byte txCounter;

        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: AccuPocketDevice PTY TAGFILE LOGBOOKFILE [--pages N]");
                return 2;
            }
            tagFile = args[1];
            if (args.Length > 4 && args[3] == "--pages")
                pageCount = int.Parse(args[4]);
            flash = new byte[pageCount * PageSize];
            LoadTags();
            LoadLogBook(args[2]);
            line = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            Console.Error.WriteLine("device ready on " + args[0]);

            var rx = new List<byte>();
            var buffer = new byte[256];
            int read;
            while ((read = line.Read(buffer, 0, buffer.Length)) > 0)
            {
                rx.AddRange(buffer.Take(read));
                byte[] frame;
                while ((frame = TakeFrame(rx)) != null)
                    Handle(frame);
            }
            return 0;
        }

        static IEnumerable<byte[]> HexLines(string path, out List<string> heads)
        {
            heads = new List<string>();
            var values = new List<byte[]>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string[] words = raw.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                heads.Add(words[0]);
                values.Add(words.Skip(1).Select(w => Convert.ToByte(w, 16)).ToArray());
            }
            return values;
        }

        static void LoadTags()
        {
            List<string> numbers;
            var values = HexLines(tagFile, out numbers).ToList();
            tags = new Dictionary<int, byte[]>();
            for (int i = 0; i < numbers.Count; i++)
                tags[int.Parse(numbers[i])] = values[i];
        }

        static void LoadLogBook(string path)
        {
            List<string> heads;
            var values = HexLines(path, out heads).ToList();
            for (int i = 0; i < Blocks; i++)
                logBook[i] = new List<byte>();
            for (int i = 0; i < heads.Count; i++)
            {
                if (heads[i] == "version")
                    logBookVersion = values[i][0];
                else
                    logBook[int.Parse(heads[i])].AddRange(values[i]);
            }
        }

        /// <summary>
        /// Takes the first whole frame with a valid checksum out of the received bytes and returns
        /// it without its escapes; bytes before it, and frames with a bad checksum, are dropped.
        /// </summary>
        static byte[] TakeFrame(List<byte> rx)
        {
            for (int start = 0; start + 2 < rx.Count; start++)
            {
                if (rx[start] == Marker || rx[start + 1] != Marker || rx[start + 2] == Marker)
                    continue;
                int length = rx[start + 2];
                if (start + length > rx.Count)
                    return null;
                byte checksum = 0;
                for (int i = start; i < start + length - 1; i++)
                    checksum ^= rx[i];
                if (checksum == Marker)
                    checksum++;
                if (checksum != rx[start + length - 1])
                    continue;
                var frame = new List<byte>(rx.GetRange(start, 3));
                for (int i = start + 3; i < start + length - 1; i++)
                {
                    frame.Add(rx[i]);
                    if (rx[i] == Marker && rx[i + 1] == Marker)
                        i++;
                }
                rx.RemoveRange(0, start + length);
                return frame.ToArray();
            }
            return null;
        }

        static void Send(byte type, IEnumerable<byte> body)
        {
            var frame = new List<byte> { type, Marker, 0, txCounter++ };
            frame.AddRange(body);
            for (int i = 3; i < frame.Count; i++)
                if (frame[i] == Marker)
                    frame.Insert(++i, Marker);
            frame[2] = (byte)(frame.Count + 1);
            byte checksum = 0;
            foreach (byte b in frame)
                checksum ^= b;
            if (checksum == Marker)
                checksum++;
            frame.Add(checksum);
            line.Write(frame.ToArray(), 0, frame.Count);
            line.Flush();
        }

        static void Handle(byte[] frame)
        {
            byte[] payload = frame.Skip(4).ToArray();
            switch (frame[0])
            {
                case 1:
                    LoadTags();
                    Console.Error.WriteLine("reset: tags reloaded");
                    break;
                case 2:
                    HandleTag(payload);
                    break;
                case 3:
                    HandleLogBook(payload);
                    break;
                case 4:
                    HandleBootloader(payload);
                    break;
                default:
                    Console.Error.WriteLine("unknown frame type " + frame[0]);
                    break;
            }
        }

        // Tag status codes: 0 TAG_ERROR_NO, 4 TAG_ERROR_UNKNOWNTAG.
        static void HandleTag(byte[] payload)
        {
            int tag = payload[0];
            byte[] value = payload.Skip(1).ToArray();
            if (value.Length > 0)
                tags[tag] = value;
            byte[] stored;
            bool known = tags.TryGetValue(tag, out stored);
            Console.Error.WriteLine("tag {0} {1}: {2}", tag, value.Length > 0 ? "write" : "read", known ? BitConverter.ToString(stored) : "unknown");
            Send(2, new byte[] { (byte)tag, (byte)(known ? 0 : 4) }.Concat(known ? stored : new byte[0]));
        }

        // Log book status codes: 0 LOGBOOK_ERROR_NO, 1 LOGBOOK_ERROR_BLOCKNUMBER; commands: 0 GET_BLOCK, 1 CLEAR_LOGBOOK.
        static void HandleLogBook(byte[] payload)
        {
            int block = payload[0];
            if (payload[1] == 1)
            {
                foreach (var b in logBook)
                    b.Clear();
                Console.Error.WriteLine("logbook cleared");
                Send(5, new byte[] { logBookVersion, (byte)block, 0 });
                return;
            }
            bool valid = block < Blocks;
            Console.Error.WriteLine("logbook block {0}: {1}", block, valid ? logBook[block].Count / 8 + " records" : "no such block");
            Send(5, new byte[] { logBookVersion, (byte)block, (byte)(valid ? 0 : 1) }.Concat(valid ? logBook[block] : new List<byte>()));
        }

        // Bootloader commands: 0 INIT_BL, 1 GET_BL_INFO, 2 DEL_FLASH, 3 APP_DATA, 4 FINISH_BL.
        // Status codes: 0 ERROR_NO, 5 ERROR, 8 WRONG_PAGE.
        static void HandleBootloader(byte[] payload)
        {
            byte command = payload[0];
            byte[] data = payload.Skip(1).ToArray();
            byte status = 0;
            var answer = new List<byte>();
            switch (command)
            {
                case 0:
                    answer.AddRange(BigEndian(flash.Length));
                    answer.AddRange(BigEndian(pageCount));
                    answer.AddRange(BigEndian(PageSize));
                    answer.Add(Xor(flash));
                    expectedPage = expectedSegment = 0;
                    break;
                case 1:
                    answer.AddRange(Encoding.ASCII.GetBytes("BL 1.0"));
                    break;
                case 2:
                    for (int i = 0; i < flash.Length; i++)
                        flash[i] = 0xFF;
                    expectedPage = expectedSegment = 0;
                    break;
                case 3:
                    if (data[0] != expectedPage || data[1] != expectedSegment || expectedPage >= pageCount)
                    {
                        status = 8;
                        answer.Add((byte)expectedPage);
                        answer.Add((byte)expectedSegment);
                        break;
                    }
                    Array.Copy(data, 3, flash, data[0] * PageSize + data[1] * SegmentSize, SegmentSize);
                    if (++expectedSegment == PageSize / SegmentSize)
                    {
                        expectedSegment = 0;
                        expectedPage++;
                    }
                    break;
                case 4:
                    status = (byte)(data[0] == Xor(flash) ? 0 : 5);
                    break;
                default:
                    status = 4;
                    break;
            }
            Console.Error.WriteLine("bootloader command {0}{1}: status {2}", command, command == 3 ? " page " + data[0] + " segment " + data[1] : "", status);
            Send(4, new byte[] { command, status }.Concat(answer));
        }

        static byte[] BigEndian(int value)
        {
            return new byte[] { (byte)(value >> 8), (byte)value };
        }

        static byte Xor(byte[] bytes)
        {
            byte x = 0;
            foreach (byte b in bytes)
                x ^= b;
            return x;
        }
    }
}
