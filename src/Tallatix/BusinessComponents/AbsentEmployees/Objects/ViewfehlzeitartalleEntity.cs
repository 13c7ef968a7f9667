using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
	///<summary>Entity zur Verwendung der Sicht "viewfehlzeitartalle".</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Tallatix EntityDesigner", "3.0")]
	public sealed class ViewfehlzeitartalleEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
	{
		private IData _data;

		private IEntityContext _context;
		private ViewfehlzeitartalleEntity() : this(null) {}
		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		private ViewfehlzeitartalleEntity(IEntityContext context)
		{
			_context = context;
		}

		IEntityData IEntityDataHandler.Data
		{
			get { return _data; }
			set { _data = (IData) value; }
		}

		IEntityContext IEntity.Context
		{
			get { return _context; }
		}

		///<summary>EntityHandle der Daten.</summary>
		public IEntityHandle Handle { get { return ((IEntityHandleProvider)_data).Handle; } }

		///<summary>Wert zur Eigenschaft FehlzeitartId.</summary>
		public Int32 FehlzeitartId { get { return _data.FehlzeitartId; } set { _data.FehlzeitartId = value; } }

		///<summary>Wert zur Eigenschaft AuswirkungUrlaubskonto.</summary>
		public Int32? AuswirkungUrlaubskonto { get { return _data.AuswirkungUrlaubskonto; } set { _data.AuswirkungUrlaubskonto = value; } }

		///<summary>Wert zur Eigenschaft AuswirkungGleitzeit.</summary>
		public Int32? AuswirkungGleitzeit { get { return _data.AuswirkungGleitzeit; } set { _data.AuswirkungGleitzeit = value; } }

		///<summary>Wert zur Eigenschaft Typ.</summary>
		public Int32 Typ { get { return _data.Typ; } set { _data.Typ = value; } }

		///<summary>Wert zur Eigenschaft Bezeichnung.</summary>
		public String Bezeichnung { get { return _data.Bezeichnung; } set { _data.Bezeichnung = value; } }

		///<summary>Wert zur Eigenschaft Kurzbezeichnung.</summary>
		public String Kurzbezeichnung { get { return _data.Kurzbezeichnung; } set { _data.Kurzbezeichnung = value; } }

		///<summary>Wert zur Eigenschaft MaxTage.</summary>
		public Double? MaxTage { get { return _data.MaxTage; } set { _data.MaxTage = value; } }

		///<summary>Wert zur Eigenschaft Hintergrundfarbe.</summary>
		public Int32? Hintergrundfarbe { get { return _data.Hintergrundfarbe; } set { _data.Hintergrundfarbe = value; } }

		///<summary>Wert zur Eigenschaft Textfarbe.</summary>
		public Int32? Textfarbe { get { return _data.Textfarbe; } set { _data.Textfarbe = value; } }

		///<summary>Wert zur Eigenschaft Fgeloescht.</summary>
		public Int32? Fgeloescht { get { return _data.Fgeloescht; } set { _data.Fgeloescht = value; } }

		///<summary>Wert zur Eigenschaft AngelegtAm.</summary>
		public DateTime? AngelegtAm { get { return _data.AngelegtAm; } set { _data.AngelegtAm = value; } }

		///<summary>Wert zur Eigenschaft AngelegtVon.</summary>
		public DateTime? AngelegtVon { get { return _data.AngelegtVon; } set { _data.AngelegtVon = value; } }

		///<summary>Wert zur Eigenschaft BearbeitetAm.</summary>
		public DateTime? BearbeitetAm { get { return _data.BearbeitetAm; } set { _data.BearbeitetAm = value; } }

		///<summary>Wert zur Eigenschaft BearbeitetVon.</summary>
		public String BearbeitetVon { get { return _data.BearbeitetVon; } set { _data.BearbeitetVon = value; } }

		///<summary>Wert zur Eigenschaft Beschreibung.</summary>
		public String Beschreibung { get { return _data.Beschreibung; } set { _data.Beschreibung = value; } }

		///<summary>Wert zur Eigenschaft Fminbelcheck.</summary>
		public Int32? Fminbelcheck { get { return _data.Fminbelcheck; } set { _data.Fminbelcheck = value; } }

		///<summary>Wert zur Eigenschaft Fvertretercheck.</summary>
		public Int32? Fvertretercheck { get { return _data.Fvertretercheck; } set { _data.Fvertretercheck = value; } }

		///<summary>Wert zur Eigenschaft FehlzeitkategorienId.</summary>
		public Int32? FehlzeitkategorienId { get { return _data.FehlzeitkategorienId; } set { _data.FehlzeitkategorienId = value; } }

		///<summary>Wert zur Eigenschaft BezeichnungKat.</summary>
		public String BezeichnungKat { get { return _data.BezeichnungKat; } set { _data.BezeichnungKat = value; } }

		///<summary>Wert zur Eigenschaft Fehlzeitartspezifikationid.</summary>
		public Int32? Fehlzeitartspezifikationid { get { return _data.Fehlzeitartspezifikationid; } set { _data.Fehlzeitartspezifikationid = value; } }

		///<summary>Wert zur Eigenschaft Meldegrund1.</summary>
		public Int32? Meldegrund1 { get { return _data.Meldegrund1; } set { _data.Meldegrund1 = value; } }

		///<summary>Wert zur Eigenschaft Meldegrund2.</summary>
		public Int32? Meldegrund2 { get { return _data.Meldegrund2; } set { _data.Meldegrund2 = value; } }

		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

		private IEntityManager<ViewfehlzeitartalleEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<ViewfehlzeitartalleEntity>(_context); } }

		private void ResetFehlzeitartId() { FehlzeitartId = 0; }
		private void ResetAuswirkungUrlaubskonto() { AuswirkungUrlaubskonto = 0; }
		private void ResetAuswirkungGleitzeit() { AuswirkungGleitzeit = 0; }
		private void ResetTyp() { Typ = 0; }
		private void ResetBezeichnung() { Bezeichnung = null; }
		private void ResetKurzbezeichnung() { Kurzbezeichnung = null; }
		private void ResetMaxTage() { MaxTage = 0.0; }
		private void ResetHintergrundfarbe() { Hintergrundfarbe = 0; }
		private void ResetTextfarbe() { Textfarbe = 0; }
		private void ResetFgeloescht() { Fgeloescht = 0; }
		private void ResetAngelegtAm() { AngelegtAm = new DateTime(); }
		private void ResetAngelegtVon() { AngelegtVon = new DateTime(); }
		private void ResetBearbeitetAm() { BearbeitetAm = new DateTime(); }
		private void ResetBearbeitetVon() { BearbeitetVon = null; }
		private void ResetBeschreibung() { Beschreibung = null; }
		private void ResetFminbelcheck() { Fminbelcheck = 0; }
		private void ResetFvertretercheck() { Fvertretercheck = 0; }
		private void ResetFehlzeitkategorienId() { FehlzeitkategorienId = 0; }
		private void ResetBezeichnungKat() { BezeichnungKat = null; }
		private void ResetFehlzeitartspezifikationid() { Fehlzeitartspezifikationid = 0; }
		private void ResetMeldegrund1() { Meldegrund1 = 0; }
		private void ResetMeldegrund2() { Meldegrund2 = 0; }

		///<summary>Beinhaltet die Feldinformationen vom Typ "ViewfehlzeitartalleEntity".</summary>
		public sealed class Fields
		{
			private Fields() {}
			private static IFieldInfo _fehlzeitartId = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "FehlzeitartId");

			///<summary>Liefert die Informationen zu der Eigenschaft FehlzeitartId.</summary>
			public static IFieldInfo FehlzeitartId { get { return _fehlzeitartId; } }
			private static IFieldInfo _auswirkungUrlaubskonto = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "AuswirkungUrlaubskonto");

			///<summary>Liefert die Informationen zu der Eigenschaft AuswirkungUrlaubskonto.</summary>
			public static IFieldInfo AuswirkungUrlaubskonto { get { return _auswirkungUrlaubskonto; } }
			private static IFieldInfo _auswirkungGleitzeit = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "AuswirkungGleitzeit");

			///<summary>Liefert die Informationen zu der Eigenschaft AuswirkungGleitzeit.</summary>
			public static IFieldInfo AuswirkungGleitzeit { get { return _auswirkungGleitzeit; } }
			private static IFieldInfo _typ = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Typ");

			///<summary>Liefert die Informationen zu der Eigenschaft Typ.</summary>
			public static IFieldInfo Typ { get { return _typ; } }
			private static IFieldInfo _bezeichnung = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Bezeichnung");

			///<summary>Liefert die Informationen zu der Eigenschaft Bezeichnung.</summary>
			public static IFieldInfo Bezeichnung { get { return _bezeichnung; } }
			private static IFieldInfo _kurzbezeichnung = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Kurzbezeichnung");

			///<summary>Liefert die Informationen zu der Eigenschaft Kurzbezeichnung.</summary>
			public static IFieldInfo Kurzbezeichnung { get { return _kurzbezeichnung; } }
			private static IFieldInfo _maxTage = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "MaxTage");

			///<summary>Liefert die Informationen zu der Eigenschaft MaxTage.</summary>
			public static IFieldInfo MaxTage { get { return _maxTage; } }
			private static IFieldInfo _hintergrundfarbe = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Hintergrundfarbe");

			///<summary>Liefert die Informationen zu der Eigenschaft Hintergrundfarbe.</summary>
			public static IFieldInfo Hintergrundfarbe { get { return _hintergrundfarbe; } }
			private static IFieldInfo _textfarbe = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Textfarbe");

			///<summary>Liefert die Informationen zu der Eigenschaft Textfarbe.</summary>
			public static IFieldInfo Textfarbe { get { return _textfarbe; } }
			private static IFieldInfo _fgeloescht = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Fgeloescht");

			///<summary>Liefert die Informationen zu der Eigenschaft Fgeloescht.</summary>
			public static IFieldInfo Fgeloescht { get { return _fgeloescht; } }
			private static IFieldInfo _angelegtAm = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "AngelegtAm");

			///<summary>Liefert die Informationen zu der Eigenschaft AngelegtAm.</summary>
			public static IFieldInfo AngelegtAm { get { return _angelegtAm; } }
			private static IFieldInfo _angelegtVon = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "AngelegtVon");

			///<summary>Liefert die Informationen zu der Eigenschaft AngelegtVon.</summary>
			public static IFieldInfo AngelegtVon { get { return _angelegtVon; } }
			private static IFieldInfo _bearbeitetAm = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "BearbeitetAm");

			///<summary>Liefert die Informationen zu der Eigenschaft BearbeitetAm.</summary>
			public static IFieldInfo BearbeitetAm { get { return _bearbeitetAm; } }
			private static IFieldInfo _bearbeitetVon = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "BearbeitetVon");

			///<summary>Liefert die Informationen zu der Eigenschaft BearbeitetVon.</summary>
			public static IFieldInfo BearbeitetVon { get { return _bearbeitetVon; } }
			private static IFieldInfo _beschreibung = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Beschreibung");

			///<summary>Liefert die Informationen zu der Eigenschaft Beschreibung.</summary>
			public static IFieldInfo Beschreibung { get { return _beschreibung; } }
			private static IFieldInfo _fminbelcheck = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Fminbelcheck");

			///<summary>Liefert die Informationen zu der Eigenschaft Fminbelcheck.</summary>
			public static IFieldInfo Fminbelcheck { get { return _fminbelcheck; } }
			private static IFieldInfo _fvertretercheck = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Fvertretercheck");

			///<summary>Liefert die Informationen zu der Eigenschaft Fvertretercheck.</summary>
			public static IFieldInfo Fvertretercheck { get { return _fvertretercheck; } }
			private static IFieldInfo _fehlzeitkategorienId = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "FehlzeitkategorienId");

			///<summary>Liefert die Informationen zu der Eigenschaft FehlzeitkategorienId.</summary>
			public static IFieldInfo FehlzeitkategorienId { get { return _fehlzeitkategorienId; } }
			private static IFieldInfo _bezeichnungKat = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "BezeichnungKat");

			///<summary>Liefert die Informationen zu der Eigenschaft BezeichnungKat.</summary>
			public static IFieldInfo BezeichnungKat { get { return _bezeichnungKat; } }
			private static IFieldInfo _fehlzeitartspezifikationid = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Fehlzeitartspezifikationid");

			///<summary>Liefert die Informationen zu der Eigenschaft Fehlzeitartspezifikationid.</summary>
			public static IFieldInfo Fehlzeitartspezifikationid { get { return _fehlzeitartspezifikationid; } }
			private static IFieldInfo _meldegrund1 = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Meldegrund1");

			///<summary>Liefert die Informationen zu der Eigenschaft Meldegrund1.</summary>
			public static IFieldInfo Meldegrund1 { get { return _meldegrund1; } }
			private static IFieldInfo _meldegrund2 = new FieldInfo(typeof(ViewfehlzeitartalleEntity), "Meldegrund2");

			///<summary>Liefert die Informationen zu der Eigenschaft Meldegrund2.</summary>
			public static IFieldInfo Meldegrund2 { get { return _meldegrund2; } }
			private static IFieldInfo[] _all = new IFieldInfo[] { _fehlzeitartId, _auswirkungUrlaubskonto, _auswirkungGleitzeit, _typ, _bezeichnung, _kurzbezeichnung, _maxTage, _hintergrundfarbe, _textfarbe, _fgeloescht, _angelegtAm, _angelegtVon, _bearbeitetAm, _bearbeitetVon, _beschreibung, _fminbelcheck, _fvertretercheck, _fehlzeitkategorienId, _bezeichnungKat, _fehlzeitartspezifikationid, _meldegrund1, _meldegrund2 };

			///<summary>Liefert alle Feldinformationen als Enumerable.</summary>
			public static IEnumerable<IFieldInfo> All { get { return _all; } }
		}

		///<summary>Beinhaltet die Relationsinformationen vom Enitytyp "ViewfehlzeitartalleEntity".</summary>
		public sealed class Relations
		{
			private Relations() {}
			private static IRelationInfo[] _all = new IRelationInfo[] {  };

			///<summary>Liefert alle Relationsinformationen als Enumerable.</summary>
			public static IEnumerable<IRelationInfo> All { get { return _all; } }
		}

		///<summary>Definition der Daten des Typs "ViewfehlzeitartalleEntity".</summary>
		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
		{
			///<summary>Wert zur Eigenschaft FehlzeitartId.</summary>
			Int32 FehlzeitartId { get; set; }
			///<summary>Wert zur Eigenschaft AuswirkungUrlaubskonto.</summary>
			Int32? AuswirkungUrlaubskonto { get; set; }
			///<summary>Wert zur Eigenschaft AuswirkungGleitzeit.</summary>
			Int32? AuswirkungGleitzeit { get; set; }
			///<summary>Wert zur Eigenschaft Typ.</summary>
			Int32 Typ { get; set; }
			///<summary>Wert zur Eigenschaft Bezeichnung.</summary>
			String Bezeichnung { get; set; }
			///<summary>Wert zur Eigenschaft Kurzbezeichnung.</summary>
			String Kurzbezeichnung { get; set; }
			///<summary>Wert zur Eigenschaft MaxTage.</summary>
			Double? MaxTage { get; set; }
			///<summary>Wert zur Eigenschaft Hintergrundfarbe.</summary>
			Int32? Hintergrundfarbe { get; set; }
			///<summary>Wert zur Eigenschaft Textfarbe.</summary>
			Int32? Textfarbe { get; set; }
			///<summary>Wert zur Eigenschaft Fgeloescht.</summary>
			Int32? Fgeloescht { get; set; }
			///<summary>Wert zur Eigenschaft AngelegtAm.</summary>
			DateTime? AngelegtAm { get; set; }
			///<summary>Wert zur Eigenschaft AngelegtVon.</summary>
			DateTime? AngelegtVon { get; set; }
			///<summary>Wert zur Eigenschaft BearbeitetAm.</summary>
			DateTime? BearbeitetAm { get; set; }
			///<summary>Wert zur Eigenschaft BearbeitetVon.</summary>
			String BearbeitetVon { get; set; }
			///<summary>Wert zur Eigenschaft Beschreibung.</summary>
			String Beschreibung { get; set; }
			///<summary>Wert zur Eigenschaft Fminbelcheck.</summary>
			Int32? Fminbelcheck { get; set; }
			///<summary>Wert zur Eigenschaft Fvertretercheck.</summary>
			Int32? Fvertretercheck { get; set; }
			///<summary>Wert zur Eigenschaft FehlzeitkategorienId.</summary>
			Int32? FehlzeitkategorienId { get; set; }
			///<summary>Wert zur Eigenschaft BezeichnungKat.</summary>
			String BezeichnungKat { get; set; }
			///<summary>Wert zur Eigenschaft Fehlzeitartspezifikationid.</summary>
			Int32? Fehlzeitartspezifikationid { get; set; }
			///<summary>Wert zur Eigenschaft Meldegrund1.</summary>
			Int32? Meldegrund1 { get; set; }
			///<summary>Wert zur Eigenschaft Meldegrund2.</summary>
			Int32? Meldegrund2 { get; set; }
		}
	}
}
