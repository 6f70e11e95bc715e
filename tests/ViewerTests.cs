/*
 * Exercises the MDF viewer end to end against small MDF files built on the fly by MdfWriter, most
 * of them from WriteFile's two groups sharing one channel name. The chart tests open real MainForm
 * windows and reach controls by name through Find. OpenChart stands in for the New Chart menu
 * entry and fixes the resampling step at 1 before any signal is added. The export and query tests
 * check the resampling rule: each grid time takes the last sample at or before it, and the grid
 * runs in steps from the earliest start, stopping one step short of the latest time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using MDF_Viewer;
using Xunit;

namespace MDFViewer.Tests
{
    public class ViewerTests
    {
        /// <summary>A file of two groups: "a" and "b" in the first, "b" again and "c" in the second.</summary>
        private static string WriteFile()
        {
            // The first group runs over times 0..3 and the second over 0..4, so the files' common
            // range is 0 to 4; "b" appears in both groups to test how a repeated name is listed
            // and read.
            return MdfWriter.Write(
                new[]
                {
                    MdfChannel.Time(0, 1, 2, 3),
                    new MdfChannel("a", 0, 16, 64, 10, 20, 30, 40),
                    new MdfChannel("b", 1, 16, 80, -1, -2, -3, -4),
                },
                new[]
                {
                    MdfChannel.Time(0, 2, 4),
                    new MdfChannel("b", 3, 64, 64, 5, 6, 7),
                    new MdfChannel("c", 2, 32, 128, 1.5, 2.5, 3.5),
                });
        }

        /// <summary>
        /// Controls.Find with true searches nested children too; the first match is taken, and a
        /// name that is not found throws on the [0] index, failing the test.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Opens a chart window the way New Chart does: through the file's entry under it.</summary>
        private static ChildForm OpenChart(MainForm main, string path)
        {
            // The split button is a private field, so reflection reads it; renaming the field in
            // MainForm breaks this helper.
            ToolStripSplitButton newChart = (ToolStripSplitButton)typeof(MainForm)
                .GetField("toolStripSplitButton1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            ToolStripItem entry = newChart.DropDownItems.Add(path);
            // The entry's Tag carries the Datalog that the click handler is expected to open as a
            // chart.
            entry.Tag = new Datalog(path, "MDF");
            entry.PerformClick();
            // ActiveMdiChild can be null right after the click, so the most recently added MDI
            // child is taken instead.
            ChildForm chart = (ChildForm)main.ActiveMdiChild ?? (ChildForm)main.MdiChildren[main.MdiChildren.Length - 1];
            // A step of 1 gives the grid 0, 1, 2, 3, which the chart assertions below rely on.
            Find<TextBox>(chart, "textBoxStep").Text = "1";
            return chart;
        }

        [Fact]
        public void Datalog_ListsEachNonTimeChannelOnce()
        {
            // Although "b" is in both groups, it is expected only once, in first-seen order.
            Assert.Equal(new[] { "a", "b", "c" }, new Datalog(WriteFile(), "MDF").Columns);
        }

        [Fact]
        public void PropertyBrowser_ShowsTheFileAndLeavesItFreeToOpen()
        {
            string path = WriteFile();
            using (MainForm main = new MainForm())
            {
                main.Show();
                MDFPropertyBrowser browser = new MDFPropertyBrowser(path);
                browser.MdiParent = main;
                browser.Show();
                // The property grid's selected object is expected to be the parsed file itself,
                // with two data groups and "c" as the third channel of the second group's first
                // channel group.
                MDFlib.MDFFile mdf = Assert.IsType<MDFlib.MDFFile>(Find<PropertyGrid>(browser, "propertyGrid1").SelectedObject);
                Assert.Equal(path, browser.Text);
                Assert.Equal(2, mdf.FileHeader.DGBlockCount);
                Assert.Equal(2, mdf.DataGroups.Count);
                Assert.Equal("c", mdf.DataGroups[1].ChannelGroups[0].Channels[2].Name);
                // With the browser still open, the file opens the way File > Open does
                Assert.Equal(new[] { "a", "b", "c" }, new Datalog(path, "MDF").Columns);
            }
        }

        [Fact]
        public void Chart_AddSignal_PlotsResampledValuesAgainstTime()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                ChildForm chart = OpenChart(main, WriteFile());
                Assert.Equal(new object[] { "a", "b", "c" }, new List<object>(System.Linq.Enumerable.Cast<object>(Find<ListBox>(chart, "listBoxChannels").Items)));

                // Both signals are added before the checks, so the shared axis range covers both
                // plots.
                ChartItem a = chart.AddSignal("a");
                ChartItem c = chart.AddSignal("c");
                Assert.Equal(new double[] { 0, 1, 2, 3 }, a.Plot.XData);
                Assert.Equal(new double[] { 10, 20, 30, 40 }, a.Plot.YData);
                // Resampled at step 1, c (1.5 at 0, 2.5 at 2) gives t=0→1.5, t=1→1.5, t=2→2.5,
                // t=3→2.5.
                Assert.Equal(new double[] { 1.5, 1.5, 2.5, 2.5 }, c.Plot.YData);
                ListView list = Find<ListView>(chart, "listView1");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal("c", list.Items[1].Text);
                // The colour cell of the list row is expected to match the item's line colour.
                Assert.Equal(c.LineColor, list.Items[1].SubItems[1].BackColor);
                Assert.NotEqual(a.LineColor, c.LineColor);
                Assert.Equal("YAxis-1", c.YAxis);
                // YAxis-1 autoscales to the data of both plots
                Assert.Equal(1.5, c.YMinimum);
                // The range is 1.5 from c and 40 from a; c's resampled maximum is only 2.5.
                Assert.Equal(40, c.YMaximum);

                // An axis set back to autoscale takes the range of its plots' data again
                CWChartProps props = new CWChartProps();
                props.CWGraph = Find<AxCWUIControlsLib.AxCWGraph>(chart, "axCWGraph1");
                // Setting a limit by hand is expected to switch autoscale off.
                props.XMinimum = -7;
                Assert.False(props.XAxis_AutoScale);
                props.XAxis_AutoScale = true;
                // Turning autoscale back on restores 0..3, the range of the plots' XData.
                Assert.Equal(0, props.XMinimum);
                Assert.Equal(3, props.XMaximum);
                CWAxesProps yAxis = props.Axes[1];
                yAxis.Maximum = 100;
                yAxis.AutoScale = true;
                // With autoscale on again, the hand-set 100 gives way to 40, the highest value
                // among a and c.
                Assert.Equal(40, yAxis.Maximum);
            }
        }

        [Fact]
        public void Chart_SaveAndLoad_RestoresItemsAndSettings()
        {
            string path = WriteFile();
            string xml = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            using (MainForm main = new MainForm())
            {
                main.Show();
                ChildForm chart = OpenChart(main, path);
                chart.AddSignal("a");
                ChartItem b = chart.AddSignal("b");
                b.LineColor = Color.FromArgb(1, 2, 3);
                b.Units = "km/h";
                b.Visible = false;
                b.YMaximum = 100;
                b.YMinimum = -5;
                chart.SaveChart(xml);

                // A second chart on the same file, so loading cannot reuse the first chart's
                // plots.
                ChildForm loaded = OpenChart(main, path);
                loaded.LoadChart(xml);
                ListView list = Find<ListView>(loaded, "listView1");
                Assert.Equal(2, list.Items.Count);
                ChartItem a2 = (ChartItem)list.Items[0].Tag;
                ChartItem b2 = (ChartItem)list.Items[1].Tag;
                Assert.Equal("a", a2.Name);
                Assert.True(a2.Visible);
                Assert.Equal("b", b2.Name);
                // Colours are compared by ToArgb because Color equality also compares name and
                // known-colour state, which a stored and restored colour need not keep.
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), b2.LineColor.ToArgb());
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), list.Items[1].SubItems[1].BackColor.ToArgb());
                Assert.Equal("km/h", list.Items[1].SubItems[2].Text);
                Assert.False(b2.Visible);
                // Visibility must reach the plot as well as the item.
                Assert.False(b2.Plot.Visible);
                Assert.Equal("YAxis-1", b2.YAxis);
                Assert.Equal(100, b2.YMaximum);
                Assert.Equal(-5, b2.YMinimum);
                // The values come from the second group's "b" (5, 6, 7 at 0, 2, 4), not the first
                // group's, resampled at step 1: 5, 5, 6, 6.
                Assert.Equal(new double[] { 5, 5, 6, 6 }, b2.Plot.YData);

                // A chart item read back from its own XML, before any plot is attached
                XmlSerializer serializer = new XmlSerializer(typeof(ChartItem));
                StringWriter text = new StringWriter();
                // Serializes the live item, which has a plot attached; the copy is read back
                // without one.
                serializer.Serialize(text, b);
                ChartItem copy = (ChartItem)serializer.Deserialize(new StringReader(text.ToString()));
                Assert.Equal("b", copy.Name);
                Assert.False(copy.Visible);
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), copy.LineColor.ToArgb());
            }
        }

        [Fact]
        public void Export_WritesTickedChannelsAtEachTimeStep_AndRefusesAStepThatIsNoNumber()
        {
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            using (ExportMDF export = new ExportMDF())
            {
                export.Show();
                export.OpenMDF(WriteFile());
                CheckedListBox channels = Find<CheckedListBox>(export, "checkedListBoxChannels");
                Assert.Equal(3, channels.Items.Count);
                channels.SetItemChecked(0, true);
                channels.SetItemChecked(2, true);
                Find<TextBox>(export, "textBoxCSV").Text = csv;
                Label status = Find<Label>(export, "labelStatus");

                // A step that does not parse must be refused before any file is created.
                Find<TextBox>(export, "textBoxStep").Text = "one";
                Find<Button>(export, "buttonExport").PerformClick();
                Assert.Equal("The time step must be a number.", status.Text);
                Assert.False(File.Exists(csv));

                Find<TextBox>(export, "textBoxStep").Text = "0.5";
                Find<Button>(export, "buttonExport").PerformClick();
                // The export is expected to finish after the status leaves "Exporting...", so
                // messages are pumped with DoEvents; the 30-second limit keeps a hung export from
                // blocking the test forever.
                Stopwatch wait = Stopwatch.StartNew();
                while (status.Text == "Exporting..." && wait.Elapsed.TotalSeconds < 30)
                {
                    Application.DoEvents();
                }
                // Step 0.5 over 0..4 gives 0, 0.5, …, 3.5, which is 8 rows; 4 itself is not
                // written.
                Assert.Equal("8 rows written to " + csv, status.Text);
                string[] lines = File.ReadAllLines(csv);
                // The header lists only the ticked items 0 and 2, in list order.
                Assert.Equal("Time,a,c", lines[0]);
                Assert.Equal("0,10,1.5", lines[1]);
                Assert.Equal("0.5,10,1.5", lines[2]);
                // At 3.5, a holds 40 (its sample at 3) and c holds 2.5 (its sample at 2).
                Assert.Equal("3.5,40,2.5", lines[8]);
                Assert.Equal(9, lines.Length);
            }
        }

        [Fact]
        public void Resampling_TakesTheLastSampleAtOrBeforeEachTime()
        {
            string path = MdfWriter.Write(
                new[] { MdfChannel.Time(0.5, 1, 2), new MdfChannel("a", 0, 8, 64, 10, 20, 30) },
                new[] { MdfChannel.Time(0, 4), new MdfChannel("b", 0, 8, 64, 1, 2) });
            // At 0, before a's first sample at 0.5, the value 10 is expected; 30 from time 2 then
            // carries to 3.5.
            double[] expected = { 10, 10, 20, 20, 30, 30, 30, 30 };
            Dictionary<string, double[]> columns = MDFQuery.GetDataColumns(path, false, "a", 0.5, 0, -1);
            // The grid starts at 0 from the second group's time channel, not at a's first time
            // 0.5.
            Assert.Equal(new[] { 0, 0.5, 1, 1.5, 2, 2.5, 3, 3.5 }, columns["Time"]);
            Assert.Equal(expected, columns["a"]);
            // The table form must agree with the column form row by row.
            DataTable table = MDFQuery.GetDataTable(path, false, "a", 0.5, 0, -1);
            Assert.Equal(expected.Length, table.Rows.Count);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i], Convert.ToDouble(table.Rows[i]["a"]));
            }
        }

        [Fact]
        public void Resampling_LeavesOutChannelsWithNoSamplesOrNotInTheFile()
        {
            string path = MdfWriter.Write(
                new[] { MdfChannel.Time(0, 1), new MdfChannel("a", 0, 8, 64, 10, 20) },
                new[] { MdfChannel.Time(), new MdfChannel("e", 0, 8, 64) });
            Dictionary<string, double[]> columns = MDFQuery.GetDataColumns(path, false, "a,e", 0.5, 0, -1);
            Assert.Equal(new double[] { 10, 10 }, columns["a"]);
            // A requested channel with no samples stays in the dictionary, but its value is null.
            Assert.Null(columns["e"]);
            DataTable table = MDFQuery.GetDataTable(path, false, "a,e,x", 0.5, 0, -1);
            // The table drops "e", which has no data, and "x", which is not in the file, and keeps
            // only Time and a.
            Assert.Equal(new[] { "Time", "a" }, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<DataColumn>(table.Columns), c => c.ColumnName));
            Assert.Equal(10.0, Convert.ToDouble(table.Rows[1]["a"]));
            // With the flag true and no names, only the Time column comes back.
            Assert.Equal(new[] { "Time" }, MDFQuery.GetDataColumns(path, true, null, 0.5, 0, -1).Keys);
            // A channel without samples is not listed among the Datalog's columns.
            Assert.Equal(new[] { "a" }, new Datalog(path, "MDF").Columns);
        }
    }
}
