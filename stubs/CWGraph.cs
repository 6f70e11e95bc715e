// Stand-in for the ActiveX graph control (AxCWUIControlsLib.AxCWGraph and its CWUIControlsLib
// types) that the chart window was written against; the control does not exist here. A plain
// Windows Forms control with only the members that the viewer calls: it keeps each plot's data,
// scales its axes to that data and paints each visible plot as lines, with the caption.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CWUIControlsLib
{
    public class CWLabels
    {
        private readonly CWAxis _Axis;
        private bool _Left = true;
        private bool _Right;

        internal CWLabels(CWAxis axis)
        {
            _Axis = axis;
        }

        public bool Left
        {
            get { return _Left; }
            set { _Left = value; _Axis.Changed(); }
        }

        public bool Right
        {
            get { return _Right; }
            set { _Right = value; _Axis.Changed(); }
        }
    }

    public class CWAxis
    {
        private readonly AxCWUIControlsLib.AxCWGraph _Graph;
        private string _AxisName;
        private string _Caption = "";
        private bool _Visible;
        private bool _AutoScale = true;
        private double _Minimum;
        private double _Maximum = 10;

        internal CWAxis(AxCWUIControlsLib.AxCWGraph graph, string name, bool visible)
        {
            _Graph = graph;
            _AxisName = name;
            _Visible = visible;
            Labels = new CWLabels(this);
        }

        public string Name
        {
            get { return _AxisName; }
        }

        public string _Name
        {
            get { return _AxisName; }
            set { _AxisName = value; Changed(); }
        }

        public CWLabels Labels { get; private set; }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; Changed(); }
        }

        public bool AutoScale
        {
            get { return _AutoScale; }
            set { _AutoScale = value; }
        }

        /// <summary>
        /// A range set by hand ends autoscaling.
        /// </summary>
        public object Minimum
        {
            get { return _Minimum; }
            set { _Minimum = Convert.ToDouble(value); _AutoScale = false; Changed(); }
        }

        public object Maximum
        {
            get { return _Maximum; }
            set { _Maximum = Convert.ToDouble(value); _AutoScale = false; Changed(); }
        }

        /// <summary>
        /// Sets the range to that of the data plotted on this axis.
        /// </summary>
        public void AutoScaleNow()
        {
            bool isX = this == _Graph.Axes.Item(1);
            double min = double.MaxValue, max = double.MinValue;
            foreach (CWPlot plot in _Graph.Plots.Items)
            {
                if (isX || plot.YAxis == this)
                {
                    foreach (double v in isX ? plot.XData : plot.YData)
                    {
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
                }
            }
            if (min <= max)
            {
                _Minimum = min;
                _Maximum = max;
                Changed();
            }
        }

        internal void Changed()
        {
            _Graph.Invalidate();
        }
    }

    public class CWAxes
    {
        private readonly List<CWAxis> _Axes = new List<CWAxis>();

        internal CWAxes(AxCWUIControlsLib.AxCWGraph graph)
        {
            _Axes.Add(new CWAxis(graph, "XAxis-1", true));
            for (int i = 1; i <= 6; i++)
            {
                _Axes.Add(new CWAxis(graph, "YAxis-" + i, i == 1));
            }
        }

        public int Count
        {
            get { return _Axes.Count; }
        }

        /// <summary>
        /// The axis at a 1-based index
        /// </summary>
        public CWAxis Item(int index)
        {
            return _Axes[index - 1];
        }

        /// <summary>
        /// The axis of that name
        /// </summary>
        public CWAxis Item(string name)
        {
            return _Axes.Find(a => a.Name == name);
        }
    }

    public class CWPlot
    {
        private readonly AxCWUIControlsLib.AxCWGraph _Graph;
        private uint _LineColor;
        private short _LineWidth = 1;
        private bool _Visible = true;
        private CWAxis _YAxis;

        internal CWPlot(AxCWUIControlsLib.AxCWGraph graph)
        {
            _Graph = graph;
            _YAxis = graph.Axes.Item(2);
            XData = new double[0];
            YData = new double[0];
        }

        internal double[] XData { get; private set; }
        internal double[] YData { get; private set; }

        /// <summary>
        /// Plots y against x, rescaling the axes that autoscale.
        /// </summary>
        public void PlotXvsY(double[] x, double[] y)
        {
            XData = x;
            YData = y;
            _Graph.AutoScaleAxes();
        }

        /// <summary>
        /// OLE colour, 0x00BBGGRR
        /// </summary>
        public uint LineColor
        {
            get { return _LineColor; }
            set { _LineColor = value; _Graph.Invalidate(); }
        }

        public short LineWidth
        {
            get { return _LineWidth; }
            set { _LineWidth = value; _Graph.Invalidate(); }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; _Graph.Invalidate(); }
        }

        public CWAxis YAxis
        {
            get { return _YAxis; }
            set { _YAxis = value; _Graph.AutoScaleAxes(); }
        }
    }

    public class CWPlots
    {
        private readonly AxCWUIControlsLib.AxCWGraph _Graph;
        internal readonly List<CWPlot> Items = new List<CWPlot>();

        internal CWPlots(AxCWUIControlsLib.AxCWGraph graph)
        {
            _Graph = graph;
        }

        public CWPlot Add()
        {
            CWPlot plot = new CWPlot(_Graph);
            Items.Add(plot);
            return plot;
        }

        public void Remove(CWPlot plot)
        {
            Items.Remove(plot);
            _Graph.AutoScaleAxes();
        }
    }
}

