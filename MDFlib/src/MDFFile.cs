/*
 * Reads an MDF measurement file through a Win32 file handle and exposes its ID block, header block
 * and data-group list as properties. Open releases any earlier handle, opens the file read-only,
 * then reads the ID block, the header block and the chain of data groups in that order, since the
 * data-group walk starts from the header's pointer. The handle in hFile is shared by those steps
 * and by each data group's constructor, and stays open until Close or Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace MDFlib
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class MDFFile: IDisposable
    {
    private unsafe void* hFile; // handle to file
        private int          m_getData;         // get the MDF file
        private string       m_fileName;        // MDF file name
        private string       m_error;           // Error message
        private MDFID        myMDFID;
        private MDFHeader    myMDFHeader;
        private List<MDFDataGroup> m_mdfDG;      // Data Group Block list

        /// <summary>
        /// Rebuilds m_mdfDG by following each group's next-block pointer, starting from the
        /// header's first pointer and stopping at zero. A zero first pointer leaves the list empty,
        /// and the return value is always 0.
        /// </summary>
        private unsafe int GetDataBlocks()
        {
            int pData = myMDFHeader.PTRDGBlocks;
            m_mdfDG = new List<MDFDataGroup>();
            if (pData == 0)
                return 0;
            // Offsets already read stop the walk, so a cyclic chain such as 100 -> 200 -> 100
            // yields two groups instead of looping forever.
            Dictionary<int, bool> visited = new Dictionary<int, bool>();
            do
            {
                if (visited.ContainsKey(pData))
                    break;
                visited.Add(pData, true);
                MDFDataGroup datagroup = new MDFDataGroup(hFile, pData, 1);
                m_mdfDG.Add(datagroup);
                pData = datagroup.NextDGBlockPTR;
            } while (pData != 0);
            return 0;
        }//private

        public MDFFile()
        {
        }//constructor

        private unsafe void CloseFileHandle()
        {
            if (hFile != null)
            {
                Module1.CloseHandle(hFile);
                // Clearing the pointer makes later Close or Dispose calls skip a second
                // CloseHandle.
                hFile = null;
            }
        }

        public unsafe int Open(string fileName)
        {
            // The unmanaged UTF-16 copy must outlive the CreateFileW call, so it is freed only
            // afterwards.
            IntPtr name = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(fileName);
            CloseFileHandle();
            // Opens an existing file (3) for read access only, shares it for reading only (1), and
            // uses normal attributes (0x80).
            hFile = Module1.CreateFileW((char*)name.ToPointer(), 0x80000000, 1, 0, 3, 0x80, 0);

            // -1 is the Win32 invalid-handle value, and on failure no blocks are read.
            if (hFile != (void*)-1)
            {
                GetIDBlock();
                GetHeaderBlock();
                GetDataBlocks();

            }//read the ID module inside MDF file
            System.Runtime.InteropServices.Marshal.FreeHGlobal(name);
            return 0;
        }

        public void Close()
        {
            CloseFileHandle();
        }

        [Category("FileID")]
        [Description("File ID object.")]
        public MDFID FileID
        {
            get
            {
                return myMDFID;
            }
            set
            {
                myMDFID = value;
            }
        }

        [Description("File Header object.")]
        [Category("FileHeader")]
        public MDFHeader FileHeader
        {
            get
            {
                return myMDFHeader;
            }
            set
            {
                myMDFHeader = value;
            }
        }

        [Category("DataHeader")]
        [Description("Data Group Block list.")]
        public List<MDFDataGroup> DataGroups
        {
            get
            {
                return m_mdfDG;
            }
            set
            {
                m_mdfDG = value;
            }
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
            // Only explicit disposal closes the handle; a false argument does nothing.
            if (bDisposing)
            {
                CloseFileHandle();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }//public class MDFFile
}//namespace MDFlib
