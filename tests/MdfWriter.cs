/*
 * Builds small MDF files in memory for the tests and writes each to a new temp file, returning its
 * path. Write lays down the ID and HD blocks, then for each group a DG block, one CG block, its CN
 * blocks (each followed by a CC block when it has units) and the packed records. Link patches each
 * pointer to the offset where the next block starts, so blocks are chained in the order they are
 * written. Put packs one value into a record at its bit position, and Text writes fixed-length
 * ASCII fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MDFViewer.Tests
{
    /// <summary>
    /// One channel to write: its values are stored raw, at FirstBit, NumOfBits long.
    /// </summary>
    public class MdfChannel
    {
        public string Name;
        public ushort ChannelType;
        public ushort DataType;
        public ushort NumOfBits;
        public ushort FirstBit;
        public string Units;
        public double[] Values;

        /// <summary>
        /// ChannelType stays 0 here; only Time sets it to 1. The first channel's value count sets
        /// the group's record count, so every other channel needs at least that many values.
        /// </summary>
        public MdfChannel(string name, ushort dataType, ushort numOfBits, ushort firstBit, params double[] values)
        {
            Name = name; DataType = dataType; NumOfBits = numOfBits; FirstBit = firstBit; Values = values;
        }

        /// <summary>A time channel of doubles at bit 0.</summary>
        public static MdfChannel Time(params double[] times)
        {
            // Data type 3 with 64 bits makes Put write the times as 8-byte doubles at byte 0.
            return new MdfChannel("time", 3, 64, 0, times) { ChannelType = 1 };
        }
    }

    /// <summary>
    /// Writes a sorted MDF 3.10 file after mdf3-blocks.md: one data group, with one channel
    /// group, for each list of channels, whose first bits hold the record.
    /// </summary>
    public static class MdfWriter
    {
        public static string Write(params MdfChannel[][] groups)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // Three 8-byte texts come first, then the byte-order word at byte 24 and version 310
            // at byte 28; the 34 zero bytes that follow bring the block to 64.
            Text(w, "MDF     ", 8); Text(w, "3.10    ", 8); Text(w, "MDFTests", 8);
            w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)310);
            w.Write(new byte[34]);
            // HD block at 64; its first DG pointer is patched below
            Text(w, "HD", 2); w.Write((ushort)164); w.Write(0); w.Write(0); w.Write(0);
            // At HD byte 16 comes the group count, then date and time at 18 and 28, and four
            // 32-byte texts from 36, ending at 164 as the block size says.
            w.Write((ushort)groups.Length); Text(w, "14:12:2026", 10); Text(w, "10:20:30", 8);
            Text(w, "Author", 32); Text(w, "Organisation", 32); Text(w, "Project", 32); Text(w, "Vehicle", 32);

            // 68 is HD byte 4, the first-DG pointer; with no groups it is never patched and stays
            // 0.
            long linkToThis = 68;
            foreach (MdfChannel[] channels in groups)
            {
                int recordBits = 0;
                foreach (MdfChannel c in channels)
                    recordBits = Math.Max(recordBits, c.FirstBit + c.NumOfBits);
                // The record size in whole bytes covers the highest bit used: the first test's
                // group ends at 144 + 32 = 176 bits, giving 22 bytes, and its second at 96 + 64 =
                // 160, giving 20.
                int recordSize = (recordBits + 7) / 8;
                // Each group needs at least one channel, or this indexing throws.
                int records = channels[0].Values.Length;

                long dg = Link(w, linkToThis);
                // The first-CG pointer at dg+8 is dg+28 because the CG follows the 28-byte DG at
                // once; the zero at dg+16 is the data pointer, patched after the channels are
                // written.
                Text(w, "DG", 2); w.Write((ushort)28); w.Write(0); w.Write((int)dg + 28); w.Write(0); w.Write(0);
                w.Write((ushort)1); w.Write((ushort)0); w.Write(0);
                // The next DG is linked from this DG's pointer at byte 4.
                linkToThis = dg + 4;
                // CG block
                Text(w, "CG", 2); w.Write((ushort)26); w.Write(0); w.Write(0); w.Write(0);
                // CG bytes 18, 20 and 22 hold the channel count, record size and record count.
                w.Write((ushort)0); w.Write((ushort)channels.Length); w.Write((ushort)recordSize); w.Write(records);

                // dg+36 is CG byte 8, where the first channel is linked; each CN then links the
                // next one from its own byte 4.
                long linkToChannel = dg + 28 + 8;
                foreach (MdfChannel c in channels)
                {
                    long cn = Link(w, linkToChannel);
                    Text(w, "CN", 2); w.Write((ushort)228); w.Write(0);
                    // With units, the pointer at CN byte 8 points to cn+228, just past this
                    // 228-byte block, where the CC block is written; without units it is 0.
                    w.Write(c.Units == null ? 0 : (int)cn + 228);
                    w.Write(0); w.Write(0); w.Write(0);
                    w.Write(c.ChannelType); Text(w, c.Name, 32); Text(w, c.Name + " description", 128);
                    // First bit, bit count and data type land at CN bytes 186, 188 and 190, and
                    // zeros fill the rest up to 228.
                    w.Write(c.FirstBit); w.Write(c.NumOfBits); w.Write(c.DataType); w.Write((ushort)0);
                    w.Write(0.0); w.Write(0.0); w.Write(0.0); w.Write(0); w.Write(0); w.Write((ushort)0);
                    if (c.Units != null)
                    {
                        // CC block: 1:1 conversion
                        Text(w, "CC", 2); w.Write((ushort)46); w.Write((ushort)0); w.Write(0.0); w.Write(0.0);
                        // 65535 lands at CC byte 42 and is what the first test reads back as the
                        // conversion type of i32.
                        Text(w, c.Units, 20); w.Write((ushort)65535); w.Write((ushort)0);
                    }
                    linkToChannel = cn + 4;
                }

                // Records start right after the last CN or CC block, and the DG's data pointer at
                // dg+16 is patched to point there.
                long data = Link(w, dg + 16);
                byte[] record = new byte[recordSize];
                for (int r = 0; r < records; r++)
                {
                    // Put ORs bits into the buffer, so it is cleared before each record.
                    Array.Clear(record, 0, recordSize);
                    foreach (MdfChannel c in channels)
                        Put(record, c, c.Values[r]);
                    w.Write(record);
                }
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mdf");
            File.WriteAllBytes(path, ms.ToArray());
            return path;
        }

        /// <summary>Points the link at linkPos to the end of the file, where the next block goes.</summary>
        private static long Link(BinaryWriter w, long linkPos)
        {
            long end = w.BaseStream.Length;
            // The link is overwritten in place, so Length does not change and the writer returns
            // to the end for the next block.
            w.Seek((int)linkPos, SeekOrigin.Begin);
            w.Write((int)end);
            w.Seek(0, SeekOrigin.End);
            return end;
        }

        private static void Put(byte[] record, MdfChannel c, double value)
        {
            byte[] bytes;
            // Data types 2 and up are written as IEEE floats, 4 bytes at 32 bits and 8 otherwise,
            // with no bit shift, so their FirstBit must be a multiple of 8.
            if (c.DataType >= 2)
                bytes = c.NumOfBits == 32 ? BitConverter.GetBytes((float)value) : BitConverter.GetBytes(value);
            else
                bytes = BitConverter.GetBytes(((ulong)(long)value & (ulong.MaxValue >> (64 - c.NumOfBits))) << (c.FirstBit % 8));
            // Copying stops at the record's end, so the 8 bytes from GetBytes never run past it:
            // i32 at byte 18 of a 22-byte record copies only 4.
            for (int b = 0; b < bytes.Length && c.FirstBit / 8 + b < record.Length; b++)
                record[c.FirstBit / 8 + b] |= bytes[b];
        }

        private static void Text(BinaryWriter w, string text, int length)
        {
            byte[] bytes = new byte[length];
            // Longer text is cut and shorter text is padded with zero bytes, which BlockString
            // stops at on reading; a text that fills its length keeps its trailing spaces.
            Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, length), bytes, 0);
            w.Write(bytes);
        }
    }
}
