namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    /// <summary>
    /// Informationen des Mitarbeiters
    /// </summary>
    internal enum KommIDs : int
    {
        /// <summary>
        /// Id der Privatenummer in Kommunikation
        /// </summary>
        privatetel = 1,    // Privatetelefonnummer
        /// <summary>
        /// Id der Firmennummer in Kommunikation
        /// </summary>
        companytel = 3,   // Dienstliche Telefonnummer
        /// <summary>
        /// Id der Privaten E-Mail in Kommunikation
        /// </summary>
        privateemail = 7, // private EMail
        /// <summary>
        /// Id der Firmen E-Mail in Kommunikation
        /// </summary>
        companyemail = 8  // Dienstliche EMail
    }
}
