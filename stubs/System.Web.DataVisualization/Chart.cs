// Stand-in for the System.Web.DataVisualization library (System.Web.UI.DataVisualization.Charting
// .Chart): series and chart areas are declared in markup or set from code, points are bound with
// DataBindXY, and the chart is drawn as plain HTML: per series a table with one row per point
// (X value, Y value, and a bar whose width is the Y value's share of the largest one).
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Chart : WebControl
    {
        private readonly SeriesCollection series = new SeriesCollection();
        private readonly ChartAreaCollection chartAreas = new ChartAreaCollection();

        public Chart() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SeriesCollection Series { get { return series; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartAreaCollection ChartAreas { get { return chartAreas; } }

        /// <summary>
        /// The library draws the chart as an image, but this stub writes HTML tables, and Enable3D
        /// only adds a shadow to each bar.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            bool enable3D = false;
            foreach (ChartArea area in chartAreas)
                if (area.Area3DStyle.Enable3D) enable3D = true;

            foreach (Series s in series)
            {
                double max = 0;
                foreach (DataPoint p in s.Points)
                    if (p.YValues.Length > 0 && p.YValues[0] > max) max = p.YValues[0];

                writer.AddAttribute("data-series", s.Name);
                writer.AddAttribute("data-charttype", s.ChartType.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Table);
                foreach (DataPoint p in s.Points)
                {
                    double y = p.YValues.Length > 0 ? p.YValues[0] : 0;
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    writer.RenderBeginTag(HtmlTextWriterTag.Th);
                    writer.WriteEncodedText(Convert.ToString(p.XValue, CultureInfo.InvariantCulture) ?? "");
                    writer.RenderEndTag();
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(y.ToString(CultureInfo.InvariantCulture));
                    writer.RenderEndTag();
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    string width = (max > 0 ? Math.Round(y * 100 / max) : 0).ToString(CultureInfo.InvariantCulture);
                    writer.AddAttribute(HtmlTextWriterAttribute.Style, "height:1em;background:#4572a7;width:" + width + "%"
                        + (enable3D ? ";box-shadow:3px 3px 0 #2b4a70" : ""));
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }

    /// <summary>
    /// Only Column is defined here, whereas the library's SeriesChartType has many more chart
    /// types.
    /// </summary>
    public enum SeriesChartType { Column }

    public class Series
    {
        private readonly DataPointCollection points = new DataPointCollection();

        public Series() { ChartType = SeriesChartType.Column; }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get { return points; } }
    }

    public class SeriesCollection : Collection<Series> { }

    public class DataPoint
    {
        public object XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        // Replaces the points with one per X value; point i takes element i of each Y sequence.
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            foreach (object x in xValue)
                Add(new DataPoint { XValue = x, YValues = new double[yValues.Length] });
            for (int j = 0; j < yValues.Length; j++)
            {
                int i = 0;
                foreach (object y in yValues[j])
                {
                    if (i >= Count) break;
                    this[i++].YValues[j] = Convert.ToDouble(y, CultureInfo.InvariantCulture);
                }
            }
        }
    }

    public class ChartArea
    {
        private readonly ChartArea3DStyle area3DStyle = new ChartArea3DStyle();

        public string Name { get; set; }
        public ChartArea3DStyle Area3DStyle { get { return area3DStyle; } }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        public ChartArea this[string name]
        {
            get
            {
                foreach (ChartArea area in this)
                    if (area.Name == name) return area;
                throw new ArgumentException("No chart area named '" + name + "'.");
            }
        }
    }
}
