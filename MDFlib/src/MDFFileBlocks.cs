using System;
using System.Text;

namespace MDFlib
{
    public partial class MDFFile
    {
        #region B l o c k   r e a d i n g
        /// <summary>
        /// Reads count bytes at offset of the file; bytes past its end stay zero.
        /// </summary>
        internal static unsafe byte[] ReadBlock(void* file, int offset, int count)
        {
            byte[] block = new byte[count];
            uint read;
            Module1.SetFilePointer(file, offset, null, 0);
            fixed (byte* pBlock = block)
            {
                Module1.ReadFile(file, pBlock, (uint)count, &read, null);
            }
            return block;
        }

        /// <summary>
        /// Fixed-length text of a block, cut at the first zero byte.
        /// </summary>
        internal static string BlockString(byte[] block, int offset, int length)
        {
            int end = Array.IndexOf(block, (byte)0, offset, length);
            return Encoding.Default.GetString(block, offset, (end < 0 ? offset + length : end) - offset);
        }

        /// <summary>
        /// Fills FileID from the ID block at offset 0
        /// </summary>
        private unsafe void GetIDBlock()
        {
            byte[] block = ReadBlock(hFile, 0, 64);
            myMDFID = new MDFID();
            myMDFID.FileID = BlockString(block, 0, 8);
            myMDFID.FileVersion = BlockString(block, 8, 8);
            myMDFID.CreatedWith = BlockString(block, 16, 8);
            myMDFID.ByteOrder = BitConverter.ToInt16(block, 24);
            myMDFID.FileVersionInt = BitConverter.ToInt16(block, 28);
        }

        /// <summary>
        /// Fills FileHeader from the HD block at offset 64
        /// </summary>
        private unsafe void GetHeaderBlock()
        {
            byte[] block = ReadBlock(hFile, 64, 164);
            myMDFHeader = new MDFHeader();
            myMDFHeader.PTRDGBlocks = BitConverter.ToInt32(block, 4);
            myMDFHeader.DGBlockCount = BitConverter.ToInt16(block, 16);
            myMDFHeader.Date = BlockString(block, 18, 10);
            myMDFHeader.Time = BlockString(block, 28, 8);
            myMDFHeader.Author = BlockString(block, 36, 32);
            myMDFHeader.Organization = BlockString(block, 68, 32);
            myMDFHeader.Project = BlockString(block, 100, 32);
            myMDFHeader.EngineID = BlockString(block, 132, 32);
        }
        #endregion
    }
}
