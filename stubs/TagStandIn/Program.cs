// Stand-in for the RF USB dongle and the WeeTag radio tags in its range, devices this machine
// lacks. It talks over its standard input and output, which start.sh joins to a pseudo-terminal
// that the program opens as the dongle's serial port. The tags are those of the tag file given
// as argument (sample: tags.xml); each command is answered from the addressed tag's state in that
// file, which is read again for every frame and written back after every change.
//   PC -> dongle: a length byte, then a frame ID[4] (LE) | 0x40 + cmd | DATA | (crc6 << 2) + 3,
//   or a 5-byte strobe (ID[4] + command, no header or trailer), which needs no answer.
//   dongle -> PC: a length byte, then the tag's reply frame (same layout), in one write.
// Requests and replies per command: the header of WeeButton/Commands/SubCommand.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TagStandIn
{
    static class Program
    {
        /// <summary>
        /// Address of every tag at once (bytes AA FF EE 8F).
        /// </summary>
        const uint IdAll = 0x8FEEFFAA;

        /// <summary>
        /// Pause between two frames sent in a row (several tags answering, the parts of a page).
        /// </summary>
        const int GapMs = 5;

        static Stream output;

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono TagStandIn.exe <tag file>");
                return 2;
            }
            string path = args[0];
            Stream input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();
            byte[] length = new byte[1];
            while (ReadFully(input, length))
            {
                byte[] frame = new byte[length[0]];
                if (!ReadFully(input, frame))
                {
                    break;
                }
                try
                {
                    Handle(path, frame);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("TagStandIn: " + ex.Message);
                }
            }
            return 0;
        }

        static bool ReadFully(Stream input, byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = input.Read(buffer, done, buffer.Length - done);
                if (n <= 0)
                {
                    return false;
                }
                done += n;
            }
            return true;
        }

        static void Handle(string path, byte[] frame)
        {
            Console.Error.WriteLine("TagStandIn: PC - " + BitConverter.ToString(frame));
            if (frame.Length == 5)
            {
                return;
            }
            if (frame.Length < 6 || (frame[4] >> 6) != 1 || (frame[frame.Length - 1] & 3) != 3)
            {
                Console.Error.WriteLine("TagStandIn: bad frame");
                return;
            }
            byte cmd = (byte)(frame[4] & 0x3F);
            byte[] data = new byte[frame.Length - 6];
            Buffer.BlockCopy(frame, 5, data, 0, data.Length);
            if (Crc6(cmd, data) != (frame[frame.Length - 1] >> 2))
            {
                Console.Error.WriteLine("TagStandIn: bad CRC");
                return;
            }
            uint id = BitConverter.ToUInt32(frame, 0);

            TagFile file = new TagFile(path);
            uint now = TagFile.Epoch(DateTime.UtcNow);
            List<byte[]> replies = new List<byte[]>();
            bool changed = false;
            foreach (Tag tag in file.Tags)
            {
                if ((id == tag.Id || id == IdAll) && tag.Signal > 0)
                {
                    changed |= Answer(tag, cmd, data, now, replies);
                }
            }
            if (changed)
            {
                file.Save();
            }
            for (int i = 0; i < replies.Count; i++)
            {
                if (i > 0)
                {
                    Thread.Sleep(GapMs);
                }
                output.Write(replies[i], 0, replies[i].Length);
                output.Flush();
            }
        }

        /// <summary>
        /// Adds the tag's replies to cmd; true when the tag's state changed. A request the tag
        /// cannot take (unknown command, wrong length, no such part) gets no answer.
        /// </summary>
        static bool Answer(Tag tag, byte cmd, byte[] data, uint now, List<byte[]> replies)
        {
            switch (cmd)
            {
                case 4:  // ACK
                case 26: // Broadcast (WeeID)
                    replies.Add(Reply(tag, 4, Ack(tag, cmd)));
                    return false;
                case 3:  // Stop
                    tag.Stop(now);
                    replies.Add(Reply(tag, 4, Ack(tag, cmd)));
                    return true;
                case 1:  // SetMissionParameters
                    if (data.Length != 14)
                    {
                        return false;
                    }
                    tag.Program(data);
                    replies.Add(Reply(tag, 4, Ack(tag, cmd)));
                    return true;
                case 21: // SetMemoPart
                    if (data.Length != 1 + Tag.MemoPartLength || data[0] > 3)
                    {
                        return false;
                    }
                    tag.SetMemoPart(data[0], Slice(data, 1, Tag.MemoPartLength));
                    replies.Add(Reply(tag, 4, Ack(tag, cmd)));
                    return true;
                case 6:  // GetMissionParameters
                    replies.Add(Reply(tag, 6, tag.MissionParameters()));
                    return false;
                case 18: // GetMemoPart
                    if (data.Length != 1 || data[0] > 3)
                    {
                        return false;
                    }
                    replies.Add(Reply(tag, 6, Join(data, tag.MemoPart(data[0]))));
                    return false;
                case 7:  // GetMissionResults
                    replies.Add(Reply(tag, 7, tag.MissionResults(now)));
                    return false;
                case 8:  // GetCalibration
                    if (data.Length != 1 || data[0] > 3)
                    {
                        return false;
                    }
                    replies.Add(Reply(tag, 8, Join(data, tag.CalibrationPart(data[0]))));
                    return false;
                case 9:  // SetCalibration
                    if (data.Length < 1 || data[0] > 3 || data.Length != 1 + Tag.CalibrationPartLength[data[0]])
                    {
                        return false;
                    }
                    tag.SetCalibrationPart(data[0], Slice(data, 1, data.Length - 1));
                    replies.Add(Reply(tag, 4, Ack(tag, cmd)));
                    return true;
                case 2:  // DownloadFlashPage: the 32 parts, one frame each
                    if (data.Length != 2)
                    {
                        return false;
                    }
                    byte[] page = tag.Page(BitConverter.ToUInt16(data, 0), now);
                    for (int part = 1; part <= 32; part++)
                    {
                        replies.Add(Reply(tag, 2, Join(data, new byte[] { (byte)part }, Slice(page, (part - 1) * 16, 16))));
                    }
                    return false;
                case 10: // DownloadFlashPagePart
                    if (data.Length != 3 || data[2] < 1 || data[2] > 32)
                    {
                        return false;
                    }
                    byte[] whole = tag.Page(BitConverter.ToUInt16(data, 0), now);
                    replies.Add(Reply(tag, 10, Join(data, Slice(whole, (data[2] - 1) * 16, 16))));
                    return false;
                case 5:  // DownloadRAWdata: end of a download, echoed
                    if (data.Length != 1)
                    {
                        return false;
                    }
                    replies.Add(Reply(tag, 5, data));
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// ACK data: the command acknowledged, then the signal quality (u16).
        /// </summary>
        static byte[] Ack(Tag tag, byte cmd)
        {
            return new byte[] { cmd, (byte)tag.Signal, (byte)(tag.Signal >> 8) };
        }

        /// <summary>
        /// Length byte, then the frame: the tag's ID, header, data and trailer.
        /// </summary>
        static byte[] Reply(Tag tag, byte cmd, byte[] data)
        {
            byte[] bytes = new byte[1 + 4 + 1 + data.Length + 1];
            bytes[0] = (byte)(bytes.Length - 1);
            Buffer.BlockCopy(BitConverter.GetBytes(tag.Id), 0, bytes, 1, 4);
            bytes[5] = (byte)(0x40 | cmd);
            Buffer.BlockCopy(data, 0, bytes, 6, data.Length);
            bytes[bytes.Length - 1] = (byte)((Crc6(cmd, data) << 2) | 3);
            return bytes;
        }

        /// <summary>
        /// CRC of a frame. Without data: (cmd XOR 63) + 1. With data: the remainder of the bit
        /// string [the command's 7 low bits, then every data bit, most significant first] divided by
        /// x^6 + x^5 + x^2 + 1.
        /// </summary>
        internal static int Crc6(byte cmd, byte[] data)
        {
            if (data.Length == 0)
            {
                return ((cmd ^ 63) + 1) & 0xFF;
            }
            int register = 0;
            for (int bit = 6; bit >= 0; bit--)
            {
                register = CrcStep(register, (cmd >> bit) & 1);
            }
            foreach (byte b in data)
            {
                for (int bit = 7; bit >= 0; bit--)
                {
                    register = CrcStep(register, (b >> bit) & 1);
                }
            }
            return register;
        }

        static int CrcStep(int register, int bit)
        {
            register = (register << 1) | bit;
            if ((register & 0x40) != 0)
            {
                register ^= 0x65;
            }
            return register;
        }

        static byte[] Slice(byte[] bytes, int offset, int count)
        {
            byte[] slice = new byte[count];
            Buffer.BlockCopy(bytes, offset, slice, 0, count);
            return slice;
        }

        static byte[] Join(params byte[][] parts)
        {
            List<byte> all = new List<byte>();
            foreach (byte[] part in parts)
            {
                all.AddRange(part);
            }
            return all.ToArray();
        }
    }
}
