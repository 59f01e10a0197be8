// Stand-in for the PlexityHide Gantt control (PlexityHide.GTP), a commercial component that is not
// in any registry: the chart control itself, its rows with their time items, and its printing. Only
// what FrmPlanOutputScheduleViewer sets and calls is here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
	public delegate void TimeItemEvent(Gantt aGantt, TimeItemEventArgs e);

	public enum TimeItemStyle
	{
		Normal
	}

	public enum BrushKind
	{
		Gradient
	}

	/// <summary>
	/// Gantt chart: the grid at the left, GridWidth wide, and at its right the date scaler over the
	/// time item area. Each root node of the grid is one row; its time items are drawn as bars where
	/// they fall between DateScaler.StartTime and DateScaler.StopTime.
	/// </summary>
	public class Gantt : Control
	{
		public event TimeItemEvent OnTimeItem_Hoover;
		public event EventHandler OnTimeItemAreaDoubleClick;
		public event DateScalerDrawStringEventHandler OnDateScalerDrawString;

		public bool CollisionDetectionSyncron;
		public bool ScheduleMode;
		public TimeItem FocusedTimeItem;
		public ImageList ImageList;
		public bool VerticalDayStripes;
		public bool[] VerticalDayStripes_Days;
		/// <summary>Every second row of the time item area is filled from PyjamasColor to PyjamasGradientColor.</summary>
		public bool DrawPyjamas;
		public Color PyjamasColor=SystemColors.ControlLightLight;
		public Color PyjamasGradientColor=SystemColors.ControlLight;
		/// <summary>A red line at the present time.</summary>
		public bool TodayLine;
		/// <summary>A line at each short interval of the date scaler.</summary>
		public bool VerticalLines;

		private Grid grid;
		private DateScaler dateScaler;
		private TimeArea timeItemArea;
		private TimeItemLayouts timeItemLayouts=new TimeItemLayouts();
		private int printRow;
		private int printPageRow;

		public Gantt(IContainer container)
		{
			container.Add(this);
			this.grid=new Grid(this);
			this.dateScaler=new DateScaler(this);
			this.timeItemArea=new TimeArea(this);
			// The last control added is docked first: the grid takes the full height at the left,
			// the scaler the top of the rest and the time item area what is left.
			this.Controls.Add(this.timeItemArea);
			this.Controls.Add(this.dateScaler);
			this.Controls.Add(this.grid);
		}

		public Grid Grid
		{
			get { return this.grid; }
		}

		public Grid GridProperties
		{
			get { return this.grid; }
		}

		public DateScaler DateScaler
		{
			get { return this.dateScaler; }
		}

		public DateScaler DateScalerProperties
		{
			get { return this.dateScaler; }
		}

		public Control TimeItemArea
		{
			get { return this.timeItemArea; }
		}

		public TimeItemLayouts TimeItemLayouts
		{
			get { return this.timeItemLayouts; }
		}

		public int GridWidth
		{
			get { return this.grid.Width; }
			set { this.grid.Width=value; }
		}

		/// <summary>Height of the date scaler, and so of the grid header beside it.</summary>
		public int DateScalerHeight
		{
			get { return this.dateScaler.Height; }
			set
			{
				this.dateScaler.Height=value;
				this.grid.Invalidate();
			}
		}

		/// <summary>
		/// The bar under a point of the time item area (its client coordinates), or null.
		/// </summary>
		public TimeItem TimeItemFromPoint(int x, int y)
		{
			int row=y/this.RowHeight;
			if(y<0 || row>=this.grid.GridStructure.RootNodes.Count)
				return null;
			TimeItem found=null;
			foreach(TimeItem item in this.ItemsOfRow(row))
			{
				// The last one drawn is the one on top.
				if(this.BarBounds(item, this.timeItemArea.ClientRectangle, row*this.RowHeight).Contains(x, y))
					found=item;
			}
			return found;
		}

		/// <summary>Starts printing at the row of firstNode, or at the first row when it is null.</summary>
		public void PrintInit(GridNode firstNode)
		{
			this.printRow=firstNode==null ? 0 : this.grid.GridStructure.RootNodes.IndexOf(firstNode);
		}

		/// <summary>
		/// Draws onto bounds as many rows as fit from where the last page ended, with the grid
		/// gridWidth wide at the left; with repeatRows, the last page's rows again without the grid.
		/// Beside them goes the date scale, dateScalerHeight high, over the time items of the span
		/// shown. more is set while rows are left, and when continued says that the next page
		/// goes on with the same rows.
		/// </summary>
		public void PrintPage(Graphics g, Rectangle bounds, int gridWidth, int dateScalerHeight, bool repeatRows, ref bool more, bool continued)
		{
			if(!repeatRows)
				this.printPageRow=this.printRow;
			int rowCount=Math.Min((bounds.Height-dateScalerHeight)/this.RowHeight, this.grid.GridStructure.RootNodes.Count-this.printPageRow);
			int left=bounds.Left;
			if(!repeatRows)
			{
				this.grid.Draw(g, new Rectangle(left, bounds.Top, gridWidth, dateScalerHeight+rowCount*this.RowHeight), dateScalerHeight, this.printPageRow, rowCount);
				left+=gridWidth;
			}
			Rectangle scale=new Rectangle(left, bounds.Top, bounds.Right-left, dateScalerHeight);
			this.dateScaler.Draw(g, scale);
			this.DrawTimeItems(g, new Rectangle(left, scale.Bottom, scale.Width, rowCount*this.RowHeight), this.printPageRow, rowCount);
			this.printRow=this.printPageRow+rowCount;
			more=continued || this.printRow<this.grid.GridStructure.RootNodes.Count;
		}

		/// <summary>Ends printing; the next print starts at the first row.</summary>
		public void PrintEnd()
		{
			this.printRow=0;
			this.printPageRow=0;
		}

		/// <summary>Row height: the MinHeight of the first grid column's layout.</summary>
		internal int RowHeight
		{
			get
			{
				if(this.grid.Columns.Count==0)
					return 20;
				return this.grid.LayoutOf(this.grid.Columns[0]).MinHeight;
			}
		}

		internal void RaiseDateScalerDrawString(DateScaler scaler, DateScalerDrawStringEventArgs e)
		{
			if(this.OnDateScalerDrawString!=null)
				this.OnDateScalerDrawString(scaler, e);
		}

		/// <summary>Draws rowCount rows from firstRow into area, row 0 at its top.</summary>
		internal void DrawTimeItems(Graphics g, Rectangle area, int firstRow, int rowCount)
		{
			using(Brush back=new SolidBrush(this.timeItemArea.BackColor))
				g.FillRectangle(back, area);
			int rowHeight=this.RowHeight;
			if(this.DrawPyjamas)
			{
				for(int i=0;i<rowCount;i++)
				{
					if((firstRow+i)%2==1)
						Grid.FillGradient(g, new Rectangle(area.Left, area.Top+i*rowHeight, area.Width, rowHeight), this.PyjamasColor, this.PyjamasGradientColor);
				}
			}
			if(this.VerticalLines)
			{
				foreach(DateTime tick in this.dateScaler.Ticks(this.dateScaler.ResolutionFor(area.Width, false)))
				{
					int x=this.dateScaler.TimeToX(tick, area);
					g.DrawLine(SystemPens.ControlLight, x, area.Top, x, area.Bottom);
				}
			}
			for(int i=0;i<rowCount;i++)
			{
				foreach(TimeItem item in this.ItemsOfRow(firstRow+i))
				{
					Rectangle bar=this.BarBounds(item, area, area.Top+i*rowHeight);
					// Bars outside the span are squeezed to nothing at its edge.
					if(bar.Width<=0 || bar.Height<=0)
						continue;
					using(Brush brush=new LinearGradientBrush(bar, item.TimeItemLayout.Color, item.TimeItemLayout.GradientColor, LinearGradientMode.Vertical))
						g.FillRectangle(brush, bar);
					g.DrawRectangle(SystemPens.ControlDarkDark, bar.Left, bar.Top, bar.Width-1, bar.Height-1);
				}
			}
			int now=this.dateScaler.TimeToX(DateTime.Now, area);
			if(this.TodayLine && now>area.Left && now<area.Right)
				g.DrawLine(Pens.Red, now, area.Top, now, area.Bottom);
		}

		private Rectangle BarBounds(TimeItem item, Rectangle area, int rowTop)
		{
			int left=this.dateScaler.TimeToX(item.Start, area);
			int right=this.dateScaler.TimeToX(item.Stop, area);
			return new Rectangle(left, rowTop+3, right-left, this.RowHeight-6);
		}

		private List<TimeItem> ItemsOfRow(int row)
		{
			GanttRow ganttRow=this.grid.GridStructure.RootNodes[row].row;
			return ganttRow==null ? new List<TimeItem>() : ganttRow.Layers[0].TimeItems;
		}

		/// <summary>
		/// The area right of the grid and under the scaler where the bars are drawn. It raises the
		/// hover event while the mouse moves over a bar, and the double-click event.
		/// </summary>
		private class TimeArea : Control
		{
			private Gantt gantt;

			public TimeArea(Gantt gantt)
			{
				this.gantt=gantt;
				this.Dock=DockStyle.Fill;
				this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				this.gantt.DrawTimeItems(e.Graphics, this.ClientRectangle, 0, this.gantt.grid.GridStructure.RootNodes.Count);
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				TimeItem item=this.gantt.TimeItemFromPoint(e.X, e.Y);
				if(item!=null && this.gantt.OnTimeItem_Hoover!=null)
					this.gantt.OnTimeItem_Hoover(this.gantt, new TimeItemEventArgs(item));
			}

			protected override void OnDoubleClick(EventArgs e)
			{
				base.OnDoubleClick(e);
				if(this.gantt.OnTimeItemAreaDoubleClick!=null)
					this.gantt.OnTimeItemAreaDoubleClick(this.gantt, e);
			}
		}
	}

	public class TimeItemEventArgs : EventArgs
	{
		public readonly TimeItem TimeItem;

		public TimeItemEventArgs(TimeItem timeItem)
		{
			this.TimeItem=timeItem;
		}
	}

	/// <summary>The bars of one grid node; only layer 0 is drawn.</summary>
	public class GanttRow
	{
		public readonly Layer[] Layers;

		private GanttRow(Gantt gantt)
		{
			this.Layers=new Layer[] {new Layer(gantt)};
		}

		public static GanttRow FromGridNode(GridNode node)
		{
			if(node.row==null)
				node.row=new GanttRow(node.gantt);
			return node.row;
		}
	}

	public class Layer
	{
		internal List<TimeItem> TimeItems=new List<TimeItem>();
		private Gantt gantt;

		internal Layer(Gantt gantt)
		{
			this.gantt=gantt;
		}

		public TimeItem AddNewTimeItem()
		{
			TimeItem item=new TimeItem();
			this.TimeItems.Add(item);
			this.gantt.TimeItemArea.Invalidate();
			return item;
		}
	}

	/// <summary>A bar from Start to Stop, drawn in the colours of its TimeItemLayout.</summary>
	public class TimeItem
	{
		public DateTime Start;
		public DateTime Stop;
		public TimeItemLayout TimeItemLayout;
		public object UserReference;
	}

	/// <summary>
	/// Look of a bar: filled from Color at the top to GradientColor at the bottom. The Allow
	/// settings are kept; bars are not moved or resized with the mouse.
	/// </summary>
	public class TimeItemLayout
	{
		public TimeItemStyle TimeItemStyle;
		public BrushKind BrushKind;
		public Color Color=Color.CornflowerBlue;
		public Color GradientColor=Color.CornflowerBlue;
		public bool AllowChangeRow;
		public bool AllowResizeEast;
		public bool AllowResizeWest;
		public bool AllowMove;
	}

	public class TimeItemLayouts : List<TimeItemLayout>
	{
	}
}
