-- Schema of the "Global" and "Company" databases (one file may hold both).

-- Global
CREATE TABLE LXG_USER (USER_ID INTEGER PRIMARY KEY, USER_NAME TEXT, PASSWORD TEXT, HTR INTEGER, OUSER INTEGER, PWD_MUST_CHANGE INTEGER, MITARBEITER_ID INTEGER);
CREATE TABLE LXG_USERRIGHT (USER_ID INTEGER, RIGHT_ID INTEGER, RIGHT_VALUE INTEGER, IS_GROUP INTEGER);

-- Company
CREATE TABLE LX_Firma (szName TEXT);
CREATE TABLE LX_MITARBEITER (lID_Mitarbeiter INTEGER PRIMARY KEY, szPersonalnummer TEXT, szName TEXT, szVorname TEXT, datGeburtsdatum TEXT, lID_BStaette INTEGER, lID_Vorgesetzter INTEGER, bGeloescht INTEGER DEFAULT 0, bGesperrt INTEGER DEFAULT 0, szUrlaubsgruppe TEXT, lFzArtZu INTEGER DEFAULT 0);
CREATE TABLE LX_MIT_EINAUSTR (lID_MitEinAustr INTEGER PRIMARY KEY, lid_Mitarbeiter INTEGER, datEintritt TEXT, datAustritt TEXT);
CREATE TABLE LX_FEHLZEITART (lID_Fehlzeitart INTEGER PRIMARY KEY, szBezeichnung TEXT, szKurzbezeichnung TEXT, lTyp INTEGER DEFAULT 0, bOnline INTEGER DEFAULT 0, Fvertretercheck INTEGER DEFAULT 0);
CREATE TABLE LX_FEIERTAG (lID_Feiertag INTEGER PRIMARY KEY, szName TEXT, datDatum TEXT, bVormittag INTEGER DEFAULT 0, bNachmittag INTEGER DEFAULT 0, bUserdefined INTEGER DEFAULT 0, lID_Bundesland INTEGER, lID_Besitzer INTEGER);
CREATE TABLE UK_GRUPPE (GruppeId INTEGER PRIMARY KEY, Name TEXT, Kurzname TEXT, Beschreibung TEXT, ObergruppeId INTEGER);
CREATE TABLE UK_MITGRUPPE (Id INTEGER PRIMARY KEY, MitarbeiterId INTEGER, GruppeId INTEGER, FlagStammgruppe INTEGER DEFAULT 0);
CREATE TABLE UK_MITKOMM (Id INTEGER PRIMARY KEY, BesitzerId INTEGER, KommTypId INTEGER, KommText TEXT);
CREATE TABLE UK_FIRMENOPTIONEN (szOption TEXT PRIMARY KEY, szWert TEXT);
CREATE TABLE UK_ARBEITSPROFIL (ArbeitsprofilId INTEGER PRIMARY KEY, MitarbeiterId INTEGER, ArbeitstageProWoche REAL, ArbeitszeitProWocheMinuten INTEGER,
  MontagVorNach INTEGER, DienstagVorNach INTEGER, MittwochVorNach INTEGER, DonnerstagVorNach INTEGER, FreitagVorNach INTEGER, SamstagVorNach INTEGER, SonntagVorNach INTEGER,
  MontagSollMinuten INTEGER, DienstagSollMinuten INTEGER, MittwochSollMinuten INTEGER, DonnerstagSollMinuten INTEGER, FreitagSollMinuten INTEGER, SamstagSollMinuten INTEGER, SonntagSollMinuten INTEGER,
  TageMode INTEGER, GueltigVon TEXT, GueltigBis TEXT, AngelegtAm TEXT, AngelegtVon TEXT, BearbeitetAm TEXT, BearbeitetVon TEXT, SchwerB INTEGER);
CREATE TABLE UK_FEHLZEIT (FehlzeitId INTEGER PRIMARY KEY, FehlzeitartId INTEGER, MitarbeiterId INTEGER, Von TEXT, Bis TEXT, Zeiteinheit INTEGER DEFAULT 1, Gesamtzeit INTEGER,
  Zusatzangabe TEXT, Notiz TEXT, AngelegtAm TEXT, AngelegtVon TEXT, BearbeitetAm TEXT, BearbeitetVon TEXT, Zugehoerigkeit INTEGER, VisInfo INTEGER, IstGeplant INTEGER DEFAULT 0,
  Euctu1brutto REAL, Euctu1pauschal REAL, Euctu1svaganteil REAL, Euctu2zuschuss REAL, Euctu2pauschal REAL, Flags INTEGER, TextId INTEGER, szFlags TEXT, KoalaGuid TEXT,
  VertreterCheck INTEGER, MinBelCheck INTEGER, Noau INTEGER);
CREATE TABLE UK_FEHLZEITTAGESANGABEN (Id INTEGER PRIMARY KEY, FehlzeitId INTEGER, Datum TEXT, Fvormittag INTEGER, Fnachmittag INTEGER);
CREATE TABLE UK_VERTRETER (MitarbeiterVertrId INTEGER PRIMARY KEY, MitarbeiterId INTEGER, VertreterId INTEGER, Von TEXT, Bis TEXT, Staendig INTEGER, Stext TEXT, FehlzeitId INTEGER, lDefault INTEGER DEFAULT 0);
CREATE TABLE UK_URLAUBSANTRAG (UrlaubsantragId INTEGER PRIMARY KEY, MitarbeiterId INTEGER, FehlzeitartId INTEGER, FehlzeitId INTEGER, TextId INTEGER, Von TEXT, Bis TEXT, Kennung TEXT, Status TEXT,
  Flags TEXT, PersNr TEXT, AngelegtAm TEXT, AngelegtVon TEXT, BearbeitetAm TEXT, BearbeitetVon TEXT, Permanentid TEXT, Onlinestatus TEXT, lStatus INTEGER, Notified INTEGER, Vorgesetzter INTEGER, Typ INTEGER);
CREATE TABLE UK_JUBILEE (Id INTEGER PRIMARY KEY, MitarbeeiterId INTEGER, ID_TYPE INTEGER, Day TEXT, ToShow TEXT, IsDone INTEGER, AngelegtVon TEXT, BearbeitetVon TEXT, AngelegtAm TEXT, BearbeitetAm TEXT,
  IDUSER INTEGER, datOrigin TEXT, IdJubileeForeignKey INTEGER, szinterval TEXT, showJubilee INTEGER, showBirthday INTEGER, daysBeforeJubilee INTEGER, daysBeforeBirthday INTEGER);
CREATE TABLE UK_GRUPPENEIGENSCHAFTEN (Id INTEGER PRIMARY KEY, MinimumPresence INTEGER, GroupId INTEGER);
CREATE TABLE UK_URLAUBSSPERRE (Id INTEGER PRIMARY KEY, GroupPropertiesId INTEGER, datBegin TEXT, datEnd TEXT, Description TEXT, IsMinimumPresence INTEGER, MinimumPresence INTEGER, IsUnlimited INTEGER);
CREATE TABLE UK_DOCUMENT (DocumentId INTEGER PRIMARY KEY, MitarbeiterId INTEGER, Kennung TEXT, PermanentId TEXT, FileName TEXT, FilePath TEXT, DaCreated TEXT, CreatedBy TEXT, DatChcnged TEXT, Changedby TEXT);
