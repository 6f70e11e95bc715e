using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;


namespace MDFlib
{
    /// <summary>
    /// Lets a property grid expand the group and show its channels inline.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MDFChannelGroup : IDisposable
    {
        /// <summary>
        /// Raw pointer to the group's record buffer, handed as is to every channel it builds; this
        /// class neither allocates nor frees it.
        /// </summary>
        unsafe sbyte* m_theData;
        private int m_pData;
        private unsafe void* myFile;

        private int m_pNextChannel;
        private int m_pNextCGBlock;
        private int m_pChannel;
        private int m_pCGComment;

        private short m_RecordID;
        private short m_NumOfChans;
        private short m_DataRecSize;
        private int m_NumOfRecs;

        /// <summary>
        /// Passed on unchanged to each channel's constructor.
        /// </summary>
        private int m_getData;


        /// <summary>
        /// List of MDFChannel objects
        /// </summary>
        List<MDFChannel> m_mdfChan;

        /// <summary>
        /// Unused here; GetChannelBlocks keeps its time channel in a local instead.
        /// </summary>
        MDFChannel timeChannel;
        /// <summary>
        /// Constructor
        /// </summary>
        public MDFChannelGroup()
        {
        }

        /// <summary>
        /// Reads the channel group block at cgBlock, then builds its channels
        /// </summary>
        public unsafe MDFChannelGroup(void* file, int cgBlock, int dataPtr, int getData)
        {
            byte[] block = MDFFile.ReadBlock(file, cgBlock, 26);
            myFile = file;
            m_pData = dataPtr;
            m_getData = getData;
            m_pNextCGBlock = BitConverter.ToInt32(block, 4);
            m_pChannel = BitConverter.ToInt32(block, 8);
            m_pCGComment = BitConverter.ToInt32(block, 12);
            m_RecordID = BitConverter.ToInt16(block, 16);
            m_NumOfChans = BitConverter.ToInt16(block, 18);
            m_DataRecSize = BitConverter.ToInt16(block, 20);
            m_NumOfRecs = BitConverter.ToInt32(block, 22);
            GetChannelBlocks();
        }

        /// <summary>
        /// Get all channel blocks for this channel group
        /// </summary>
        public unsafe int GetChannelBlocks()
        {
            // start getting the channel blocks at the start of the list
            if (m_pChannel != 0)
            {           // channel list not exhausted set N+1 to this channel
                // A fresh list each call, so calling again rebuilds every channel instead of
                // adding to the old list.
                m_mdfChan = new List<MDFChannel>();
                int tmpPtr = m_pChannel;
                {
                    // When m_pChannel is zero nothing is built and Channels keeps its old value,
                    // null if never set.
                    MDFChannel mdfChan;
                    MDFChannel chan = null;
                    // The first pointer is already known not to be zero, so do-while builds at
                    // least one channel.
                    do
                    {

                        // Each channel is read from the file at tmpPtr, with the record size and
                        // count it needs to pull its own values.
                        mdfChan = new MDFChannel(myFile, tmpPtr, m_theData, m_pData, m_NumOfRecs, m_DataRecSize, m_getData);
                        // Overwrites whatever point count the constructor set, so all channels
                        // equal the group's record count.
                        mdfChan.NumPoints = m_NumOfRecs;
                        // If several channels have type 1, the last one found wins.
                        if (mdfChan.ChannelType == 1)
                            chan = mdfChan;
                        m_mdfChan.Add(mdfChan);
                        // A next pointer that leads back to an earlier block would loop forever;
                        // nothing here checks for that.
                        tmpPtr = mdfChan.NextChannelPTR;

                    }
                    while (tmpPtr != 0);
                    // Done after the walk ends, because the time channel may come after the
                    // channels that reference it.
                    foreach (MDFChannel m in m_mdfChan)
                    {
                        m.TimeChannel = chan;
                    }
                }
            }
            // Always returns 0; the result carries no error state.
            return 0;
        }

        #region Channel Group properties
        /// <summary>
        /// Pointer to next channel
        /// </summary>
        [Category("MDF Channel Group Block"),
        Description("Pointer to next Channel.")]
        public Int32 NextChannelPTR
        {
            get { return m_pNextChannel; }
            set { m_pNextChannel = value; }
        }

        /// <summary>
        /// Pointer to next channel group block
        /// </summary>
        [Category("MDF Channel Group Block")]
        [Description("Pointer to next Channel Group Block.")]
        public Int32 NextCGBlockPTR
        {
            get { return m_pNextCGBlock; }
            set { m_pNextCGBlock = value; }
        }

        /// <summary>
        /// Current channel pointer
        /// </summary>
        [Category("MDF Channel Group Block"),
        Description("Pointer to current Channel.")]
        public Int32 ChannelPTR
        {
            get { return m_pChannel; }
            set { m_pChannel = value; }
        }

        /// <summary>
        /// Points to comment block for this channel
        /// </summary>
        [Description("Pointer to comment block."),
        Category("MDF Channel Group Block")]
        public Int32 Comment
        {
            get { return m_pCGComment; }
            set { m_pCGComment = value; }
        }

        /// <summary>
        /// Record ID
        /// </summary>
        [Description("Record ID."),
        Category("MDF Channel Group Block")]
        public Int16 RecordID
        {
            get { return m_RecordID; }
            set { m_RecordID = value; }
        }
        /// <summary>
        /// Number of Channels within each record
        /// </summary>
        [Category("MDF Channel Group Block"),
        Description("Number of channels in the channel group")]
        public Int16 NumOfChannels
        {
            get { return m_NumOfChans; }
            set { m_NumOfChans = value; }
        }

        /// <summary>
        /// size of each data record
        /// </summary>
        [Description("Size of the data record (1 value/channel)"),
        Category("MDF Channel Group Block")]
        public Int16 DataRecordSize
        {
            // Record size in bytes, an Int16, so records over 32767 bytes would show as negative.
            get { return m_DataRecSize; }
            set { m_DataRecSize = value; }
        }
        /// <summary>
        /// Number of records
        /// </summary>
        [Category("MDF Channel Group Block"),
        Description("Number of data samples.")]
        public Int32 NumOfRecords
        {
            get { return m_NumOfRecs; }
            set { m_NumOfRecs = value; }
        }

        /// <summary>
        /// list of channel classes
        /// </summary>
        // Not named as the property: Mono's PropertyGrid drops a property whose category has its name.
        [Category("Channel List"),
        Description("Channel  list.")]
        public List<MDFChannel> Channels
        {
            get { return m_mdfChan; }
            set { m_mdfChan = value; }
        }


        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposes the channel group
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool f)
        {
        }

        /// <summary>
        /// DTor
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion



    }
}
