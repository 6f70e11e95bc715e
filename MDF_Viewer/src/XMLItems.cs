/*
 * Defines the data that XmlSerializer writes and reads for a saved chart layout. XMLItems is the
 * root and holds a version string, a list of grid item strings and a list of XMLChartItem entries,
 * each describing one plotted signal. XMLChartItem also carries Category, Description and ReadOnly
 * attributes, so the same objects can be edited in a property grid. Colors go through a string
 * property because Color itself is marked to be ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace MDF_Viewer
{
    /// <summary>
    /// Signature for methods that take a ThreadData argument and return nothing.
    /// </summary>
    public delegate void DelegateThreadFinished(ThreadData data);


    /// <summary>
    /// XML Chart Items Data Class
    /// </summary>
    public class XMLChartItem
    {
        private Color _LineColor;
        private string _Name;
        private string _Units;
        private string _YAxisName;
        private bool _Visible;
        private double _YMaximum;
        private double _YMinimum;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild items when reading.
        /// </summary>
        public XMLChartItem()
        {
        }

        [CategoryAttribute("Signal Details"),
        ReadOnlyAttribute(true),
        DescriptionAttribute("The name of the signal to be plotted")
        ]
        [System.Xml.Serialization.XmlElement("SignalName")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        [CategoryAttribute("Signal Details"),
        ReadOnlyAttribute(false),
        DescriptionAttribute("The units of the signal to be plotted")]
        [System.Xml.Serialization.XmlElement("SignalUnits")]
        public string Units
        {
            get { return _Units; }
            set { _Units = value; }
        }

        [CategoryAttribute("Chart Item Details"),
        DescriptionAttribute("The color of the line on the chart.")
        ]
        [System.Xml.Serialization.XmlIgnore()]
        public Color LineColor
        {
            get { return _LineColor; }
            set { _LineColor = value; }
        }

        /// <summary>
        /// Carries LineColor in the XML. ToHtml writes a known color by name and any other color as
        /// #RRGGBB, dropping alpha, and FromHtml reads it back, so a semi-transparent color comes
        /// back opaque.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LineColor")]
        public string ClrLineHtml
        {
            get { return System.Drawing.ColorTranslator.ToHtml(this._LineColor); }
            set { this._LineColor = System.Drawing.ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Kept as free text; nothing here checks it against the YAxis-1 to YAxis-6 names given in
        /// its description.
        /// </summary>
        [CategoryAttribute("Chart Item Details"),
        DescriptionAttribute("The Y-Axis for this item.\n Values are YAxis-1 to YAxis-6.\n Multiple items can be changed at once by highlighting them in the listview.")
        ]
        [System.Xml.Serialization.XmlElement("YAxis")]
        public string YAxis
        {
            get { return _YAxisName; }
            set { _YAxisName = value; }
        }

        [CategoryAttribute("Chart Item Details"),
        DescriptionAttribute("If this item is visible or not.")
        ]
        [System.Xml.Serialization.XmlElement("Visible")]
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }
        [CategoryAttribute("Chart Item Details"),
        DescriptionAttribute("Plot Y Maximum value.")
        ]
        [System.Xml.Serialization.XmlElement("YMaximum")]
        public double YMaximum
        {
            get { return _YMaximum; }
            set { _YMaximum = value; }
        }
        [CategoryAttribute("Chart Item Details"),
        DescriptionAttribute("Plot Y Minimum value.")
        ]
        [System.Xml.Serialization.XmlElement("YMinimum")]
        public double YMinimum
        {
            get { return _YMinimum; }
            set { _YMinimum = value; }
        }
    }

    public class XMLItems
    {
        /// <summary>
        /// Public fields are serialized under the given element names. version is V1 for new
        /// objects and takes the file's value when one is read.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Version")]
        public string version = "V1";

        /// <summary>
        /// Written as a GridItems element that holds one GridItem element per string.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("GridItem", typeof(string))]
        [System.Xml.Serialization.XmlArray("GridItems")]
        public List<string> myGridItems = new List<string>();

        [System.Xml.Serialization.XmlArrayItem("Item", typeof(XMLChartItem))]
        [System.Xml.Serialization.XmlArray("ChartItems")]
        public List<XMLChartItem> chartItems = new List<XMLChartItem>();

        public XMLItems()
        {
        }
    }
}

namespace welrinix.XML
{
    public enum SerializedFormat
    {
        Binary,
        Document
    }
}
