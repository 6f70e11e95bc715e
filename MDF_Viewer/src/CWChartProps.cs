/*
 * Exposes a set of chart settings for a property grid by passing each property straight through to
 * an AxCWGraph control, so reads and writes act on the live chart and nothing is cached here. The
 * graph must be assigned through CWGraph before any other property is touched. Axes builds a new
 * list of CWAxesProps on every read, each bound to the same graph by a 1-based index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MDF_Viewer
{
    class CWChartProps
    {
        AxCWUIControlsLib.AxCWGraph _CWGraph;
        /// <summary>
        /// Holds the graph that every other property reads and writes; none of them checks it for
        /// null.
        /// </summary>
        public AxCWUIControlsLib.AxCWGraph CWGraph
        {
            set { this._CWGraph = value; }
        }

        [CategoryAttribute("Global Chart Details"),
        DescriptionAttribute("The main caption for the chart.")
        ]
        public string Caption
        {
            get { return _CWGraph.Caption; }
            set { _CWGraph.Caption = value; }
        }
        [CategoryAttribute("Axes"),
        DescriptionAttribute("The X Axis Maximum.")
        ]
        public double XMaximum
        {
            // Axis Item(1) is treated as the X axis, since the control's collection is indexed
            // from 1. The getter casts the control's Maximum to double.
            get { return (double)_CWGraph.Axes.Item(1).Maximum; }
            set { _CWGraph.Axes.Item(1).Maximum = value; }
        }
        [CategoryAttribute("Axes"),
        DescriptionAttribute("The X Axis Minimum.")
        ]
        public double XMinimum
        {
            get { return (double)_CWGraph.Axes.Item(1).Minimum; }
            set { _CWGraph.Axes.Item(1).Minimum = value; }
        }
        [CategoryAttribute("Axes"),
        DescriptionAttribute("AutoScale the X Axis.")
        ]
        public bool XAxis_AutoScale
        {
            get { return _CWGraph.Axes.Item(1).AutoScale; }
            // Turning autoscale on also rescales at once through AutoScaleNow; turning it off
            // makes no further call.
            set
            {
                _CWGraph.Axes.Item(1).AutoScale = value;
                if (value)
                {
                    _CWGraph.Axes.Item(1).AutoScaleNow();
                }
            }
        }
        [CategoryAttribute("Global Chart Details"),
        DescriptionAttribute("The font for all items on the chart.")
        ]
        public Font FONT
        {
            get { return this._CWGraph.Font; }
            set { this._CWGraph.Font = value; }
        }
        [CategoryAttribute("Global Chart Details"),
        DescriptionAttribute("The background color for the chart.")
        ]
        public Color PlotAreaColor
        {
            get { return _CWGraph.PlotAreaColor; }
            set { _CWGraph.PlotAreaColor = value; }
        }
        [CategoryAttribute("Axes"),
        DescriptionAttribute("Allow configuration of each of the axis properties.")
        ]
        public List<CWAxesProps> Axes
        {
            get
            {
                List<CWAxesProps> lst = new List<CWAxesProps>();
                // Runs from 1 to Count inclusive to match the control's 1-based Item indexing;
                // each entry gets that index and a reference to the same graph.
                for (int i = 1; i <= _CWGraph.Axes.Count; i++)
                {
                    CWAxesProps item = new CWAxesProps();
                    item.Index = i;
                    item.CWGraph = this._CWGraph;
                    lst.Add(item);
                }
                return lst;
            }
        }

    }
}
