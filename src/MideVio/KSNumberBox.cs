using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MideVio.Windows.Forms
{
	/// <summary>
	/// Text box for decimal numbers. Value is 0 while the box is empty.
	/// </summary>
	public class KSNumberBox : TextBox
	{
		private int decimalDigits;
		private bool isRequired;
		private string requiredWarning;

		public KSNumberBox(IContainer container)
		{
			container.Add(this);
		}

		public int DecimalDigits
		{
			get { return decimalDigits; }
			set { decimalDigits = value; }
		}

		public bool IsRequired
		{
			get { return isRequired; }
			set { isRequired = value; }
		}

		public string RequiredWarning
		{
			get { return requiredWarning; }
			set { requiredWarning = value; }
		}

		public decimal Value
		{
			get
			{
				if(Text.Trim().Equals(string.Empty))
					return 0;
				return decimal.Parse(Text.Trim(), NumberStyles.Number);
			}
		}

		/// <summary>
		/// Only digits, and the decimal separator when DecimalDigits allows decimals, can be typed.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(decimalDigits > 0 && decimalSeparator.IndexOf(e.KeyChar) != -1))
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
