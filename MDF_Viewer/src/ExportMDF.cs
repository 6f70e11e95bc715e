/*
 * Exports the channels ticked in the list, resampled at one time step, from an MDF file to a CSV
 * file. The click handler checks the step, packs the file names, channels and step into a
 * ThreadData and starts a worker thread running Export. Export catches any exception into
 * data.Error and then uses BeginInvoke to run ExportFinished on the UI thread. Only ExportFinished
 * touches the controls after the thread starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MDF_Viewer
{
    /// <summary>
    /// Exports the ticked channels of an MDF file, resampled at one time step, to a CSV file. The
    /// export runs on a worker thread.
    /// </summary>
    public partial class ExportMDF : Form
    {
        public ExportMDF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the channel names of the file, as File &gt; Open's Datalog does.
        /// </summary>
        internal void OpenMDF(string fileName)
        {
            textBoxMDF.Text = fileName;
            // Clearing first means opening a second file replaces the list instead of adding to
            // it.
            checkedListBoxChannels.Items.Clear();
            checkedListBoxChannels.Items.AddRange(new Datalog(fileName, "MDF").Columns.ToArray());
        }

        private void buttonBrowseMDF_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                OpenMDF(openFileDialog1.FileName);
            }
        }

        private void buttonBrowseCSV_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxCSV.Text = saveFileDialog1.FileName;
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (!MDFQuery.isNumeric(textBoxStep.Text, NumberStyles.Float))
            {
                labelStatus.Text = "The time step must be a number.";
                return;
            }
            List<string> channels = new List<string>();
            foreach (object name in checkedListBoxChannels.CheckedItems)
            {
                channels.Add(name.ToString());
            }
            ThreadData data = new ThreadData();
            data.FileName = textBoxMDF.Text;
            // Export splits this string on commas to rebuild the column order.
            data.Channels = String.Join(",", channels.ToArray());
            data.TimeStep = Double.Parse(textBoxStep.Text, CultureInfo.CurrentCulture);
            data.CSVFile = textBoxCSV.Text;
            // Disabled until ExportFinished, so a second export cannot start while one is running.
            buttonExport.Enabled = false;
            labelStatus.Text = "Exporting...";
            new Thread(Export).Start(data);
        }

        /// <summary>
        /// The worker thread: writes the CSV, then reports through DelegateThreadFinished.
        /// </summary>
        private void Export(object state)
        {
            ThreadData data = (ThreadData)state;
            try
            {
                Dictionary<string, double[]> columns = MDFQuery.GetDataColumns(data.FileName, false, data.Channels, data.TimeStep, 0, -1);
                List<string> names = new List<string>();
                names.Add("Time");
                // With no ticked channels, "".Split would give one empty name; skipping it leaves
                // a Time-only CSV.
                if (data.Channels.Length > 0)
                {
                    names.AddRange(data.Channels.Split(','));
                }
                using (StreamWriter writer = new StreamWriter(data.CSVFile))
                {
                    writer.WriteLine(String.Join(",", names.ToArray()));
                    string[] line = new string[names.Count];
                    // The Time column's length sets the row count; every other named column is
                    // indexed up to that length.
                    for (int row = 0; row < columns["Time"].Length; row++)
                    {
                        for (int i = 0; i < names.Count; i++)
                        {
                            // Invariant culture keeps '.' as the decimal mark, so in a culture
                            // that writes 0.5 as "0,5" no comma splits a value.
                            line[i] = columns[names[i]][row].ToString(CultureInfo.InvariantCulture);
                        }
                        writer.WriteLine(String.Join(",", line));
                    }
                    // Set only after every row is written, so on an exception it stays unset.
                    data.RowsWritten = columns["Time"].Length;
                }
            }
            catch (Exception ex)
            {
                data.Error = ex.Message;
            }
            // Called outside the try, so it runs after both success and failure; BeginInvoke
            // returns at once and lets the worker thread end.
            BeginInvoke(new DelegateThreadFinished(ExportFinished), data);
        }

        private void ExportFinished(ThreadData data)
        {
            buttonExport.Enabled = true;
            // A null Error gives the success text, such as "120 rows written to out.csv".
            labelStatus.Text = data.Error ?? data.RowsWritten + " rows written to " + data.CSVFile;
        }
    }
}
