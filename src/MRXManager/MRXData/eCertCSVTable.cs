using System;
using System.Collections.Generic;
using System.Linq;

namespace MRXManager.MRXData
{
	/// <summary>
	/// One table from an eCert CSV file: a heading list built from a "T," line, plus the rows that
	/// belong to it.
	/// </summary>
	public class eCertCSVTable
	{
		public List<String> Headings { get; } = new List<string>();
		public List<eCertCSVTableRow> Rows { get; set; } = new List<eCertCSVTableRow>();

		public eCertCSVTable() { }
		/// <summary>
		/// Create a new eCertCSVTable object using the provided dataline from an LRR eCert file to build the headings
		/// </summary>
		/// <param name="csvDataline">The data line containing the column names</param>
		public eCertCSVTable(String csvDataline)
		{
			// Lines of two characters or fewer leave Headings empty. A null line throws.
			if(csvDataline.Length > 2)
			{
				if(csvDataline.StartsWith("T,") || csvDataline.StartsWith("t,"))
				{
					// Strip off the first two characters as these are just an indicator for 'Table'
					csvDataline = csvDataline.Substring(2);
				}


				// Splits on every comma, so empty columns produce empty headings.
				Headings.AddRange(csvDataline.Split(','));
			}
		}
	}
}
