/*
 * Holds the XML data type names used for text, four-byte integer and date-time values.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
	/// <summary>
	/// Zusammenstellung der XML-DataTypes
	/// </summary>
	internal static class XmlDataTypes
	{

		#region Konstanten

		public const string STRING = "string";
		public const string INTEGER = "i4";
		public const string DATE = "datetime";

		#endregion Konstanten
	}
}
