using System;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// Used by JSONValue to determine its type.
	/// </summary>
	public enum JSONValueType
	{
		/// <summary>
		/// String is the first member, so an unassigned JSONValueType reads as String.
		/// </summary>
		String,
		Number,
		Object,
		Array,
		Boolean,
		Null
	}
}
