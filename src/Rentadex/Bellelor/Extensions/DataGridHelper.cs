/*
 * Returns a DataGridView row cell's value, found by the exact header text of the column that owns
 * it.
 */
using System.Windows.Forms;
using System.Linq;

namespace Rentadex.Bellelor.Extensions
{
	public static class DataGridHelper
	{
		public static object GetCellValueFromColumnHeader(this DataGridViewCellCollection CellCollection,
															string HeaderText)
		{
			// First throws when no header matches; if headers repeat, the earliest matching cell
			// in the collection wins.
			return (from c in CellCollection.Cast<DataGridViewCell>()
				 where c.OwningColumn.HeaderText == HeaderText
				 select c).First().Value;
		}
	}
}
