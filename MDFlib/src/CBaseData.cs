using System;
using System.Runtime.InteropServices;

namespace MDFlib
{
    /// <summary>
    /// Base of the data classes: the acquired values of one channel, whatever their type
    /// </summary>
    public abstract class CBaseData : IDisposable
    {
        /// <summary>
        /// CTor
        /// </summary>
        protected CBaseData()
        {
        }

        /// <summary>
        /// Set size
        /// </summary>
        public abstract void Size(int elements);

        /// <summary>
        /// Get data size
        /// </summary>
        public abstract int GetSize();

        /// <summary>
        /// Where and how the values sit in the file
        /// </summary>
        public abstract unsafe void FileInfo(void* f, int pData, int elements, int blockSize, short firstBit, short numBits);

        public abstract double SampleRate();

        /// <summary>
        /// Value at index, as a double
        /// </summary>
        public abstract double ValueAt(int index);

        /// <summary>
        /// All GetSize() values, as doubles
        /// </summary>
        public double[] DoubleArray()
        {
            double[] values = new double[GetSize()];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = ValueAt(i);
            }
            return values;
        }

        #region IDisposable Members

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
