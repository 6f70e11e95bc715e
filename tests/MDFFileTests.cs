/*
 * Checks MDFFile.Open against files built by MdfWriter. A two-group file is read back block by
 * block and value by value. A file with only ID and HD blocks gives an empty group list. A path
 * that does not exist leaves every block property null. Each test writes its own temp file, so the
 * tests share no state.
 */
using System.IO;
using MDFlib;
using Xunit;

namespace MDFViewer.Tests
{
    public class MDFFileTests
    {
        [Fact]
        public void Open_ReadsTwoDataGroupsValueForValue()
        {
            // Group one packs unsigned and signed integers of 8, 12 and 32 bits into 22-byte
            // records, with u12 and i12 starting off byte bounds at bits 76 and 132. Group two
            // holds a float and a double at byte-aligned bits.
            string path = MdfWriter.Write(
                new[]
                {
                    MdfChannel.Time(0, 0.5, 1),
                    new MdfChannel("u8", 0, 8, 64, 0, 200, 255),
                    new MdfChannel("u12", 0, 12, 76, 4095, 1, 2048),
                    new MdfChannel("u32", 0, 32, 88, 4000000000, 0, 7),
                    new MdfChannel("i8", 1, 8, 120, -128, 0, 127),
                    new MdfChannel("i12", 1, 12, 132, -2048, -1, 2047),
                    new MdfChannel("i32", 1, 32, 144, -2000000000, 5, 2000000000) { Units = "km/h" },
                },
                new[]
                {
                    MdfChannel.Time(0, 2, 4, 6),
                    new MdfChannel("f32", 2, 32, 64, 1.5, -2.25, 0, 1024.5),
                    new MdfChannel("f64", 3, 64, 96, 0.1, -1e-300, 12345.678, 42),
                });
            using (MDFFile mdf = new MDFFile())
            {
                // Open gives 0 here and also for a missing file (see the last test), so only the
                // asserts below show that the read worked.
                Assert.Equal(0, mdf.Open(path));
                // Each ID text fills all 8 bytes with no zero byte, so the trailing spaces stay in
                // the strings read back.
                Assert.Equal("MDF     ", mdf.FileID.FileID);
                Assert.Equal("3.10    ", mdf.FileID.FileVersion);
                Assert.Equal("MDFTests", mdf.FileID.CreatedWith);
                // 310 sits at ID byte 28, after three 8-byte texts and two zero words, where
                // GetIDBlock reads it.
                Assert.Equal(310, mdf.FileID.FileVersionInt);
                Assert.Equal(2, mdf.FileHeader.DGBlockCount);
                Assert.Equal("14:12:2026", mdf.FileHeader.Date);
                Assert.Equal("10:20:30", mdf.FileHeader.Time);
                // Author is zero-padded to 32 bytes and comes back cut at the first zero.
                Assert.Equal("Author", mdf.FileHeader.Author);
                Assert.Equal("Vehicle", mdf.FileHeader.EngineID);
                Assert.Equal(2, mdf.DataGroups.Count);

                // The writer gives each DG exactly one CG, hence Single.
                MDFChannelGroup first = Assert.Single(mdf.DataGroups[0].ChannelGroups);
                Assert.Equal(3, first.NumOfRecords);
                Assert.Equal(7, first.Channels.Count);
                Assert.Equal(new[] { "time", "u8", "u12", "u32", "i8", "i12", "i32" }, first.Channels.ConvertAll(c => c.Name));
                Assert.Equal("u8 description", first.Channels[1].Description);
                Assert.Equal(new[] { 0, 0.5, 1 }, first.Channels[0].DataValues.DoubleArray());
                // The expected storage class follows sign and width: a 12-bit field goes into a
                // 16-bit type, while 8- and 32-bit fields get their own size.
                Assert.IsType<ByteData>(first.Channels[1].DataValues);
                Assert.Equal(new double[] { 0, 200, 255 }, first.Channels[1].DataValues.DoubleArray());
                Assert.IsType<UInt16Data>(first.Channels[2].DataValues);
                Assert.Equal(new double[] { 4095, 1, 2048 }, first.Channels[2].DataValues.DoubleArray());
                Assert.IsType<UInt32Data>(first.Channels[3].DataValues);
                Assert.Equal(new double[] { 4000000000, 0, 7 }, first.Channels[3].DataValues.DoubleArray());
                Assert.IsType<SByteData>(first.Channels[4].DataValues);
                Assert.Equal(new double[] { -128, 0, 127 }, first.Channels[4].DataValues.DoubleArray());
                Assert.IsType<Int16Data>(first.Channels[5].DataValues);
                // These are the 12-bit patterns 0x800, 0xFFF and 0x7FF, so the read has to
                // sign-extend bit 11.
                Assert.Equal(new double[] { -2048, -1, 2047 }, first.Channels[5].DataValues.DoubleArray());
                Assert.IsType<Int32Data>(first.Channels[6].DataValues);
                Assert.Equal(new double[] { -2000000000, 5, 2000000000 }, first.Channels[6].DataValues.DoubleArray());
                // Only i32 has Units, so only it gets a CC block, whose 65535 comes back here.
                Assert.Equal(65535, (ushort)first.Channels[6].ConversionType);
                // Every channel, the time channel itself included, points to the same time channel
                // object.
                foreach (MDFChannel channel in first.Channels)
                    Assert.Same(first.Channels[0], channel.TimeChannel);

                MDFChannelGroup second = Assert.Single(mdf.DataGroups[1].ChannelGroups);
                // ChannelType 1 is set by MdfChannel.Time.
                Assert.Equal(1, second.Channels[0].ChannelType);
                Assert.Equal(new double[] { 0, 2, 4, 6 }, second.Channels[0].DataValues.DoubleArray());
                Assert.IsType<FloatData>(second.Channels[1].DataValues);
                Assert.Equal(new double[] { 1.5, -2.25, 0, 1024.5 }, second.Channels[1].DataValues.DoubleArray());
                Assert.IsType<DoubleData>(second.Channels[2].DataValues);
                // The values -1e-300 and 0.1 check that 8-byte doubles come back bit for bit.
                Assert.Equal(new[] { 0.1, -1e-300, 12345.678, 42 }, second.Channels[2].DataValues.DoubleArray());
                // The second group's channels use that group's own time channel, not the first
                // group's.
                Assert.Same(second.Channels[0], second.Channels[2].TimeChannel);
            }
        }

        [Fact]
        public void Open_HeaderWithoutDataGroups_GivesEmptyList()
        {
            // With no groups, the HD count is 0 and the first-DG pointer at byte 68 is never
            // patched, so it stays 0.
            string path = MdfWriter.Write();
            MDFFile mdf = new MDFFile();
            mdf.Open(path);
            Assert.Equal(0, mdf.FileHeader.PTRDGBlocks);
            Assert.Empty(mdf.DataGroups);
            mdf.Close();
        }

        [Fact]
        public void Open_MissingFile_ReturnsZeroAndReadsNothing()
        {
            MDFFile mdf = new MDFFile();
            // Open returns 0 here too, and FileID, FileHeader and DataGroups stay null; Close is
            // still called and must not throw for the test to pass.
            Assert.Equal(0, mdf.Open(Path.Combine(Path.GetTempPath(), "no such file.mdf")));
            Assert.Null(mdf.FileID);
            Assert.Null(mdf.FileHeader);
            Assert.Null(mdf.DataGroups);
            mdf.Close();
        }
    }
}
