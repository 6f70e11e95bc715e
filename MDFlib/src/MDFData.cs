using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MDFlib
{
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class ByteData : CBaseData
    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<byte> data;

        /// <summary>
        /// CTor
        /// </summary>
        public ByteData()
            : base()
        {
            // The list is readonly, so callers fill it in place; it starts empty whatever Size was
            // given.
            data = new List<byte>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            // Only stores the count; data.Count can differ from what GetSize returns.
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        /// <summary>
        /// File pointer and layout settings saved by FileInfo; this class only stores them and
        /// never frees the pointer.
        /// </summary>
        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            // Just records where and how the values sit in the file; nothing is read at this
            // point.
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        /// <summary>
        /// Never assigned in this class, so SampleRate returns 0.0 unless something else sets it.
        /// </summary>
        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                // The empty try with a finally makes base.Dispose(true) run in a finally block,
                // where a thread abort will not interrupt it.
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The false path still forwards to the base so its unmanaged cleanup always runs.
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class UInt16Data : CBaseData

    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<UInt16> data;

        /// <summary>
        /// CTor
        /// </summary>
        public UInt16Data()
            : base()
        {
            // Starts empty; Size does not add elements to it.
            data = new List<ushort>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        /// <summary>
        /// Returns 0.0 unless sampleRate is set elsewhere, since nothing here assigns it.
        /// </summary>
        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                // base.Dispose(true) sits in a finally block so it cannot be cut off by a thread
                // abort.
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class UInt32Data : CBaseData
    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<UInt32> data;

        /// <summary>
        /// CTor
        /// </summary>
        public UInt32Data()
            : base()
        {
            data = new List<uint>();
        }
        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class UInt32Buffer : CBaseData {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<UInt32> data;

        /// <summary>
        /// CTor
        /// </summary>
        public UInt32Buffer()
            : base()
        {
            data = new List<uint>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class SByteData : CBaseData
    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<SByte> data;

        /// <summary>
        /// CTor
        /// </summary>
        public SByteData()
            : base()
        {
            data = new List<sbyte>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class Int16Data : CBaseData


    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<Int16> data;

        /// <summary>
        /// CTor
        /// </summary>
        public Int16Data()
            : base()
        {
            data = new List<short>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class Int32Data : CBaseData {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<Int32> data;

        /// <summary>
        /// CTor
        /// </summary>
        public Int32Data()
            : base()
        {
            data = new List<int>();
        }
        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }

    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class Int32Buffer : CBaseData


    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<Int32> data;

        /// <summary>
        /// CTor
        /// </summary>
        public Int32Buffer()
            : base()
        {
            data = new List<int>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class FloatData : CBaseData
    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<Single> data;

        /// <summary>
        /// CTor
        /// </summary>
        public FloatData()
            : base()
        {
            data = new List<float>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Class to hold the data values for a channel
    /// for each datatype there is a suitable class
    /// </summary>
    public class DoubleData : CBaseData
    {

        /// <summary>
        /// list to hold the data
        /// </summary>
        public readonly List<Double> data;

        /// <summary>
        /// CTor
        /// </summary>
        public DoubleData()
            : base()
        {
            data = new List<double>();
        }

        /// <summary>
        /// Set size 
        /// </summary>
        /// <param name="elements">number of elements</param>
        public override void Size(int elements)
        {
            numElements = elements;
        }
        /// <summary>
        /// Get data size
        /// </summary>
        public override int GetSize()
        {
            return numElements;
        }

        int numElements;

        unsafe void* myFile;
        int m_pData;
        int m_elements;
        int m_blockSize;
        short m_firstBit;
        short m_numBits;

        /// <summary>
        /// Get data info
        /// </summary>
        public override unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits)
        {
            myFile = f; m_pData = pData; m_elements = elements; m_blockSize = blockSize; m_firstBit = firstBit; m_numBits = numBits;
        }

        double sampleRate;

        public override double SampleRate()
        {
            return sampleRate;
        }

        public override double ValueAt(int index)
        {
            return data[index];
        }
        #region IDisposable Members

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
            if (f)
            {
                try { } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
