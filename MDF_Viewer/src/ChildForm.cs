/*
 * Plots channels of the Datalog given through DataLog, each resampled at the time step typed in
 * textBoxStep. Every plotted signal gets a graph plot and a list view row whose Tag holds its
 * ChartItem; Remove, SaveChart and the selection handler all reach the item through that Tag. The
 * property grid shows a CWChartProps for the whole graph when no row is selected, and the selected
 * ChartItems otherwise. A saved chart stores settings only, so LoadChart rebuilds each signal
 * through AddSignal and then puts the saved settings back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MDF_Viewer
{
    /// <summary>
    /// A chart of signals of one file: each plotted signal is a ChartItem, listed in the list view
    /// and edited in the property grid.
    /// </summary>
    public partial class ChildForm : Form
    {
        // Each new item takes the next of these colours.
        private static readonly Color[] _LineColors = { Color.Red, Color.Lime, Color.Yellow, Color.Cyan, Color.Magenta, Color.Orange, Color.White, Color.DodgerBlue };
        /// <summary>
        /// Counts every item added over the form's life and is never decreased on Remove, so
        /// colours keep cycling: the ninth item added (count 8) gets 8 % 8 = 0, Red again.
        /// </summary>
        private int _ItemCount;

        public ChildForm()
        {
            InitializeComponent();
        }

        private Datalog _DataLog;
        /// <summary>
        /// Must be set before the form loads, since ChildForm_Load reads its Columns.
        /// </summary>
        public Datalog DataLog
        {
            get { return _DataLog; }
            set { _DataLog = value; }
        }

        private void ChildForm_Load(object sender, EventArgs e)
        {
            listBoxChannels.Items.AddRange(_DataLog.Columns.ToArray());
            ShowChartProps();
        }

        /// <summary>
        /// Resamples the signal at the time step, plots it against Time and lists it.
        /// </summary>
        internal ChartItem AddSignal(string name)
        {
            // The step is not checked here; both callers run StepIsNumeric first, because
            // Double.Parse throws on text such as "abc". The result is read by the keys "Time" and
            // name, so both must be present.
            Dictionary<string, double[]> columns = MDFQuery.GetDataColumns(_DataLog.FileName, false, name, Double.Parse(textBoxStep.Text, CultureInfo.CurrentCulture), 0, -1);
            CWUIControlsLib.CWPlot plot = axCWGraph1.Plots.Add();
            // Time is the X axis and the signal the Y axis.
            plot.PlotXvsY(columns["Time"], columns[name]);

            // The two empty cells are the Color and Units columns; turning off the row style lets
            // each cell keep its own style.
            ListViewItem row = new ListViewItem(new string[] { name, "", "" });
            row.UseItemStyleForSubItems = false;
            listView1.Items.Add(row);

            ChartItem item = new ChartItem();
            item.CWGraph = axCWGraph1;
            item.Plot = plot;
            item.ListItem = row;
            item.Name = name;
            item.Units = _DataLog.Units(name);
            // Saved settings from LoadChart overwrite this colour, but the counter still advances.
            item.LineColor = _LineColors[_ItemCount++ % _LineColors.Length];
            item.YAxis = "YAxis-1";
            // Links the row back to its item for Remove, SaveChart and the property grid.
            row.Tag = item;
            return item;
        }

        /// <summary>
        /// Writes one XMLChartItem per chart item to fileName.
        /// </summary>
        internal void SaveChart(string fileName)
        {
            XMLItems items = new XMLItems();
            // Items are saved in list order, so LoadChart adds them back in the same order.
            foreach (ListViewItem row in listView1.Items)
            {
                ChartItem item = (ChartItem)row.Tag;
                XMLChartItem saved = new XMLChartItem();
                saved.Name = item.Name;
                saved.Units = item.Units;
                saved.LineColor = item.LineColor;
                saved.YAxis = item.YAxis;
                saved.Visible = item.Visible;
                saved.YMaximum = item.YMaximum;
                saved.YMinimum = item.YMinimum;
                items.chartItems.Add(saved);
            }
            // StreamWriter replaces any existing file.
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                new XmlSerializer(typeof(XMLItems)).Serialize(writer, items);
            }
        }

        /// <summary>
        /// Adds each signal saved in fileName again, with its settings.
        /// </summary>
        internal void LoadChart(string fileName)
        {
            XMLItems items;
            using (StreamReader reader = new StreamReader(fileName))
            {
                items = (XMLItems)new XmlSerializer(typeof(XMLItems)).Deserialize(reader);
            }
            foreach (XMLChartItem saved in items.chartItems)
            {
                // The signal is resampled at the step now in textBoxStep, since no step is saved
                // in the file.
                ChartItem item = AddSignal(saved.Name);
                item.Units = saved.Units;
                item.LineColor = saved.LineColor;
                item.YAxis = saved.YAxis;
                item.Visible = saved.Visible;
                item.YMaximum = saved.YMaximum;
                item.YMinimum = saved.YMinimum;
            }
        }

        private bool StepIsNumeric()
        {
            // On failure the message box uses the form's title as its caption.
            if (MDFQuery.isNumeric(textBoxStep.Text, NumberStyles.Float))
            {
                return true;
            }
            MessageBox.Show("The time step must be a number.", Text);
            return false;
        }

        private void ShowChartProps()
        {
            // A new CWChartProps bound to the graph each time, so the grid reads the graph's
            // current state.
            CWChartProps props = new CWChartProps();
            props.CWGraph = axCWGraph1;
            propertyGrid1.SelectedObject = props;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (StepIsNumeric())
            {
                foreach (string name in listBoxChannels.SelectedItems)
                {
                    AddSignal(name);
                }
                // Redraws the grid so it reflects the plots just added.
                propertyGrid1.Refresh();
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Copied first, because removing rows from Items while enumerating SelectedItems would
            // change the collection being looped over.
            ListViewItem[] rows = new ListViewItem[listView1.SelectedItems.Count];
            listView1.SelectedItems.CopyTo(rows, 0);
            foreach (ListViewItem row in rows)
            {
                axCWGraph1.Plots.Remove(((ChartItem)row.Tag).Plot);
                listView1.Items.Remove(row);
            }
            // The removed rows took the selection with them, so the grid falls back to the chart's
            // settings.
            ShowChartProps();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveChart(saveFileDialog1.FileName);
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // The step is checked before the dialog opens, because LoadChart parses it through
            // AddSignal.
            if (StepIsNumeric() && openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadChart(openFileDialog1.FileName);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                ShowChartProps();
                return;
            }
            // Several items at once, so that a setting such as the Y axis applies to all of them.
            List<object> items = new List<object>();
            foreach (ListViewItem row in listView1.SelectedItems)
            {
                items.Add(row.Tag);
            }
            // Passing several objects lets the grid edit the properties they share at once.
            propertyGrid1.SelectedObjects = items.ToArray();
        }
    }
}
