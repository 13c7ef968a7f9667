-- Absences around Tuesday 2026-12-15, as the product stores them, with their day details:
-- Bernd's vacation with Clara as substitute and a pending request, Anna's half-day business
-- trip in the morning, a public holiday at site 2, and Frank, who left last month.
INSERT INTO LX_MITARBEITER (lID_Mitarbeiter, szPersonalnummer, szName, szVorname, lID_BStaette, lID_Vorgesetzter) VALUES (6, 'P006', 'Vogel', 'Frank', 1, 1);
INSERT INTO UK_MITGRUPPE (MitarbeiterId, GruppeId, FlagStammgruppe) VALUES (6, 10, 1);
INSERT INTO LX_MIT_EINAUSTR (lid_Mitarbeiter, datEintritt, datAustritt) VALUES (6, '2012-01-01', '2026-11-20');
INSERT INTO UK_FEHLZEIT (FehlzeitId, FehlzeitartId, MitarbeiterId, Von, Bis) VALUES
  (1, 100, 2, '2026-12-14', '2026-12-18'), (2, 300, 1, '2026-12-15', '2026-12-15');
INSERT INTO UK_FEHLZEITTAGESANGABEN (FehlzeitId, Datum, Fvormittag, Fnachmittag) VALUES
  (1, '2026-12-14', 1, 1), (1, '2026-12-15', 1, 1), (1, '2026-12-16', 1, 1), (1, '2026-12-17', 1, 1), (1, '2026-12-18', 1, 1),
  (2, '2026-12-15', 1, 0);
INSERT INTO UK_VERTRETER (MitarbeiterId, VertreterId, Von, Bis, FehlzeitId) VALUES (2, 3, '2026-12-14', '2026-12-18', 1);
INSERT INTO UK_URLAUBSANTRAG (MitarbeiterId, FehlzeitartId, FehlzeitId, Von, Bis, Status) VALUES (2, 100, 1, '2026-12-14', '2026-12-18', 'beantragt');
INSERT INTO LX_FEIERTAG (szName, datDatum, lID_Besitzer) VALUES ('Betriebsfeiertag', '2026-12-15', 2);
INSERT INTO UK_ARBEITSPROFIL (MitarbeiterId, ArbeitstageProWoche, ArbeitszeitProWocheMinuten, MontagSollMinuten, DienstagSollMinuten, MittwochSollMinuten, DonnerstagSollMinuten, FreitagSollMinuten, SamstagSollMinuten, SonntagSollMinuten, TageMode, GueltigVon, GueltigBis)
  VALUES (6, 5, 2400, 480, 480, 480, 480, 480, 0, 0, 0, '2000-01-01', '2099-12-31');
