-- A company with one department and its sub-department, employees, users, communication,
-- substitutes, employment periods and work profiles.
INSERT INTO LX_Firma (szName) VALUES ('Muster GmbH');
INSERT INTO UK_GRUPPE (GruppeId, Name, Kurzname, Beschreibung, ObergruppeId) VALUES (10, 'Vertrieb', 'VT', 'Vertrieb und Verkauf', NULL);
INSERT INTO UK_GRUPPE (GruppeId, Name, Kurzname, Beschreibung, ObergruppeId) VALUES (11, 'Vertrieb Nord', 'VTN', 'Vertrieb Nord', 10);
INSERT INTO LX_MITARBEITER (lID_Mitarbeiter, szPersonalnummer, szName, szVorname, datGeburtsdatum, lID_BStaette, lID_Vorgesetzter, bGeloescht, bGesperrt, szUrlaubsgruppe, lFzArtZu) VALUES
  (1, 'P001', 'Berger', 'Anna', '1970-03-15', 1, NULL, 0, 0, 'Standard', 0),
  (2, 'P002', 'Maier', 'Bernd', '1985-07-01', 1, 1, 0, 0, 'Standard', 1),
  (3, 'P003', 'Schulz', 'Clara', '1990-11-20', 2, 1, 0, 0, 'Teilzeit', 0),
  (4, 'P004', 'Krause', 'Dieter', '1960-01-05', 1, 1, 0, 1, 'Standard', 0),
  (5, 'P005', 'Lange', 'Eva', '1975-05-05', 1, NULL, 1, 0, 'Standard', 0);
INSERT INTO UK_MITGRUPPE (MitarbeiterId, GruppeId, FlagStammgruppe) VALUES (1, 10, 1), (2, 10, 1), (3, 11, 1), (4, 10, 1);
INSERT INTO UK_MITKOMM (BesitzerId, KommTypId, KommText) VALUES
  (1, 3, '0711-100'), (1, 8, 'anna.berger@muster.de'), (1, 1, '0171-111'), (1, 7, 'anna@privat.de'),
  (3, 3, '0711-300'), (3, 8, 'clara.schulz@muster.de');
INSERT INTO UK_VERTRETER (MitarbeiterId, VertreterId, lDefault) VALUES (2, 3, 1);
INSERT INTO LX_MIT_EINAUSTR (lid_Mitarbeiter, datEintritt, datAustritt) VALUES
  (1, '2000-01-01', NULL), (2, '2010-06-01', NULL), (3, '2015-02-01', NULL), (4, '2005-01-01', NULL);
INSERT INTO UK_ARBEITSPROFIL (MitarbeiterId, ArbeitstageProWoche, ArbeitszeitProWocheMinuten, MontagSollMinuten, DienstagSollMinuten, MittwochSollMinuten, DonnerstagSollMinuten, FreitagSollMinuten, SamstagSollMinuten, SonntagSollMinuten, MontagVorNach, DienstagVorNach, MittwochVorNach, DonnerstagVorNach, FreitagVorNach, SamstagVorNach, SonntagVorNach, TageMode, GueltigVon, GueltigBis) VALUES
  (1, 5, 2400, 480, 480, 480, 480, 480, 0, 0, 3, 3, 3, 3, 3, 0, 0, 0, '2000-01-01', '2099-12-31'),
  (2, 5, 2400, 480, 480, 480, 480, 480, 0, 0, 3, 3, 3, 3, 3, 0, 0, 0, '2000-01-01', '2099-12-31'),
  (3, 5, 1200, 240, 240, 240, 240, 240, 0, 0, 1, 1, 1, 1, 1, 0, 0, 2, '2000-01-01', '2099-12-31');
INSERT INTO LX_FEHLZEITART (lID_Fehlzeitart, szBezeichnung, szKurzbezeichnung, bOnline, Fvertretercheck) VALUES
  (1, 'frei', 'F', 0, 0), (100, 'Urlaub', 'U', 1, 1), (220, 'Krankheit', 'K', 1, 0), (300, 'Dienstreise', 'D', 0, 0);
INSERT INTO LXG_USER (USER_ID, USER_NAME, PASSWORD, HTR, OUSER, PWD_MUST_CHANGE, MITARBEITER_ID) VALUES
  (7, 'aberger', NULL, NULL, NULL, 1, 1), (8, 'cschulz', NULL, NULL, NULL, 1, 3);
