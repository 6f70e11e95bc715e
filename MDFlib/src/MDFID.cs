using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace MDFlib
{
    /// <summary>
    /// MDF file Identification block class
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MDFID : IDisposable
    {

        /// <summary>
        /// Stored as read; the setter does not enforce the fixed text the comment and description
        /// mention.
        /// </summary>
        private string m_fileID;		// type of file always "MDF     "

        private string m_fileVersion;	// version number as a string
        private string m_CreatedWith;	// application that created this file

        /// <summary>
        /// Raw code from the ID block; this class does not map it to Intel or Motorola order.
        /// </summary>
        private Int16 m_byteOrder;
        private Int16 m_fileVerInt;		 // version number as an integer

        /// <summary>
        /// Class constructor
        /// </summary>
        public MDFID()
        {

        }

        #region M D F   P r o p e r t i e s
        /// <summary>
        /// Intel or Motorola Byteordering
        /// </summary>
        [Description("The byte order for the file Intel or Motorola ."),
        Category("MDF ID Block")]
        public Int16 ByteOrder
        {
            get { return m_byteOrder; }
            set { m_byteOrder = value; }
        }

        /// <summary>
        /// Kept apart from FileVersion; setting one does not update the other.
        /// </summary>
        [Description("Version Number of the MDF file as an integer"),
        Category("MDF ID Block")]
        public Int16 FileVersionInt
        {
            get { return m_fileVerInt; }
            set { m_fileVerInt = value; }
        }

        [Category("MDF ID Block"),
        Description("Version of file as a string.")]
        public string FileVersion
        {
            get { return m_fileVersion; }
            set { m_fileVersion = value; }
        }

        [Description("Application that created this file."),
        Category("MDF ID Block")]
        public string CreatedWith
        {
            get { return m_CreatedWith; }
            set { m_CreatedWith = value; }
        }

        /// <summary>
        /// No check is made here, so any string can be stored.
        /// </summary>
        [Description("Indentifies this as as an MDF file always 'MDF      '"),
        Category("MDF ID Block")]
        public string FileID
        {
            get { return m_fileID; }
            set { m_fileID = value; }
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Destructor
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
        }

        /// <summary>
        /// Dispose of MDF ID class
        /// </summary>
        public void Dispose()
        {
            // Nothing to release, since the base Dispose is empty.
            Dispose(true);
            GC.SuppressFinalize(this);
             
        }


        #endregion
    }
}
