/*
 * Checks the three list-view column comparers on the second column of two-column items. Dates
 * compare by their parsed value rather than their text, integers compare by number even with group
 * separators, and strings compare alphabetically. Descending reverses the date and string results.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class ComparerTests
	{
		/// <summary>
		/// Column 0 holds a filler "x", so each comparer is built with column index 1 to reach the
		/// text under test.
		/// </summary>
		private static ListViewItem Item(string text)
		{
			return new ListViewItem(new string[] { "x", text });
		}

		[Fact]
		public void DateComparerOrdersArrivalTimesAndFileDatesByDateNotText()
		{
			Common.ListViewItemDateComparer ascending = new Common.ListViewItemDateComparer(1, SortOrder.Ascending);
			// "09.01.2027" sorts before "10.12.2026" as text but after it as a date.
			Assert.True(ascending.Compare(Item("10.12.2026 08:00"), Item("09.01.2027 07:00")) < 0);
			// ToString uses the current culture, so these strings take whatever form the local
			// date format gives rather than a fixed pattern.
			string earlier = new DateTime(2026, 12, 2, 9, 0, 0).ToString();
			string later = new DateTime(2026, 12, 10, 8, 0, 0).ToString();
			Assert.True(ascending.Compare(Item(earlier), Item(later)) < 0);
			Common.ListViewItemDateComparer descending = new Common.ListViewItemDateComparer(1, SortOrder.Descending);
			Assert.True(descending.Compare(Item(earlier), Item(later)) > 0);
		}

		[Fact]
		public void IntComparerOrdersKilobyteCountsWithGroupSeparators()
		{
			Common.ListViewItemIntComparer ascending = new Common.ListViewItemIntComparer(1, SortOrder.Ascending);
			// With "N0", 1234 gains a group separator in cultures that use one (1,234 in en-US).
			// The assertion requires 9 to sort before it, which plain text order would not give
			// because '9' sorts after '1'.
			string large = 1234.ToString("N0");
			Assert.True(ascending.Compare(Item("9"), Item(large)) < 0);
			Assert.True(ascending.Compare(Item("10"), Item("9")) > 0);
		}

		[Fact]
		public void StringComparerFollowsSortOrder()
		{
			Assert.True(new Common.ListViewItemStringComparer(1, SortOrder.Ascending).Compare(Item("Error"), Item("Warning")) < 0);
			Assert.True(new Common.ListViewItemStringComparer(1, SortOrder.Descending).Compare(Item("Error"), Item("Warning")) > 0);
		}
	}
}
