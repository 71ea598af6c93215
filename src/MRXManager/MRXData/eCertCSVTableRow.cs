using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;

namespace MRXManager.MRXData
{
	/// <summary>
	/// One data line of an eCert CSV table: its values keyed by the table's headings. The values
	/// are read as dynamic members (row.FREQUENCY), by heading (row["blue/red"]) or as a dictionary;
	/// headings are matched without regard to case.
	/// </summary>
	public class eCertCSVTableRow : DynamicObject, IDictionary<String, Object>
	{
		private readonly Dictionary<String, Object> _values = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Create an eCertCSVTableRow from a data line of an LRR eCert table, pairing its columns
		/// with the table's headings in order. Columns beyond the headings are dropped, and headings
		/// beyond the columns are left out of the row.
		/// </summary>
		/// <param name="headings">The table's column names</param>
		/// <param name="csvDataline">The data line holding the column values</param>
		public eCertCSVTableRow(IList<String> headings, String csvDataline)
		{
			String[] columns = csvDataline.Split(',');

			for (Int32 index = 0; index < headings.Count && index < columns.Length; index++)
			{
				// A heading that appears twice keeps its first value.
				if (!_values.ContainsKey(headings[index]))
				{
					_values.Add(headings[index], columns[index]);
				}
			}
		}

		public Object this[String key]
		{
			get { return _values[key]; }
			set { _values[key] = value; }
		}

		public ICollection<String> Keys { get { return _values.Keys; } }

		public ICollection<Object> Values { get { return _values.Values; } }

		public Int32 Count { get { return _values.Count; } }

		public Boolean IsReadOnly { get { return false; } }

		public override Boolean TryGetMember(GetMemberBinder binder, out Object result)
		{
			// A member named after no heading is reported as missing, which the runtime binder
			// turns into a RuntimeBinderException.
			return _values.TryGetValue(binder.Name, out result);
		}

		public void Add(String key, Object value)
		{
			_values.Add(key, value);
		}

		public void Add(KeyValuePair<String, Object> item)
		{
			_values.Add(item.Key, item.Value);
		}

		public Boolean ContainsKey(String key)
		{
			return _values.ContainsKey(key);
		}

		public Boolean Contains(KeyValuePair<String, Object> item)
		{
			return ((ICollection<KeyValuePair<String, Object>>)_values).Contains(item);
		}

		public Boolean TryGetValue(String key, out Object value)
		{
			return _values.TryGetValue(key, out value);
		}

		public Boolean Remove(String key)
		{
			return _values.Remove(key);
		}

		public Boolean Remove(KeyValuePair<String, Object> item)
		{
			return ((ICollection<KeyValuePair<String, Object>>)_values).Remove(item);
		}

		public void Clear()
		{
			_values.Clear();
		}

		public void CopyTo(KeyValuePair<String, Object>[] array, Int32 arrayIndex)
		{
			((ICollection<KeyValuePair<String, Object>>)_values).CopyTo(array, arrayIndex);
		}

		public IEnumerator<KeyValuePair<String, Object>> GetEnumerator()
		{
			return _values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _values.GetEnumerator();
		}
	}
}
