/*
 * Parses one channel block and its optional conversion block from an open file into fields, and
 * can decode the channel's value from every record of the data area into a typed CBaseData list.
 * The reading constructor works in a fixed order: first the block fields, then the conversion
 * block when its pointer is nonzero, then a container chosen by data type and bit count, and last
 * the per-record extraction when getData is nonzero. Most remaining members are property wrappers
 * over those fields, with categories and descriptions for a property grid. MDFChannelGroup creates
 * one channel for each block in its chain, following NextChannelPTR until it reads 0, and
 * afterwards sets NumPoints and TimeChannel on each.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace MDFlib
{
    /// <summary>
    /// Defines the attributes and aquired data for a channel
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public class MDFChannel : IDisposable
    {
        /// <summary>
        /// Data-area position given to the reading constructor, which reads the records starting
        /// there.
        /// </summary>
        private int m_pData;
        private int m_pFileData;
        /// <summary>
        /// File handle kept from the reading constructor; it is only passed on to MDFFile.ReadBlock
        /// and to the data container, and Dispose does not free it.
        /// </summary>
        private unsafe void* myFile;

        /// <summary>
        /// Set from outside through NumPoints; MDFChannelGroup assigns the group's record count,
        /// while the constructor leaves it 0.
        /// </summary>
        private int m_numPoints;


        private int m_pNextChannel;
        private int m_pCCBlock;
        private int m_pComment;

        private string m_Name;
        private string m_Description;

        private short m_firstBitPos;
        private short m_numOfBits;
        private short m_dataType;
        private short m_chanType;

        private short m_bValueRange;
        private double m_min;
        private double m_max;
        private double m_sampleRate;
        private int m_pASAM_MCD;
        private int m_pDisplayID;
        /// <summary>
        /// Stays 0 unless the block reports a size of at least 228, so older blocks locate values
        /// by m_firstBitPos alone.
        /// </summary>
        private short m_byteOffset;
        private double m_physmin;
        private double m_physmax;
        private string m_units;
        private short m_conversion;
        private short m_valPairs;
        /// <summary>
        /// Assigned after construction by MDFChannelGroup, which gives every channel of a group the
        /// last channel whose type is 1, or null if there is none.
        /// </summary>
        MDFChannel m_timeChannel;

        /// <summary>
        /// Typed value container; remains null when the data type or bit count has no matching
        /// class, for example type 7 or 64-bit integers.
        /// </summary>
        CBaseData m_Data;
        /// <summary>
        /// Constructor
        /// </summary>
        public MDFChannel()
        {

        }

        /// <summary>
        /// Reads the channel block at cnBlock and its conversion block, and, when getData is not
        /// 0, the raw value of each record
        /// </summary>
        public unsafe MDFChannel(void* file, int cnBlock, sbyte* theData, int dataPtr, int records, int recordSize, int getData)
        {
            myFile = file;
            m_pData = dataPtr;
            // Always reads 228 bytes, even for shorter blocks; the fields past offset 218 are only
            // taken when the size at offset 2 says they belong to this block.
            byte[] block = MDFFile.ReadBlock(file, cnBlock, 228);
            // Offset 4 links to the next channel block; MDFChannelGroup stops walking the chain
            // when it reads 0 here.
            m_pNextChannel = BitConverter.ToInt32(block, 4);
            m_pCCBlock = BitConverter.ToInt32(block, 8);
            m_pComment = BitConverter.ToInt32(block, 20);
            m_chanType = BitConverter.ToInt16(block, 24);
            m_Name = MDFFile.BlockString(block, 26, 32);
            m_Description = MDFFile.BlockString(block, 58, 128);
            m_firstBitPos = BitConverter.ToInt16(block, 186);
            m_numOfBits = BitConverter.ToInt16(block, 188);
            m_dataType = BitConverter.ToInt16(block, 190);
            m_bValueRange = BitConverter.ToInt16(block, 192);
            m_min = BitConverter.ToDouble(block, 194);
            m_max = BitConverter.ToDouble(block, 202);
            m_sampleRate = BitConverter.ToDouble(block, 210);
            // The long name, display name and byte offset exist from version 3.1 (block size 228).
            if (BitConverter.ToUInt16(block, 2) >= 228)
            {
                m_pASAM_MCD = BitConverter.ToInt32(block, 218);
                m_pDisplayID = BitConverter.ToInt32(block, 222);
                m_byteOffset = BitConverter.ToInt16(block, 226);
            }
            // A zero conversion pointer leaves the physical range and conversion type at 0 and the
            // units at null.
            if (m_pCCBlock != 0)
            {
                byte[] cc = MDFFile.ReadBlock(file, m_pCCBlock, 46);
                m_physmin = BitConverter.ToDouble(cc, 6);
                m_physmax = BitConverter.ToDouble(cc, 14);
                m_units = MDFFile.BlockString(cc, 22, 20);
                m_conversion = BitConverter.ToInt16(cc, 42);
                m_valPairs = BitConverter.ToInt16(cc, 44);
            }

            // Types 0 and 1 pick the smallest unsigned or signed list that holds the bit count, so
            // 12 bits of type 1 give Int16Data; types 2 and 3 need exactly 32 or 64 bits.
            if (m_dataType == 0)
                m_Data = m_numOfBits <= 8 ? new ByteData() : m_numOfBits <= 16 ? (CBaseData)new UInt16Data() : m_numOfBits <= 32 ? new UInt32Data() : null;
            else if (m_dataType == 1)
                m_Data = m_numOfBits <= 8 ? new SByteData() : m_numOfBits <= 16 ? (CBaseData)new Int16Data() : m_numOfBits <= 32 ? new Int32Data() : null;
            else if (m_dataType == 2 || m_dataType == 3)
                m_Data = m_numOfBits == 32 ? new FloatData() : m_numOfBits == 64 ? (CBaseData)new DoubleData() : null;
            // Without a container, no size, file info or values are stored, and DataValues returns
            // null.
            if (m_Data == null)
                return;
            // GetSize reports this record count even when getData is 0 and the value list stays
            // empty, so check the list itself before indexing it.
            m_Data.Size(records);
            m_Data.FileInfo(file, dataPtr, records, recordSize, m_firstBitPos, m_numOfBits);
            // With getData 0, only the layout is recorded in the container and the file's data
            // area is not read.
            if (getData == 0)
                return;

            // The whole data area of records times recordSize bytes is loaded at once, and record
            // r begins at byte r times recordSize.
            byte[] recs = MDFFile.ReadBlock(file, dataPtr, records * recordSize);
            // Absolute bit position inside a record: m_firstBitPos 13 and m_byteOffset 2 give 29,
            // which is byte 3 of the record, bit 5 within it.
            int bitPos = m_firstBitPos + 8 * m_byteOffset;
            for (int r = 0; r < records; r++)
            {
                int start = r * recordSize + bitPos / 8;
                // Float types are read as whole bytes from start, so bitPos % 8 is not applied to
                // them; 32 bits go to FloatData and anything else to DoubleData, matching the
                // container chosen above.
                if (m_dataType >= 2)
                {
                    if (m_numOfBits == 32)
                        ((FloatData)m_Data).data.Add(BitConverter.ToSingle(recs, start));
                    else
                        ((DoubleData)m_Data).data.Add(BitConverter.ToDouble(recs, start));
                    continue;
                }
                // The bytes that cover the value, shifted down and masked to its bits
                ulong raw = 0;
                // Gathers just enough bytes, least significant first, to cover the bit remainder
                // plus the value width: 5 + 12 bits gives (5+12+7)/8 = 3 bytes, and the largest
                // case of 7 + 32 bits needs 5 bytes, which fit in 64 bits.
                for (int b = 0; b < (bitPos % 8 + m_numOfBits + 7) / 8; b++)
                    raw |= (ulong)recs[start + b] << (8 * b);
                // Drops the low bitPos % 8 bits and keeps numOfBits bits, so for 12 bits the mask
                // is ulong.MaxValue >> 52 = 0xFFF; with numOfBits 0 the shift count 64 wraps to 0
                // in C#, so nothing is masked off.
                raw = (raw >> (bitPos % 8)) & (ulong.MaxValue >> (64 - m_numOfBits));
                // The signed path moves the value's top bit to bit 63 and shifts back
                // arithmetically, so a 12-bit raw 0x800 becomes -2048 while 0x7FF stays 2047.
                if (m_dataType == 1)
                {
                    // Sign-extend from the value's top bit
                    long value = (long)(raw << (64 - m_numOfBits)) >> (64 - m_numOfBits);
                    // The narrowing casts keep every value because the container was chosen by the
                    // same bit count, for example -2048 fits the Int16Data picked for 12 bits.
                    if (m_Data is SByteData) ((SByteData)m_Data).data.Add((sbyte)value);
                    else if (m_Data is Int16Data) ((Int16Data)m_Data).data.Add((short)value);
                    else ((Int32Data)m_Data).data.Add((int)value);
                }
                else if (m_Data is ByteData) ((ByteData)m_Data).data.Add((byte)raw);
                else if (m_Data is UInt16Data) ((UInt16Data)m_Data).data.Add((ushort)raw);
                else ((UInt32Data)m_Data).data.Add((uint)raw);
            }
        }

        /// <summary>
        /// Called only from Dispose(true); it has no statements, so disposing a channel frees
        /// neither the file handle nor the value list.
        /// </summary>
        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Methood to contruct a displayable string
        /// </summary>
        public override string ToString()
        {
            // Shows the channel by its name; for a channel made with the parameterless constructor
            // this is null until Name is set.
            return m_Name;
        }

        /// <summary>
        /// All data values for this channel
        /// </summary>
        [Description("Acquired data values for this channel"),
        Category("MDF Channel Block")]
        public CBaseData DataValues
        {
            get
            {
                // Null when the constructor found no container for the type, so check it before
                // casting to a concrete class such as FloatData.
                return m_Data;
            }
            set
            {
                // Replaces the container without checking that it matches DataType or NumOfBits.
                m_Data = value;
            }
        }

        /// <summary>
        /// Pointer t the nest channel block
        /// </summary>
        [Category("MDF Channel Block"), Description("Pointer to the next channel of this channel group")]
        public Int32 NextChannelPTR
        {
            get { return m_pNextChannel; }
            // Changing it re-reads nothing; MDFChannelGroup reads it once, right after
            // construction.
            set { m_pNextChannel = value; }
        }

        /// <summary>
        /// Pointer to the Channel conversion block
        /// </summary>
        [Description("Pointer to the channel conversion block"),
        Category("MDF Channel Block")]
        public Int32 CCBlockPTR
        {
            get { return m_pCCBlock; }
            set { m_pCCBlock = value; }
        }
        /// <summary>
        /// Comment
        /// </summary>

        [Category("MDF Channel Block"),
        Description("Pointer to comment block")]
        public Int32 Comment
        {
            get { return m_pComment; }
            set { m_pComment = value; }
        }
        /// <summary>
        /// Name
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Name of the channel.")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Description
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Description of the channel.")]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Index of first bit in the record to the value bits
        /// </summary>
        [Description("Position of the first bit in the data"),
        Category("MDF Channel Block")]
        public Int16 FirstBitPos
        {
            get { return m_firstBitPos; }
            set { m_firstBitPos = value; }
        }

        /// <summary>
        /// NumberOfBits
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Number of bits for this channel")]
        public Int16 NumOfBits
        {
            get { return m_numOfBits; }
            set { m_numOfBits = value; }
        }

        /// <summary>
        /// DataType
        /// </summary>
        [Description("Data Type 0=Int, 1=Signed Int, 2,3=Floating Point, 7=String, 8=ByteArray"),
        Category("MDF Channel Block")]
        public Int16 DataType
        {
            // Only codes 0 to 3 produce values in the reading constructor; the other codes in the
            // description leave DataValues null.
            get { return m_dataType; }
            set { m_dataType = value; }
        }

        /// <summary>
        /// Channel type
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Channel Type 0= data channel, 1= time channel, ")]
        public Int16 ChannelType
        {
            // Value 1 is what MDFChannelGroup uses to choose the group's TimeChannel.
            get { return m_chanType; }
            set { m_chanType = value; }
        }

        /// <summary>
        /// Conversion Type
        /// </summary>
        [Description("0 = parametric, linear, 1 = tabular with interpolation, 2 = tabular, 6 = polynomial function, 7 = exponential function, 8 = logarithmic function, 9 = ASAP2 Rational conversion formula, 10 = ASAM-MCD2 Text formula, 11 = ASAM-MCD2 Text Table (COMPU_VTAB), 12 = ASAM-MCD2 Text Range Table (COMPU_VTAB_RANGE), 132 = Date (Based on 7 Byte Date data structure), 133 = time (Based on 6 Byte Time data structure), 65535 = 1:1 conversion formula (Int = Phys)"),
        Category("MDF Channel Block")]
        public Int16 ConversionType
        {
            // Read from offset 42 of the conversion block; nothing here applies the conversion, so
            // DataValues holds raw values.
            get { return m_conversion; }
            set { m_conversion = value; }
        }

        /// <summary>
        /// Value for minimum and maximum
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Value Range , known implementation value")]
        public Int16 ValueRange
        {
            get { return m_bValueRange; }
            set { m_bValueRange = value; }
        }

        /// <summary>
        /// Minimum value
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Minimum Value")]
        public double Minimum
        {
            get { return m_min; }
            set { m_min = value; }
        }

        /// <summary>
        /// Maximum value
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Maximum Value")]
        public double Maximum
        {
            get { return m_max; }
            set { m_max = value; }
        }

        /// <summary>
        /// The sample rate for this channel.
        /// </summary>
        [Description("Rate at which the data was sampled."),
        Category("MDF Channel Block")]
        public Double SampleRate
        {
            get { return m_sampleRate; }
            set { m_sampleRate = value; }
        }

        /// <summary>
        /// Physical units
        /// </summary>
        [Category("MDF Channel Block"),
        Description("Physical Units of the channel.")]
        public string Units
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// Time channel as defined by the time channel block
        /// </summary>
        [Description("Time channel."),
        Category("MDF Channel Block")]
        public MDFChannel TimeChannel
        {
            // Null when the group had no channel of type 1; a time channel receives itself as its
            // own TimeChannel.
            get { return m_timeChannel; }
            set { m_timeChannel = value; }
        }

        /// <summary>
        /// Number of data points for this channel
        /// </summary>
        [Description("Number of Points"),
        Category("MDF Channel Block")]
        public Int32 NumPoints
        {
            get { return m_numPoints; }
            set { m_numPoints = value; }
        }


        #region IDisposable Members

        /// <summary>
        /// Disposes the channel 
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool f)
        {
            // The false path does nothing; only an explicit Dispose call reaches DisposeManaged.
            if (f)
            {
                DisposeManaged();
            }
        }

        /// <summary>
        /// Dispose of MDFChannel base class
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops a finalizer from running for this object once it has been disposed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }

}
