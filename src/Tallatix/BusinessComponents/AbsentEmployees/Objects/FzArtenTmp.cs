namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
	/// <summary>
	/// Listet die Id's der Datenzeilen in 
	/// der FehlzeitartenTable auf, die im System vorkommen
	/// </summary>
	internal enum FzArtenTmp
	{
		/// <summary>
		/// Id des Freizeitausgleichs wegen Arbeitszeitverkürzung in der FehlzeitartenTable
		/// </summary>
		FreiByAZP = 1,
		/// <summary>
		/// Id des Feiertags in der FehlzeitartenTable
		/// </summary>
		Holiday = 2
	}
}
