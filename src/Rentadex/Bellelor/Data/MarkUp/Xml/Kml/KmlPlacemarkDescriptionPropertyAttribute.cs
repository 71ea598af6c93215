/*
 * A data-free marker attribute for properties, allowed at most once per property and marked
 * inheritable.
 */
using System;

namespace Rentadex.Bellelor.Data.MarkUp.Xml.Kml
{
	[AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
	public sealed class KmlPlacemarkDescriptionPropertyAttribute : Attribute
	{
		public KmlPlacemarkDescriptionPropertyAttribute()
		{ 
		}
	}
}
