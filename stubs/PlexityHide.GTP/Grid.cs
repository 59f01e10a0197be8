// Stand-in for the PlexityHide Gantt control (PlexityHide.GTP), a commercial component that is not
// in any registry: the grid at the chart's left, with its rows (root nodes), columns and cell
// layouts. Only what FrmPlanOutputScheduleViewer sets and calls is here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
	public enum CellType
	{
		Text
	}

	/// <summary>
	/// The grid: a header as high as the date scaler, then one row per root node showing its cells
	/// in the columns, each column drawn with the cell layout named by its LayoutName. The data
	/// source settings are kept only; rows come from RootNodes.
	/// </summary>
	public class Grid : Control
	{
		public bool AutoCreateColumnsFromDataset;
		public BorderStyle BorderStyle;
		/// <summary>Colour below the last row.</summary>
		public Color BottomColor=SystemColors.Window;
		/// <summary>Every second row is filled from PyjamasColor to PyjamasGradientColor.</summary>
		public bool DrawPyjamas;
		public bool HasHeader=true;
		public ImageList ImageList;
		public Color PyjamasColor=SystemColors.ControlLight;
		public Color PyjamasGradientColor=SystemColors.ControlLightLight;
		public string RootNodes_DataMember;
		public object RootNodes_DataSource;
		public object RootNodes_DataSourceList;

		private Gantt gantt;
		private GridStructure gridStructure;
		private GridColumns columns=new GridColumns();
		private CellLayouts cellLayouts=new CellLayouts();
		private CellLayout defaultLayout=new CellLayout();

		internal Grid(Gantt gantt)
		{
			this.gantt=gantt;
			this.gridStructure=new GridStructure(gantt);
			this.Dock=DockStyle.Left;
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public GridStructure GridStructure
		{
			get { return this.gridStructure; }
		}

		public GridColumns Columns
		{
			get { return this.columns; }
		}

		public CellLayouts CellLayouts
		{
			get { return this.cellLayouts; }
		}

		/// <summary>The layout whose Name is the column's LayoutName, or a plain one.</summary>
		internal CellLayout LayoutOf(GridColumn column)
		{
			foreach(CellLayout layout in this.cellLayouts)
			{
				if(layout.Name==column.LayoutName)
					return layout;
			}
			return this.defaultLayout;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			this.Draw(e.Graphics, this.ClientRectangle, this.gantt.DateScalerHeight, 0, this.gridStructure.RootNodes.Count);
		}

		/// <summary>Draws the header headerHeight high, then rowCount rows from firstRow.</summary>
		internal void Draw(Graphics g, Rectangle area, int headerHeight, int firstRow, int rowCount)
		{
			using(Brush bottom=new SolidBrush(this.BottomColor))
				g.FillRectangle(bottom, area);
			int rowHeight=this.gantt.RowHeight;
			int left=area.Left;
			for(int c=0;c<this.columns.Count;c++)
			{
				GridColumn column=this.columns[c];
				CellLayout layout=this.LayoutOf(column);
				if(this.HasHeader)
				{
					Rectangle header=new Rectangle(left, area.Top, column.Width, headerHeight);
					FillGradient(g, header, layout.HeaderBackgroundColor, layout.HeaderBackgroundGradiantColor);
					g.DrawRectangle(SystemPens.ControlDark, header.Left, header.Top, header.Width-1, header.Height-1);
					layout.DrawText(g, column.Title, header);
				}
				for(int i=0;i<rowCount;i++)
				{
					Rectangle cell=new Rectangle(left, area.Top+headerHeight+i*rowHeight, column.Width, rowHeight);
					if(this.DrawPyjamas && (firstRow+i)%2==1)
						FillGradient(g, cell, this.PyjamasColor, this.PyjamasGradientColor);
					else
					{
						using(Brush back=new SolidBrush(this.BackColor))
							g.FillRectangle(back, cell);
					}
					layout.DrawText(g, Convert.ToString(this.gridStructure.RootNodes[firstRow+i].GetCell(c).Content.Value), cell);
					layout.DrawLines(g, cell);
				}
				left+=column.Width;
			}
		}

		/// <summary>Fills bounds from color at the left to gradientColor at the right.</summary>
		internal static void FillGradient(Graphics g, Rectangle bounds, Color color, Color gradientColor)
		{
			using(Brush brush=new LinearGradientBrush(bounds, color, gradientColor, LinearGradientMode.Horizontal))
				g.FillRectangle(brush, bounds);
		}
	}

	public class GridStructure
	{
		public readonly GridNodes RootNodes;

		internal GridStructure(Gantt gantt)
		{
			this.RootNodes=new GridNodes(gantt);
		}
	}

	/// <summary>The rows of the grid, and so of the chart.</summary>
	public class GridNodes
	{
		private Gantt gantt;
		private List<GridNode> nodes=new List<GridNode>();

		internal GridNodes(Gantt gantt)
		{
			this.gantt=gantt;
		}

		public int Count
		{
			get { return this.nodes.Count; }
		}

		public GridNode this[int index]
		{
			get { return this.nodes[index]; }
		}

		public GridNode AddNode()
		{
			GridNode node=new GridNode(this.gantt);
			this.nodes.Add(node);
			this.gantt.Invalidate(true);
			return node;
		}

		public void Clear()
		{
			this.nodes.Clear();
			this.gantt.Invalidate(true);
		}

		internal int IndexOf(GridNode node)
		{
			return this.nodes.IndexOf(node);
		}
	}

	public class GridNode
	{
		internal Gantt gantt;
		internal GanttRow row;
		private List<Cell> cells=new List<Cell>();

		internal GridNode(Gantt gantt)
		{
			this.gantt=gantt;
		}

		/// <summary>The cell in column index, made when first asked for.</summary>
		public Cell GetCell(int index)
		{
			while(this.cells.Count<=index)
				this.cells.Add(new Cell());
			return this.cells[index];
		}
	}

	public class Cell
	{
		public readonly CellContent Content=new CellContent();
	}

	public class CellContent
	{
		public object Value;
	}

	/// <summary>A grid column; ReadOnly and AllowResize are kept, cells are not edited or resized.</summary>
	public class GridColumn
	{
		public string Title;
		public string LayoutName;
		public int Width=100;
		public bool ReadOnly;
		public bool AllowResize;
	}

	public class GridColumns : List<GridColumn>
	{
		/// <summary>Adds a column at the right; cells are drawn as text.</summary>
		public GridColumn AddNew(CellType cellType)
		{
			GridColumn column=new GridColumn();
			this.Add(column);
			return column;
		}
	}

	/// <summary>Look of the cells and header of the columns whose LayoutName is Name.</summary>
	public class CellLayout
	{
		public string Name;
		public int MinHeight=20;
		public Font Font=Control.DefaultFont;
		public Color FontColor=Color.Black;
		public StringAlignment HorzAlign=StringAlignment.Near;
		public StringAlignment VertAlign=StringAlignment.Center;
		public Color HeaderBackgroundColor=SystemColors.Control;
		public Color HeaderBackgroundGradiantColor=SystemColors.Control;
		public CellLine LineRight=new CellLine();
		public CellLine LineTop=new CellLine();
		public CellLine LineBottom=new CellLine();

		internal void DrawText(Graphics g, string text, Rectangle bounds)
		{
			using(Brush brush=new SolidBrush(this.FontColor))
			using(StringFormat format=new StringFormat(StringFormatFlags.NoWrap))
			{
				format.Alignment=this.HorzAlign;
				format.LineAlignment=this.VertAlign;
				format.Trimming=StringTrimming.EllipsisCharacter;
				g.DrawString(text, this.Font, brush, new Rectangle(bounds.Left+2, bounds.Top, bounds.Width-4, bounds.Height), format);
			}
		}

		internal void DrawLines(Graphics g, Rectangle bounds)
		{
			if(this.LineTop.Use)
				this.LineTop.Draw(g, bounds.Left, bounds.Top, bounds.Right-1, bounds.Top);
			if(this.LineBottom.Use)
				this.LineBottom.Draw(g, bounds.Left, bounds.Bottom-1, bounds.Right-1, bounds.Bottom-1);
			if(this.LineRight.Use)
				this.LineRight.Draw(g, bounds.Right-1, bounds.Top, bounds.Right-1, bounds.Bottom-1);
		}
	}

	/// <summary>A border line of a cell, drawn in Color when Use is set.</summary>
	public class CellLine
	{
		public bool Use=true;
		public Color Color=SystemColors.ControlDark;

		internal void Draw(Graphics g, int x1, int y1, int x2, int y2)
		{
			using(Pen pen=new Pen(this.Color))
				g.DrawLine(pen, x1, y1, x2, y2);
		}
	}

	public class CellLayouts : List<CellLayout>
	{
	}
}
