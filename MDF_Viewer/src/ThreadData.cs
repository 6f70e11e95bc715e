using System;

namespace MDF_Viewer
{
    /// <summary>
    /// The data of the export thread: what it needs, and what it ends with.
    /// </summary>
    public class ThreadData
    {
        private string _FileName;
        private string _Channels;
        private double _TimeStep;
        private string _CSVFile;
        private int _RowsWritten;
        private string _Error;

        /// <summary>
        /// The MDF file to export.
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Comma-separated channel names, as MDFQuery takes them.
        /// </summary>
        public string Channels
        {
            get { return _Channels; }
            set { _Channels = value; }
        }

        public double TimeStep
        {
            get { return _TimeStep; }
            set { _TimeStep = value; }
        }

        public string CSVFile
        {
            get { return _CSVFile; }
            set { _CSVFile = value; }
        }

        public int RowsWritten
        {
            get { return _RowsWritten; }
            set { _RowsWritten = value; }
        }

        /// <summary>
        /// The error that stopped the export, or null.
        /// </summary>
        public string Error
        {
            get { return _Error; }
            set { _Error = value; }
        }
    }
}
