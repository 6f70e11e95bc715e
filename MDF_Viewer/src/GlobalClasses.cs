/*
 * Wraps a graph control's axes and plots in objects a property grid can edit, and loads a datalog
 * file into a table. CWAxesProps keeps only an axis index and reads and writes the live axis on
 * every access. ChartItem pairs one signal with its plot and its list view row, and its setters
 * push each change to whichever of these is attached. ChartItem also round-trips through XML with
 * the color stored as text. Datalog picks a loader by file type and records the loaded table's
 * column names for later lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;

namespace MDF_Viewer
{
    /// <summary>
    /// Exposes one axis of the graph to a property grid. No axis values are cached, so each
    /// property reflects the axis as it currently stands, including changes made elsewhere. CWGraph
    /// and Index must both be set before any other property is read or written, or the access goes
    /// through a null graph.
    /// </summary>
    class CWAxesProps
    {
        private int _Index;
        private AxCWUIControlsLib.AxCWGraph _CWGraph;
        /// <summary>
        /// Write-only: the wrapper reads through this graph but never hands it back out.
        /// </summary>
        public AxCWUIControlsLib.AxCWGraph CWGraph
        {
            set { _CWGraph = value; }
        }
        [Description("The name of the axis."), ReadOnly(true), Category("Axis Details"), Browsable(true)]
        public string Name
        {
            get
            {
                return _CWGraph.Axes.Item(_Index).Name;
            }
            set
            {
                _CWGraph.Axes.Item(_Index)._Name = value;
            }
        }
        [Description("The axis caption."), Category("Axis Details"), Browsable(true)]
        public string Caption
        {
            get
            {
                return _CWGraph.Axes.Item(_Index).Caption;
            }
            set
            {
                _CWGraph.Axes.Item(_Index).Caption = value;
            }
        }
        [Description("If the axis is visible or not."), Category("Axis Details"), Browsable(true)]
        public bool Visible
        {
            get
            {
                return _CWGraph.Axes.Item(_Index).Visible;
            }
            set
            {
                _CWGraph.Axes.Item(_Index).Visible = value;
            }
        }
        /// <summary>
        /// Index selects the axis that every other property addresses. Changing it points the
        /// wrapper at another axis without touching the graph.
        /// </summary>
        [Description("The numeric index of the axis."), ReadOnly(true), Category("Axis Details"), Browsable(true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        [Description("Labels appear on the left side."), Category("Axis Labels"), Browsable(true)]
        public bool LeftLabels
        {
            get
            {
                return _CWGraph.Axes.Item(_Index).Labels.Left;
            }
            set
            {
                _CWGraph.Axes.Item(_Index).Labels.Left = value;
            }
        }
        [Description("Labels appear on the right side."), Category("Axis Labels"), Browsable(true)]
        public bool RightLabels
        {
            get
            {
                return _CWGraph.Axes.Item(_Index).Labels.Right;
            }
            set
            {
                _CWGraph.Axes.Item(_Index).Labels.Right = value;
            }
        }

        [Description("Autoscale the maximum and minimum values."), Category("Axis Scaling"), Browsable(true)]
        public bool AutoScale
        {
            get
            {
                return _CWGraph.Axes.Item(_Index).AutoScale;
            }
            // Turning AutoScale on also calls AutoScaleNow, so the limits are recomputed at once.
            // Turning it off makes no further call.
            set
            {
                _CWGraph.Axes.Item(_Index).AutoScale = value;
                if(value)
                {
                    _CWGraph.Axes.Item(_Index).AutoScaleNow();
                }
            }
        }
        [Description("Minimum value for the axis."), Category("Axis Scaling"), Browsable(true)]
        public double Minimum
        {
            get
            {
                return (double)_CWGraph.Axes.Item(_Index).Minimum;
            }
            set
            {
                _CWGraph.Axes.Item(_Index).Minimum = value;
            }
        }
        [Description("Maximum value for the axis."), Category("Axis Scaling"), Browsable(true)]
        public Double Maximum
        {
            get
            {
                return (double)_CWGraph.Axes.Item(_Index).Maximum;
            }
            set
            {
                _CWGraph.Axes.Item(_Index).Maximum = value;
            }
        }
    }
    /// <summary>
    /// One plotted signal. Name, units and color are mirrored into the list view row when ListItem
    /// is set, and plot-related values reach the chart only once Plot and CWGraph are assigned. An
    /// item read back from XML carries its saved values but has no plot, graph or row until the
    /// owner attaches them.
    /// </summary>
    public class ChartItem
    {
        private Color _LineColor;
        /// <summary>
        /// These defaults apply to the fields until a setter runs or XML supplies values.
        /// </summary>
        private short _LineWidth = 1;
        private bool _Visible = true;
        private ListViewItem _ListItem;
        private string _Name;
        private string _Units;
        private CWUIControlsLib.CWPlot _Plot;
        private AxCWUIControlsLib.AxCWGraph _CWGraph;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild items. The plot,
        /// graph and list item are attached afterward.
        /// </summary>
        public ChartItem()
        {

        }
        [XmlIgnore()]
        public AxCWUIControlsLib.AxCWGraph CWGraph
        {
            set { _CWGraph = value; }
        }

        [Description("The name of the signal to be plotted"), Category("Signal Details"), ReadOnly(true)]
        [XmlElement("SignalName")]
        public string Name
        {
            get { return _Name; }
            // Keeps the list view row's text in step with the name. With no row attached, only the
            // field changes.
            set
            {
                _Name = value;
                if (_ListItem != null)
                {
                    _ListItem.Text = value;
                }
            }
        }

        [Description("The units of the signal to be plotted"), Category("Signal Details"), ReadOnly(false)]
        [XmlElement("SignaUnits")]
        public string Units
        {
            get { return _Units; }
            set
            {
                _Units = value;
                if (_ListItem != null)
                {
                    // Index 2 is where the units are shown, so the row needs at least three
                    // sub-items (its text plus two).
                    _ListItem.SubItems[2].Text = value;
                }
            }
        }

       
        [Description("The color of the line on the chart."), Category("Chart Item Details")]
        [XmlIgnore()]
        public Color LineColor
        {
            get
            {
                return _LineColor;
            }
            set
            {
                _LineColor = value;
                // ToOle packs the color as 0x00BBGGRR, so pure red (255,0,0) becomes 255. The
                // value is then cast to uint for the plot.
                _Plot.LineColor = (uint)ColorTranslator.ToOle(value);
                if(_ListItem !=null)
                {
                    // Tints sub-item 1 so the row shows the line's color. WinForms draws a
                    // sub-item's BackColor only when the row's UseItemStyleForSubItems is false.
                    _ListItem.SubItems[1].BackColor = value;
                }
            }
        }

        [Description("If the plot is visible or not on the chart."), Category("Chart Item Details")]
        public bool Visible
        {
            get { return _Visible; }
            // The field and the plot are updated together once _Plot is set; an item read back
            // from XML has no plot yet and keeps only the field.
            set { _Visible = value; if (_Plot != null) _Plot.Visible = value; }
        }

        [Description("Maximum Y value for the plots Y Axis."), Category("Chart Item Details")]
        public Double YMaximum
        {
            // No field backs these limits, so the getter returns whatever the plot's axis holds
            // right now, for example after autoscaling. The setter does nothing when no plot is
            // attached.
            get { return (double)_Plot.YAxis.Maximum; }
            set { if (_Plot != null) _Plot.YAxis.Maximum = value; }
        }

        [Description("Maximum Y value for the plots Y Axis."), Category("Chart Item Details")]
        public Double YMinimum
        {
            get { return (double)_Plot.YAxis.Minimum; }
            set { if (_Plot != null) _Plot.YAxis.Minimum = value; }
        }
        [Description("The width of the plotted line."), Category("Chart Item Details")]
        public short LineWidth
        {
            get { return _LineWidth; }
            // The width is applied to the plot as well as to the field, once _Plot is set.
            set { _LineWidth = value; if (_Plot != null) _Plot.LineWidth = value; }
        }

        /// <summary>
        /// This property is the XML form of the line color. ToHtml writes a known color by name
        /// ("Red") and any other as hex ("#FF0010"), and FromHtml reads either form back. The
        /// setter only updates the field, so a loaded color reaches the plot only when LineColor is
        /// set again.
        /// </summary>
        [XmlElement("LineColor")]
        public string ClrLineHtml
        {
            get
            {
                return ColorTranslator.ToHtml(_LineColor);
            }
            set
            {
                _LineColor = ColorTranslator.FromHtml(value);
            }
        }
        [Browsable(false)]
        [XmlIgnore]
        public CWUIControlsLib.CWPlot Plot
        {
            // Assigned by the owner after creation or load. Setters that check _Plot leave the
            // chart untouched until this is set.
            get { return _Plot; }
            set { _Plot = value; }
        }

        [Description("The Y-Axis for this item.\n Values are YAxis-1 to YAxis-6.\n Multiple items can be changed at once by highlighting them in the listview."), Category("Chart Item Details")]
        [XmlElement("YAxis")]
        public String YAxis
        {
            get
            {
                // Reads the axis name from the plot, so this getter needs _Plot assigned.
                return _Plot.YAxis._Name;
            }
            set
            {
                // Moves the plot onto the axis with this name, shows that axis and autoscales it
                // at once so the new data is in range. Any axis other than YAxis-1 prompts with a
                // modal dialog. Each Yes appends another " - name" to the caption, so setting the
                // same axis twice adds the name twice. An item without a plot has no axis to move.
                if (_Plot == null)
                    return;
                // Axes.Item is called with the name string, so value must match an existing axis
                // name such as YAxis-2.
                _Plot.YAxis = _CWGraph.Axes.Item(value);
                _CWGraph.Axes.Item(value).Visible = true; //make sur axis is visible
                _CWGraph.Axes.Item(value).AutoScale = true; //turn on autoscale
                _CWGraph.Axes.Item(value).AutoScaleNow();//force autoscale before returning.
                // The first axis is left out of the caption prompt; only the other axes ask.
                if (_CWGraph.Axes.Item(value)._Name != "YAxis-1")
                {
                    if (MessageBox.Show("Add Name to Axis Caption?", "Axis Caption Configuration", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        _CWGraph.Axes.Item(value).Caption += " - " + this._Name;
                    }
                }
            }
        }
        [XmlIgnore]
        [Browsable(false)]

        public ListViewItem ListItem
        {
            get
            {
                return _ListItem;
            }
            set
            {
                _ListItem = value;
            }
        }
        /// <summary>
        /// The text is fixed, so any grid or list that displays the object shows "ChartItem" for
        /// every item rather than its signal name.
        /// </summary>
        public override string ToString()
        {
            return "ChartItem";
        }
    }
    public class Datalog
    {
        private string _FileName;
        private string _FileType;
        private int _PointCount;
        /// <summary>
        /// Filled once by the constructor in the table's column order. The Columns getter returns
        /// this same list, so changes a caller makes to it are seen here too.
        /// </summary>
        private List<string> _Columns = new List<string>();
        public string FileType
        {
            get { return _FileType;}
            set { _FileType = value;}
        }


        //use this to hold the data info.
        public DataTable myData;
        
        //used to lookup each column's units for graph axis and listview
        private Dictionary<string, string> unitTable;

        public string FileName
        {
            get { return _FileName;}
            set { _FileName = value;}
        }
        public List<string> Columns
        {
            get { return _Columns; }
        }

        public int PointCount
        {
            get { return _PointCount; }
        }

        /// <summary>
        /// Returns an empty string when unitTable is null or has no entry for channelName, so
        /// callers never need a null check on the result.
        /// </summary>
        public string Units(string channelName)
        {
            string unitString = "";
            if (unitTable != null)
            {
                if (unitTable.ContainsKey(channelName))
                {
                    unitString = unitTable[channelName];
                }
            }
            return unitString;
        }
        public Datalog(string filename, string fileType)
        {
            DataTable dt;
            _FileName = filename;
            _FileType = fileType;
            // Only "MDF", matched case-sensitively, loads anything. Any other type keeps the file
            // name and type but leaves myData null and Columns empty.
            switch(_FileType)
            {
                case "MDF":
                    // The arguments are passed as they stand, and the table that comes back
                    // becomes myData.
                    dt = MDFQuery.GetDataTable(_FileName
                                             , true
                                             , null
                                             , 5
                                             , 0
                                             , -1);

                    //add column names to columns
                    foreach(DataColumn dc in dt.Columns)
                    {
                        // For example, a table with columns Time and Speed yields Columns =
                        // ["Time", "Speed"].
                        _Columns.Add(dc.ColumnName);
                    }
                    //assign the data column
                    myData = dt;
                    break;
                default:
                    break;
            }
        }
    }
}
