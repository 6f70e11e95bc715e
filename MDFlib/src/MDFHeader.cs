/*
 * Holds the header block's values: the first data group pointer, the data group count, and
 * descriptive strings for date, time, author, organization, project and engine. Nothing in the
 * class reads a file; every field starts at 0 or null and changes only through its property
 * setter. The TypeConverter attribute lets a property grid expand the object, and Dispose releases
 * nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace MDFlib
{
    /// <summary>
    /// ExpandableObjectConverter makes this object appear as an expandable node when it is shown as
    /// a property of another object in a property grid.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MDFHeader : IDisposable
    {

        /// <summary>
        /// Stays 0 until PTRDGBlocks is set, and no check ties it to DGBlockCount.
        /// </summary>
        private int m_pDGBlock;
        private Int16 m_NumOfDG;

        /// <summary>
        /// Date and time are kept as plain strings and never parsed, so whatever format the caller
        /// assigns is returned unchanged.
        /// </summary>
        private string m_Date;
        private string m_Time;
        private string m_Author;
        private string m_Organiz;
        private string m_Project;
        private string m_EngineID;

        /// <summary>
        /// class constructor
        /// </summary>
        public MDFHeader()
        {
            
        }

        #region H e a d e r   P r o p e r t i e s
        /// <summary>
        /// First Datagroup Pointer
        /// </summary>
        [Description("Pointer to the first Data Group Block."),
        Category("MDF Header Block")]
        public Int32 PTRDGBlocks
        {
            get { return m_pDGBlock; }
            set { m_pDGBlock = value; }
        }

        /// <summary>
        /// Number of datagroups
        /// </summary>
        [Description("Number of Data Group Blocks"),
        Category("MDF Header Block")]
        public Int16 DGBlockCount
        {
            get { return m_NumOfDG; }
            set { m_NumOfDG = value; }
        }

        /// <summary>
        /// File Creation Date
        /// </summary>
        [Category("MDF Header Block"),
        Description("Date the file was created.")]
        public string Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        /// <summary>
        /// File creation time
        /// </summary>
        [Category("MDF Header Block"),
        Description("Time the file was created.")]
        public string Time
        {
            get { return m_Time; }
            set { m_Time = value; }
        }

        /// <summary>
        /// Name of the author of the file
        /// </summary>
        [Description("Authors Name"),
        Category("MDF Header Block")]
        public string Author
        {
            get { return m_Author; }
            set { m_Author = value; }
        }

        /// <summary>
        /// optional organization
        /// </summary>
        [Description("Name of Organization or Department."),
        Category("MDF Header Block")]
        public string Organization
        {
            get { return m_Organiz; }
            set { m_Organiz = value; }
        }

        /// <summary>
        /// name of the project
        /// </summary>
        [Description("Project Name."),
        Category("MDF Header Block")]
        public string Project
        {
            get { return m_Project; }
            set { m_Project = value; }
        }

        /// <summary>
        /// name of the target engine
        /// </summary>
        [Description("Engine ID or Vehicle Identification"),
        Category("MDF Header Block")]
        public string EngineID
        {
            get { return m_EngineID; }
            set { m_EngineID = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Both the disposing and the finalizing paths do nothing, since the class holds only value
        /// fields and strings.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean f)
        {
        }

        /// <summary>
        /// DTor
        /// </summary>
        public void Dispose()
        {
            // Calls the virtual overload so a derived class can add cleanup, then stops
            // finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
