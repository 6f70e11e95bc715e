using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace MDFlib
{
    /// <summary>
    /// Lets a property grid expand the data group and browse its channel groups.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public class MDFDataGroup : IDisposable
    {
        #region D a t a G r o u p  c l a s s
        /// <summary>
        /// Raw file pointer passed to every channel group built; this class never frees it.
        /// </summary>
        unsafe void* myFile;

        private int m_pNextDGBlock;
        private int m_pCGBlock;
        private int m_pData;

        private short m_numChGrps;

        private short m_numRecIDs;

        /// <summary>
        /// Not passed to the channel groups; GetChanGroupBlocks always hands them 1 instead.
        /// </summary>
        private int m_getData;

        List<MDFChannelGroup> m_mdfCG;

        /// <summary>
        /// Create objects of channel groups
        /// </summary>
        private unsafe int GetChanGroupBlocks()
        {
            // start with the first channel group  

            int tmpPtr = m_pCGBlock;
            // The list is made before the null check, so a group with no channel groups gets an
            // empty list, not null.
            m_mdfCG = new List<MDFChannelGroup>();

            // while there is another channel group
            if (tmpPtr != 0)
            {
                // tmpPtr is known not to be zero here, so at least one channel group is built.
                do
                {           
                    // add another channel group class object
                    MDFChannelGroup cg = new MDFChannelGroup(myFile, tmpPtr, m_pData, 1);
                    // Groups are kept in file order, the order of the linked pointers.
                    m_mdfCG.Add(cg);
                    // A chain that points back to an earlier block would never reach zero and
                    // would loop forever.
                    tmpPtr = cg.NextCGBlockPTR;
                }
                while (tmpPtr != 0);	// exit when the next channel group pointer is 0

            }
            // Always returns 0, even when no groups were found.
            return 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MDFDataGroup()
        {
        }

        /// <summary>
        /// Reads the data group block at dgBlock, then builds its channel groups
        /// </summary>
        public unsafe MDFDataGroup(void* file, int dgBlock, int getData)
        {
            byte[] block = MDFFile.ReadBlock(file, dgBlock, 28);
            myFile = file;
            m_getData = getData;
            m_pNextDGBlock = BitConverter.ToInt32(block, 4);
            m_pCGBlock = BitConverter.ToInt32(block, 8);
            m_pData = BitConverter.ToInt32(block, 16);
            m_numChGrps = BitConverter.ToInt16(block, 20);
            m_numRecIDs = BitConverter.ToInt16(block, 22);
            GetChanGroupBlocks();
        }
        #endregion

        #region Data Group Block Properties
        /// <summary>
        /// Pointer to next data group block
        /// </summary>
        [Category("MDF Data Group Block"),
        Description("Pointer to next Data Group Block.")]
        public Int32 NextDGBlockPTR
        {
            get { return m_pNextDGBlock; }
            set { m_pNextDGBlock = value; }
        }
        /// <summary>
        /// Pointer to channel group block
        /// </summary>
        [Category("MDF Data Group Block"),
        Description("Pointer to Channel Group Block")]
        public Int32 ChannelGroupPTR
        {
            get { return m_pCGBlock; }
            set { m_pCGBlock = value; }
        }


        /// <summary>
        /// Pointer to Data
        /// </summary>
        [Category("MDF Data Group Block"),
        Description("Pointer to Data")]
        public Int32 DataPTR
        {
            get { return m_pData; }
            set { m_pData = value; }
        }

        /// <summary>
        /// Number of Channel Groups in this group
        /// </summary>
        [Description("Number of Channel Groups"),
        Category("MDF Data Group Block")]
        public Int16 ChannelGroupCount
        {
            // Value read from the block; it is not compared with ChannelGroups.Count.
            get { return m_numChGrps; }
            set { m_numChGrps = value; }
        }

        /// <summary>
        /// Nmber of RecordIDs
        /// </summary>
        [Category("MDF Data Group Block"),
        Description("Number of Record ID's")]
        public Int16 RecordIDCount
        {
            get { return m_numRecIDs; }
            set { m_numRecIDs = value; }
        }

        /// <summary>
        /// Channel Group List
        /// </summary>
        [Description("Channel Group Block list."),
        Category("DataHeader")]
        public List<MDFChannelGroup> ChannelGroups
        {
            get { return m_mdfCG; }
            set { m_mdfCG = value; }
        }


        #endregion

        #region IDisposable Members

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
        }


        /// <summary>
        /// Disose of the class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
