using System;
using System.Linq;

namespace MRXManager.MRXData
{
	/// <summary>
	/// One name/value pair taken from an eCert "H," line.
	/// </summary>
	public class eCertCSVHeader
	{
		public String Name { get; set; }

		public String Value { get; set; }

		public eCertCSVHeader() { }

		/// <summary>
		/// Create eCertCSVHeader from an LRR eCert row of header data
		/// </summary>
		public eCertCSVHeader(String csvDataline)
		{
			// Lines of two characters or fewer leave Name and Value null.
			if (csvDataline.Length > 2)
			{
				if (csvDataline.StartsWith("H,") || csvDataline.StartsWith("h,"))
				{
					// Strip the first two characters off, as these are indicators for 'Header'
					csvDataline = csvDataline.Substring(2);
				}

				String[] headerCols = csvDataline.Split(',');

				// Only a line with exactly two columns is accepted. A value that contains a comma
				// leaves both properties null.
				if (headerCols.Length == 2)
				{
					Name = headerCols[0];
					Value = headerCols[1];
				}
			}
		}
	}
}
