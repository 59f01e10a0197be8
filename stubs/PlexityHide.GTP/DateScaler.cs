// Stand-in for the PlexityHide Gantt control (PlexityHide.GTP), a commercial component that is not
// in any registry: the date scaler over the time item area, which holds the span shown and labels
// it. Only what FrmPlanOutputScheduleViewer sets and calls is here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
	public delegate void DateScalerDrawStringEventHandler(DateScaler dateScaler, DateScalerDrawStringEventArgs e);

	public enum FishEyeMagnification
	{
		m10
	}

	public enum ResizingType
	{
		ShowEarlyTime
	}

	public sealed class NonLinearTime
	{
		public enum TimeResolution
		{
			Hour,
			Day,
			Week,
			Month,
			Year
		}

		private NonLinearTime()
		{
		}
	}

	/// <summary>
	/// Raised for each label the scaler draws. The handler may change Brush; the label is drawn
	/// with it while ContinueDraw stays set.
	/// </summary>
	public class DateScalerDrawStringEventArgs : EventArgs
	{
		public readonly DateTime DateTime;
		public readonly bool LongIntervall;
		public readonly NonLinearTime.TimeResolution Resolution;
		public Brush Brush;
		public bool ContinueDraw=true;

		internal DateScalerDrawStringEventArgs(DateTime dateTime, bool longIntervall, NonLinearTime.TimeResolution resolution, Brush brush)
		{
			this.DateTime=dateTime;
			this.LongIntervall=longIntervall;
			this.Resolution=resolution;
			this.Brush=brush;
		}
	}

	/// <summary>
	/// Shows the span from StartTime to StopTime across its width: long intervals in the upper
	/// half (SpanTextColor), short ones in the lower half (MarkerTextColor), each as small as still
	/// leaves room for a label. Changing the span redraws the chart. The fish-eye, bound, resize
	/// and scroll button settings are kept only.
	/// </summary>
	public class DateScaler : Control
	{
		// Short interval resolutions from fine to coarse, each with its length in hours; the long
		// interval is the next one up.
		private static readonly NonLinearTime.TimeResolution[] resolutions=new NonLinearTime.TimeResolution[] {NonLinearTime.TimeResolution.Hour, NonLinearTime.TimeResolution.Day, NonLinearTime.TimeResolution.Week, NonLinearTime.TimeResolution.Month, NonLinearTime.TimeResolution.Year};
		private static readonly double[] resolutionHours=new double[] {1, 24, 168, 730};
		private const int MinLabelWidth=18;

		public DateTimeFormatInfo CultureInfoDateTimeFormat=CultureInfo.CurrentCulture.DateTimeFormat;
		public Color MarkerTextColor=Color.Black;
		public Color SpanTextColor=Color.Black;
		public Color ScaleMarkerColor=Color.Black;
		public DayOfWeek StartOfWeek=DayOfWeek.Monday;
		/// <summary>Week labels show the day number of the week's first day.</summary>
		public bool UseDayNumbersNotWeeks;
		/// <summary>Week labels show the week number, else the date of the week's first day.</summary>
		public bool ShowWeekNumbers;
		public bool FishEyeenabled;
		public Color FishEyeColor;
		public FishEyeMagnification FishEyeMagnification;
		public DateTime LowerBound;
		public DateTime UpperBound;
		public ResizingType ResizeType;
		public bool ScrollButtonsVisible=true;

		private Gantt gantt;
		private DateTime startTime=DateTime.Today;
		private DateTime stopTime=DateTime.Today.AddDays(1);

		internal DateScaler(Gantt gantt)
		{
			this.gantt=gantt;
			this.Dock=DockStyle.Top;
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public DateTime StartTime
		{
			get { return this.startTime; }
			set
			{
				this.startTime=value;
				this.gantt.Invalidate(true);
			}
		}

		public DateTime StopTime
		{
			get { return this.stopTime; }
			set
			{
				this.stopTime=value;
				this.gantt.Invalidate(true);
			}
		}

		public void TimeSpanSet(DateTime start, DateTime stop)
		{
			this.startTime=start;
			this.stopTime=stop;
			this.gantt.Invalidate(true);
		}

		/// <summary>
		/// The x of time across area. Times outside the span are held at the area's edge, and an
		/// empty span puts every time at its left.
		/// </summary>
		internal int TimeToX(DateTime time, Rectangle area)
		{
			double span=(this.stopTime-this.startTime).Ticks;
			if(span<=0)
				return area.Left;
			double x=area.Left+area.Width*((time-this.startTime).Ticks/span);
			return (int)Math.Max(area.Left, Math.Min(area.Right, x));
		}

		/// <summary>The finest resolution whose intervals are at least MinLabelWidth wide in width.</summary>
		internal NonLinearTime.TimeResolution ResolutionFor(int width, bool longIntervall)
		{
			double pixelsPerHour=width/(this.stopTime-this.startTime).TotalHours;
			int level=0;
			while(level<resolutionHours.Length-1 && resolutionHours[level]*pixelsPerHour<MinLabelWidth)
				level++;
			return resolutions[longIntervall ? level+1 : level];
		}

		/// <summary>The interval starts of resolution from the one holding StartTime up to StopTime.</summary>
		internal List<DateTime> Ticks(NonLinearTime.TimeResolution resolution)
		{
			List<DateTime> ticks=new List<DateTime>();
			if(this.stopTime<=this.startTime)
				return ticks;
			for(DateTime tick=this.Floor(this.startTime, resolution);tick<this.stopTime;tick=Next(tick, resolution))
				ticks.Add(tick);
			return ticks;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			this.Draw(e.Graphics, this.ClientRectangle);
		}

		internal void Draw(Graphics g, Rectangle area)
		{
			g.FillRectangle(SystemBrushes.Control, area);
			int half=area.Height/2;
			using(Pen marker=new Pen(this.ScaleMarkerColor))
			{
				g.DrawLine(marker, area.Left, area.Top+half, area.Right, area.Top+half);
				g.DrawLine(marker, area.Left, area.Bottom-1, area.Right, area.Bottom-1);
				this.DrawLabels(g, new Rectangle(area.Left, area.Top, area.Width, half), marker, true);
				this.DrawLabels(g, new Rectangle(area.Left, area.Top+half, area.Width, area.Height-half), marker, false);
			}
		}

		private void DrawLabels(Graphics g, Rectangle band, Pen marker, bool longIntervall)
		{
			NonLinearTime.TimeResolution resolution=this.ResolutionFor(band.Width, longIntervall);
			using(Brush textBrush=new SolidBrush(longIntervall ? this.SpanTextColor : this.MarkerTextColor))
			using(StringFormat format=new StringFormat(StringFormatFlags.NoWrap))
			{
				format.LineAlignment=StringAlignment.Center;
				foreach(DateTime tick in this.Ticks(resolution))
				{
					int left=this.TimeToX(tick, band);
					int right=this.TimeToX(Next(tick, resolution), band);
					g.DrawLine(marker, left, band.Top, left, band.Bottom);
					DateScalerDrawStringEventArgs e=new DateScalerDrawStringEventArgs(tick, longIntervall, resolution, textBrush);
					this.gantt.RaiseDateScalerDrawString(this, e);
					if(e.ContinueDraw)
						g.DrawString(this.LabelText(tick, resolution, longIntervall), this.Font, e.Brush, Rectangle.FromLTRB(Math.Max(left, band.Left)+2, band.Top, Math.Min(right, band.Right), band.Bottom), format);
				}
			}
		}

		private string LabelText(DateTime time, NonLinearTime.TimeResolution resolution, bool longIntervall)
		{
			DateTimeFormatInfo format=this.CultureInfoDateTimeFormat;
			switch(resolution)
			{
				case NonLinearTime.TimeResolution.Hour:
					return time.ToString("HH", format);
				case NonLinearTime.TimeResolution.Day:
					return time.ToString(longIntervall ? "D" : "dd", format);
				case NonLinearTime.TimeResolution.Week:
					if(this.UseDayNumbersNotWeeks)
						return time.ToString("dd", format);
					if(this.ShowWeekNumbers)
						return format.Calendar.GetWeekOfYear(time, format.CalendarWeekRule, this.StartOfWeek).ToString();
					return time.ToString("dd MMM", format);
				case NonLinearTime.TimeResolution.Month:
					return time.ToString(longIntervall ? "MMMM yyyy" : "MMM", format);
				default:
					return time.ToString("yyyy", format);
			}
		}

		private DateTime Floor(DateTime time, NonLinearTime.TimeResolution resolution)
		{
			switch(resolution)
			{
				case NonLinearTime.TimeResolution.Hour:
					return new DateTime(time.Year, time.Month, time.Day, time.Hour, 0, 0);
				case NonLinearTime.TimeResolution.Day:
					return time.Date;
				case NonLinearTime.TimeResolution.Week:
					return time.Date.AddDays(-(((int)time.DayOfWeek-(int)this.StartOfWeek+7)%7));
				case NonLinearTime.TimeResolution.Month:
					return new DateTime(time.Year, time.Month, 1);
				default:
					return new DateTime(time.Year, 1, 1);
			}
		}

		private static DateTime Next(DateTime time, NonLinearTime.TimeResolution resolution)
		{
			switch(resolution)
			{
				case NonLinearTime.TimeResolution.Hour:
					return time.AddHours(1);
				case NonLinearTime.TimeResolution.Day:
					return time.AddDays(1);
				case NonLinearTime.TimeResolution.Week:
					return time.AddDays(7);
				case NonLinearTime.TimeResolution.Month:
					return time.AddMonths(1);
				default:
					return time.AddYears(1);
			}
		}
	}
}
