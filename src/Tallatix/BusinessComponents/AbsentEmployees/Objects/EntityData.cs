/*
 * Three plain property bags implement the IData interfaces of the absence, substitution and
 * absence-type entities, so that such data can be built in memory. MiteinaustrEntity shows the
 * pattern: an entity keeps an IData object behind IEntityDataHandler.Data, and each of its
 * properties reads from or writes to that object. The classes here have only auto-properties, with
 * no checks, defaults or change tracking. Nullable members start as null and the non-nullable keys
 * start as 0, so a caller has to set every value that a consumer reads.
 */
namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    using System;
    using Valvavel.Core.Persistence;

    /// <summary>
    /// The data of an absence built in memory, not loaded from the database.
    /// </summary>
    public class UkfehlzeitEntityIData : UkfehlzeitEntity.IData
    {
        /// <summary>
        /// Starts as null. An entity of the kind MiteinaustrEntity shows returns _data.Handle from
        /// its Handle property, so it reports null until this is set.
        /// </summary>
        public IEntityHandle Handle { get; set; }

        /// <summary>
        /// This is the only non-nullable int in the class, so an unset instance has FehlzeitId 0
        /// rather than null.
        /// </summary>
        public int FehlzeitId { get; set; }

        /// <summary>
        /// This is nullable here, while ViewfehlzeitartalleEntityIData.FehlzeitartId is a plain
        /// int.
        /// </summary>
        public int? FehlzeitartId { get; set; }

        public int? MitarbeiterId { get; set; }

        public DateTime? Von { get; set; }

        public DateTime? Bis { get; set; }

        public int? Zeiteinheit { get; set; }

        public int? Gesamtzeit { get; set; }

        public string Zusatzangabe { get; set; }

        public string Notiz { get; set; }

        public DateTime? AngelegtAm { get; set; }

        public string AngelegtVon { get; set; }

        public DateTime? BearbeitetAm { get; set; }

        public string BearbeitetVon { get; set; }

        public int? Zugehoerigkeit { get; set; }

        public int? VisInfo { get; set; }

        public int? IstGeplant { get; set; }

        public double? Euctu1brutto { get; set; }

        public double? Euctu1pauschal { get; set; }

        public double? Euctu1svaganteil { get; set; }

        public double? Euctu2zuschuss { get; set; }

        public double? Euctu2pauschal { get; set; }

        public int? Flags { get; set; }

        public int? TextId { get; set; }

        public string szFlags { get; set; }

        public string KoalaGuid { get; set; }

        public int? VertreterCheck { get; set; }

        public int? MinBelCheck { get; set; }

        public int? Noau { get; set; }
    }

    /// <summary>
    /// The data of a substitution built in memory, not loaded from the database.
    /// </summary>
    public class VertreterEntityIData : VertreterEntity.IData
    {
        public IEntityHandle Handle { get; set; }

        /// <summary>
        /// The key is non-nullable and reads 0 until it is assigned.
        /// </summary>
        public int MitarbeiterVertrId { get; set; }

        public int? MitarbeiterId { get; set; }

        public int? VertreterId { get; set; }

        public DateTime? Von { get; set; }

        public DateTime? Bis { get; set; }

        public int? Staendig { get; set; }

        public string Stext { get; set; }

        /// <summary>
        /// This has the same name as UkfehlzeitEntityIData.FehlzeitId but is nullable, so a
        /// substitution can be built without it.
        /// </summary>
        public int? FehlzeitId { get; set; }

        public int? Default { get; set; }
    }

    /// <summary>
    /// The data of an absence type built in memory, not loaded from the database.
    /// </summary>
    public class ViewfehlzeitartalleEntityIData : ViewfehlzeitartalleEntity.IData
    {
        public IEntityHandle Handle { get; set; }

        /// <summary>
        /// FehlzeitartId and Typ are plain Int32 and read 0 when unset; every other member reads
        /// null.
        /// </summary>
        public Int32 FehlzeitartId { get; set; }

        public Int32? AuswirkungUrlaubskonto { get; set; }

        public Int32? AuswirkungGleitzeit { get; set; }

        public Int32 Typ { get; set; }

        public String Bezeichnung { get; set; }

        public String Kurzbezeichnung { get; set; }

        public Double? MaxTage { get; set; }

        public Int32? Hintergrundfarbe { get; set; }

        public Int32? Textfarbe { get; set; }

        public Int32? Fgeloescht { get; set; }

        public DateTime? AngelegtAm { get; set; }

        public DateTime? AngelegtVon { get; set; }

        public DateTime? BearbeitetAm { get; set; }

        public String BearbeitetVon { get; set; }

        public String Beschreibung { get; set; }

        public Int32? Fminbelcheck { get; set; }

        public Int32? Fvertretercheck { get; set; }

        public Int32? FehlzeitkategorienId { get; set; }

        public String BezeichnungKat { get; set; }

        public Int32? Fehlzeitartspezifikationid { get; set; }

        public Int32? Meldegrund1 { get; set; }

        public Int32? Meldegrund2 { get; set; }
    }
}
