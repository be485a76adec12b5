// Stand-in for the MSChart ActiveX control (AxMSChart20Lib), which this machine lacks: it keeps
// the values the program sets and draws each column as a line over rows 1..RowCount.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AxMSChart20Lib
{
	public class _DMSChartEvents_ChartSelectedEvent : EventArgs
	{
	}

	public class AxMSChart : Control
	{
		private static readonly Color[] Farben = { Color.Blue, Color.Red, Color.Green, Color.Orange };
		private readonly Dictionary<Point, string> data = new Dictionary<Point, string>();
		private readonly Dictionary<int, string> labels = new Dictionary<int, string>();
		private short rowCount = 1;

		public AxMSChart()
		{
			BackColor = Color.White;
			DoubleBuffered = true;
		}

		/// <summary>
		/// RandomFill is only stored here and changes nothing in the drawing, unlike MSChart, where
		/// true fills the chart with random data in place of the set values.
		/// </summary>
		public bool RandomFill { get; set; }
		public short Row { get; set; }
		public short Column { get; set; }

		public short RowCount
		{
			get { return rowCount; }
			set { rowCount = value; Invalidate(); }
		}

		/// <summary>
		/// Label of the current row.
		/// </summary>
		public string RowLabel
		{
			get { string s; return labels.TryGetValue(Row, out s) ? s : ""; }
			set { labels[Row] = value; Invalidate(); }
		}

		/// <summary>
		/// Value of the current row and column, parsed in the current culture; "" is no point.
		/// </summary>
		public string Data
		{
			get { string s; return data.TryGetValue(new Point(Row, Column), out s) ? s : ""; }
			set { data[new Point(Row, Column)] = value; Invalidate(); }
		}

		private double Wert(int row, int column)
		{
			string s;
			double d;
			return data.TryGetValue(new Point(row, column), out s) && double.TryParse(s, out d) ? d : double.NaN;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			double min = double.MaxValue, max = double.MinValue;
			int columns = 0;
			foreach (KeyValuePair<Point, string> p in data)
			{
				double d = Wert(p.Key.X, p.Key.Y);
				if (p.Key.X < 1 || p.Key.X > rowCount || double.IsNaN(d))
					continue;
				min = Math.Min(min, d);
				max = Math.Max(max, d);
				columns = Math.Max(columns, p.Key.Y);
			}
			if (columns == 0)
				return;
			if (max == min)
				max = min + 1;
			RectangleF plot = new RectangleF(40, 8, Width - 48, Height - 30);
			Func<int, float> x = row => plot.Left + plot.Width * (row - 1) / Math.Max(1, rowCount - 1);
			Func<double, float> y = v => (float)(plot.Bottom - plot.Height * (v - min) / (max - min));
			e.Graphics.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
			e.Graphics.DrawString(max.ToString("0.##"), Font, Brushes.Black, 0, plot.Top);
			e.Graphics.DrawString(min.ToString("0.##"), Font, Brushes.Black, 0, plot.Bottom - Font.Height);
			for (int row = 1; row <= rowCount; row++)
			{
				string label;
				if (labels.TryGetValue(row, out label) && label != "")
					e.Graphics.DrawString(label, Font, Brushes.Black, x(row) - 6, plot.Bottom + 2);
				for (int column = 1; column <= columns && row > 1; column++)
				{
					double a = Wert(row - 1, column), b = Wert(row, column);
					if (!double.IsNaN(a) && !double.IsNaN(b))
						using (Pen pen = new Pen(Farben[(column - 1) % Farben.Length], 2))
							e.Graphics.DrawLine(pen, x(row - 1), y(a), x(row), y(b));
				}
			}
		}
	}
}
