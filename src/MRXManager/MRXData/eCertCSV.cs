/*
 * Collects header entries keyed by lower-cased name, which makes name lookups case-insensitive and
 * turns away null, unnamed or duplicate headers. Tables are stored under fresh GUID strings, so
 * each added table is kept, and they are read back by position in the dictionary's value order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MRXManager.MRXData
{
    public class eCertCSV
    {
	    private Dictionary<String, eCertCSVHeader> _headers = new Dictionary<string, eCertCSVHeader>();
	    private Dictionary<String, eCertCSVTable> _tables = new Dictionary<string, eCertCSVTable>();

		public ReadOnlyCollection<eCertCSVHeader> Headers { get { return new ReadOnlyCollection<eCertCSVHeader>(_headers.Values.ToList()); } }

		public Boolean AddHeading(eCertCSVHeader header)
		{
			if(header != null && !String.IsNullOrEmpty(header.Name) && !_headers.ContainsKey(header.Name.ToLower()))
			{
				_headers.Add(header.Name.ToLower(), header);
				return true;
			}

			return false;
		}

		public void AddTable(eCertCSVTable table)
		{
			_tables.Add(Guid.NewGuid().ToString("N"), table);
		}

		public eCertCSVHeader GetHeadingByName(String name)
		{
			if(_headers.ContainsKey(name.ToLower()))
			{
				return _headers[name.ToLower()];
			}
			return null;
		}

		public eCertCSVTable GetTableByIndex(Int32 index)
		{
			// A negative index passes this check, and ElementAt then throws an
			// ArgumentOutOfRangeException.
			if(index < _tables.Values.Count)
			{
				return _tables.Values.ElementAt(index);
			}
			return null;
		}
    }
}
