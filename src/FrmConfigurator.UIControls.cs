using System;
using System.Data;
using System.Windows.Forms;

using Configuration = MideVio.Neo.SharedLibrary.Configuration;

namespace NeoTestAdminConsole
{
	public partial class FrmConfigurator
	{
		/// <summary>
		/// Fills the combos the designer leaves empty. It runs before btnReadConfiguration_Click,
		/// which selects the stored values in them.
		/// </summary>
		private void InitializeUIControls()
		{
			cmbOrderFulfillmentRule.Items.AddRange(Enum.GetNames(typeof(Configuration.OrderFulfillmentRuleType)));
			cmbPriority.Items.AddRange(Enum.GetNames(typeof(Configuration.PriorityType)));
			cmbCplexSolverEmphasis.Items.AddRange(Enum.GetNames(typeof(Configuration.SolverEmphasis)));

			// SelectedValue of the language combo is the culture name kept in AppLanguage.
			DataTable languages = new DataTable();
			languages.Columns.Add("Name", typeof(string));
			languages.Columns.Add("Culture", typeof(string));
			languages.Rows.Add(new object[] { "English", "en-US" });
			languages.Rows.Add(new object[] { "Turkish", "tr-TR" });
			cmbAppLanguage.DataSource = languages;
			cmbAppLanguage.DisplayMember = "Name";
			cmbAppLanguage.ValueMember = "Culture";

			// The same range CheckValidity enforces.
			lblCplexIntegralityToleranceDescription.Text = string.Format(lblCplexIntegralityToleranceDescription.Text, 0, 0.5);
		}
	}
}