namespace AxCWUIControlsLib
{
    using CWUIControlsLib;

    public class AxCWGraph : Control
    {
        private string _Caption = "";
        private Color _PlotAreaColor = Color.Black;

        public AxCWGraph()
        {
            Axes = new CWAxes(this);
            Plots = new CWPlots(this);
            BackColor = Color.Gray;
            ForeColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public CWAxes Axes { get; private set; }
        public CWPlots Plots { get; private set; }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; Invalidate(); }
        }

        public Color PlotAreaColor
        {
            get { return _PlotAreaColor; }
            set { _PlotAreaColor = value; Invalidate(); }
        }

        internal void AutoScaleAxes()
        {
            for (int i = 1; i <= Axes.Count; i++)
            {
                if (Axes.Item(i).AutoScale)
                    Axes.Item(i).AutoScaleNow();
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = new Rectangle(60, Font.Height + 8, Math.Max(1, Width - 120), Math.Max(1, Height - 2 * Font.Height - 16));
            using (Brush text = new SolidBrush(ForeColor))
            using (Brush back = new SolidBrush(_PlotAreaColor))
            {
                g.DrawString(_Caption, Font, text, (Width - g.MeasureString(_Caption, Font).Width) / 2, 4);
                g.FillRectangle(back, area);
                CWAxis x = Axes.Item(1);
                if (x.Visible)
                {
                    g.DrawString(((double)x.Minimum).ToString("G6") + "  " + x.Caption, Font, text, area.Left, area.Bottom + 4);
                    string max = ((double)x.Maximum).ToString("G6");
                    g.DrawString(max, Font, text, area.Right - g.MeasureString(max, Font).Width, area.Bottom + 4);
                }
                // The labels of each visible Y axis, one line further in for each axis
                int line = 0;
                for (int i = 2; i <= Axes.Count; i++)
                {
                    CWAxis y = Axes.Item(i);
                    if (!y.Visible)
                        continue;
                    foreach (bool left in new[] { true, false })
                    {
                        if (left ? !y.Labels.Left : !y.Labels.Right)
                            continue;
                        float at = left ? 2 : area.Right + 2;
                        g.DrawString(((double)y.Maximum).ToString("G6"), Font, text, at, area.Top + line * Font.Height);
                        g.DrawString(((double)y.Minimum).ToString("G6"), Font, text, at, area.Bottom - (line + 1) * Font.Height);
                        g.DrawString(y.Caption, Font, text, at, area.Top + (area.Height - Font.Height) / 2 + line * Font.Height);
                    }
                    line++;
                }
            }
            g.SetClip(area);
            foreach (CWPlot plot in Plots.Items)
            {
                if (!plot.Visible || plot.XData.Length < 2)
                    continue;
                PointF[] points = new PointF[Math.Min(plot.XData.Length, plot.YData.Length)];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(Scale(plot.XData[i], Axes.Item(1), area.Left, area.Width),
                                           Scale(plot.YData[i], plot.YAxis, area.Bottom, -area.Height));
                }
                using (Pen pen = new Pen(ColorTranslator.FromOle((int)plot.LineColor), plot.LineWidth))
                {
                    g.DrawLines(pen, points);
                }
            }
        }

        /// <summary>
        /// Where value falls between start and start + length, on the range of the axis.
        /// </summary>
        private static float Scale(double value, CWAxis axis, int start, int length)
        {
            double min = (double)axis.Minimum, max = (double)axis.Maximum;
            double span = max > min ? max - min : 1;
            return (float)Math.Max(-1e6, Math.Min(1e6, start + (value - min) / span * length));
        }
    }
}
