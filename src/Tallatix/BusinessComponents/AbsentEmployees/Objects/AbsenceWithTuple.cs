namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    using System;

    /// <summary>
    /// Arbeitnehmer mit Abwesenheitszeit
    /// </summary>
    /// <remarks>
    /// Klasse wird lokal instanziert und dann von der GetAbsentEmployees-Methode verwendet
    /// </remarks>
    internal class AbsenceWithTuple
    {
        /// <summary>
        /// Public field rather than a property, and null until assigned; the constructor does not
        /// create it.
        /// </summary>
        public System.Tuple<bool, bool> TheTuple;

        /// <summary>
        /// The absence record paired with TheTuple; null until set by the code that builds this
        /// object.
        /// </summary>
        public UkfehlzeitEntityIData Absence { get; set; }

        public AbsenceWithTuple()
        {
        }
    }
}
