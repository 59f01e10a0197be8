using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace KocSistem.Windows.Forms
{
	public enum ButtonScheme
	{
		WindowsBlue
	}

	public enum ButtonShape
	{
		Rectangle,
		Oval
	}

	public enum PanelScheme
	{
		Default
	}

	/// <summary>
	/// Button of the company's look, drawn by itself: a face shaded from white to light steel blue
	/// (the other way round while pressed), an ellipse when Shape is Oval, with the image and the
	/// text on it. AdjustImageLocation moves the image from where ImageAlign puts it.
	/// </summary>
	public class KSButton : System.Windows.Forms.Button
	{
		public Point AdjustImageLocation=Point.Empty;
		public ButtonScheme Scheme=ButtonScheme.WindowsBlue;
		public ButtonShape Shape=ButtonShape.Rectangle;
		private bool pressed;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.pressed=true;
			this.Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			this.pressed=false;
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g=e.Graphics;
			Rectangle face=new Rectangle(0, 0, this.Width-1, this.Height-1);
			this.OnPaintBackground(e);
			g.SmoothingMode=SmoothingMode.AntiAlias;
			using(GraphicsPath path=new GraphicsPath())
			using(Brush brush=new LinearGradientBrush(face, this.pressed ? Color.LightSteelBlue : Color.White, this.pressed ? Color.White : Color.LightSteelBlue, LinearGradientMode.Vertical))
			{
				if(this.Shape==ButtonShape.Oval)
					path.AddEllipse(face);
				else
					path.AddRectangle(face);
				g.FillPath(brush, path);
				g.DrawPath(this.Focused ? Pens.Navy : Pens.SteelBlue, path);
			}
			if(this.Image!=null)
			{
				int x=this.ImageAlign==ContentAlignment.MiddleLeft ? 4 : (this.Width-this.Image.Width)/2;
				g.DrawImage(this.Image, x+this.AdjustImageLocation.X, (this.Height-this.Image.Height)/2+this.AdjustImageLocation.Y);
			}
			using(Brush text=new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
			using(StringFormat format=new StringFormat())
			{
				format.Alignment=StringAlignment.Center;
				format.LineAlignment=StringAlignment.Center;
				g.DrawString(this.Text, this.Font, text, face, format);
			}
		}
	}

	public class KSCheckBox : System.Windows.Forms.CheckBox
	{
	}

	public class KSRadioButton : System.Windows.Forms.RadioButton
	{
	}

	public class KSComboBox : System.Windows.Forms.ComboBox
	{
	}

	/// <summary>
	/// Panel of the company's look: with DefaultScheme set, its background runs from white at the
	/// top to light steel blue at the bottom, behind transparent child controls.
	/// </summary>
	public class KSPanel : System.Windows.Forms.Panel
	{
		public PanelScheme Scheme=PanelScheme.Default;
		private bool defaultScheme;

		public KSPanel()
		{
			// The gradient spans the whole panel, so it is drawn again on each resize.
			this.ResizeRedraw=true;
		}

		public bool DefaultScheme
		{
			get { return this.defaultScheme; }
			set
			{
				this.defaultScheme=value;
				this.Invalidate();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if(!this.defaultScheme)
			{
				base.OnPaintBackground(e);
				return;
			}
			using(Brush brush=new LinearGradientBrush(this.ClientRectangle, Color.White, Color.LightSteelBlue, LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
		}
	}
}
