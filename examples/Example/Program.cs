/*
 * Sets up a throwaway company database in a fresh temporary folder, then queries it and writes a
 * request through the business components. Main has to run its steps in order: it registers the
 * data folder, opens the session, and runs the schema and seed SQL through that session's
 * "Company" provider. Only after that can it list the absent employees of group 10 and create and
 * re-read an absence request built from the nested Request class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Tallatix.BusinessComponents.AbsentEmployees.Objects;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.BusinessComponents.Core.Objects;

namespace Example
{
    /// <summary>
    /// Opens a session on a fresh database with a small company, lists the absent employees of a
    /// department on a date and creates an absence request.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Seed data that runs after the schema script. Employee 1 is the superior of employees 2
        /// and 3, and all three belong to group 10. The work profile gives each employee five days
        /// of 480 minutes, which is 5 × 480 = 2400 minutes a week. Employee 2 has a full-day
        /// absence of type 100 on each day of one week, with employee 3 as substitute.
        /// </summary>
        private const string Company = @"
INSERT INTO LX_Firma (szName) VALUES ('Muster GmbH');
INSERT INTO UK_GRUPPE (GruppeId, Name, Kurzname) VALUES (10, 'Vertrieb', 'VT');
INSERT INTO LX_MITARBEITER (lID_Mitarbeiter, szPersonalnummer, szName, szVorname, lID_Vorgesetzter) VALUES
  (1, 'P001', 'Berger', 'Anna', NULL), (2, 'P002', 'Maier', 'Bernd', 1), (3, 'P003', 'Schulz', 'Clara', 1);
INSERT INTO UK_MITGRUPPE (MitarbeiterId, GruppeId, FlagStammgruppe) VALUES (1, 10, 1), (2, 10, 1), (3, 10, 1);
INSERT INTO UK_MITKOMM (BesitzerId, KommTypId, KommText) VALUES (3, 3, '0711-300'), (3, 8, 'clara.schulz@muster.de');
INSERT INTO LX_MIT_EINAUSTR (lid_Mitarbeiter, datEintritt) VALUES (1, '2000-01-01'), (2, '2010-06-01'), (3, '2015-02-01');
INSERT INTO UK_ARBEITSPROFIL (MitarbeiterId, ArbeitstageProWoche, ArbeitszeitProWocheMinuten, MontagSollMinuten, DienstagSollMinuten, MittwochSollMinuten,
  DonnerstagSollMinuten, FreitagSollMinuten, SamstagSollMinuten, SonntagSollMinuten, MontagVorNach, DienstagVorNach, MittwochVorNach, DonnerstagVorNach,
  FreitagVorNach, SamstagVorNach, SonntagVorNach, TageMode, GueltigVon, GueltigBis)
  SELECT lID_Mitarbeiter, 5, 2400, 480, 480, 480, 480, 480, 0, 0, 3, 3, 3, 3, 3, 0, 0, 0, '2000-01-01', '2099-12-31' FROM LX_MITARBEITER;
INSERT INTO LX_FEHLZEITART (lID_Fehlzeitart, szBezeichnung, bOnline) VALUES (1, 'frei', 0), (100, 'Urlaub', 1);
INSERT INTO UK_FEHLZEIT (FehlzeitId, FehlzeitartId, MitarbeiterId, Von, Bis) VALUES (1, 100, 2, '2026-12-14', '2026-12-18');
INSERT INTO UK_FEHLZEITTAGESANGABEN (FehlzeitId, Datum, Fvormittag, Fnachmittag) VALUES
  (1, '2026-12-14', 1, 1), (1, '2026-12-15', 1, 1), (1, '2026-12-16', 1, 1), (1, '2026-12-17', 1, 1), (1, '2026-12-18', 1, 1);
INSERT INTO UK_VERTRETER (MitarbeiterId, VertreterId, Von, Bis, FehlzeitId) VALUES (2, 3, '2026-12-14', '2026-12-18', 1);";

        /// <summary>
        /// The session is opened before the SQL runs, because the command that creates and fills
        /// the tables comes from that session's provider.
        /// </summary>
        private static void Main()
        {
            // A new GUID in the folder name gives every run its own empty folder and database
            // file.
            var folder = Path.Combine(Path.GetTempPath(), "absenttimes-example-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Daten"));
            // The same string is passed to SessionInstance.Open twice, so both of its connections
            // point at the one database file.
            var connection = "Data Source=" + Path.Combine(folder, "company.db");

            // Writing below HKEY_LOCAL_MACHINE on Windows needs elevated rights, so the run fails
            // here without them.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Tallatix\Tallatix professional\Verzeichnisse"))
            {
                key.SetValue("Daten", Path.Combine(folder, "Daten"));
            }

            var session = SessionInstance.Open(connection, connection, folder);
            // The schema script is read as an embedded resource from the assembly that defines
            // SessionInstance. The seed is appended to it so both run in one command, and the
            // seed's inserts need the tables the schema creates first.
            using (var schema = new StreamReader(typeof(SessionInstance).Assembly.GetManifestResourceStream("AbsentTimes.Schema.sql")))
            using (var command = session.Context.GetProviderInstance("Company").NewCommand(schema.ReadToEnd() + Company))
            {
                command.ExecuteNonQuery();
            }

            // This date falls inside employee 2's seeded absence week, so that employee is
            // expected in the list.
            var date = new DateTime(2026, 12, 15);
            Console.WriteLine("Absent in department Vertrieb on {0:yyyy-MM-dd}:", date);
            // The number 10 is the GruppeId that the seed gives the department.
            var absent = session.GetManager<IAbsentEmployeesManager>().GetAbsentEmployeeListReferenceDate(date, 10, AbsentFunction.ab);
            foreach (var info in absent)
            {
                Console.WriteLine("  {0} ({1}): {2}, {3:yyyy-MM-dd} - {4:yyyy-MM-dd}", info.PersonName, info.Department, info.AbsenceType, info.DateFrom, info.DateTo);
                // The substitutes come from the seeded UK_VERTRETER row, which names employee 3
                // for the absence.
                foreach (var substitute in info.SubstituteInfoList)
                {
                    Console.WriteLine("    substitute {0} ({1}, {2}), {3:yyyy-MM-dd} - {4:yyyy-MM-dd}", substitute.PersonName, substitute.Mail, substitute.Phone, substitute.DateFrom, substitute.DateTo);
                }
            }

            var service = new AbwesenheitsantragService();
            var created = service.CreateNewAbwesenheitsantrag(new Request());
            // The ids 1 and 3 match the CompanyId and EmployeeId of the Request passed just
            // before, and the GUID returned by the create call finds the new request again.
            var request = service.GetAbwesenheitsantragByGuid(1, 3, created.Guid, false).ContentAsItem;
            Console.WriteLine("Request {0}: {1} of {2} to {3}, {4:yyyy-MM-dd} - {5:yyyy-MM-dd}, deputy {6}: {7}",
                created.Guid, request.AbsenceType, request.EmployeeName, request.SuperiorName, request.Begin, request.End,
                request.DeputyList.First().RepName, request.Status);
        }

        /// <summary>
        /// Clara Schulz asks her superior for a vacation, with Bernd Maier as deputy.
        /// </summary>
        private sealed class Request : IAbwesenheitsantragCreation, INewDateInfo
        {
            public int CompanyId => 1;

            public int EmployeeId => 3;

            public int? DeviatingEmployeeId => null;

            public int AbsenceTypeId => 100;

            public string HalfDay => string.Empty;

            public DateTime Begin => new DateTime(2027, 1, 4);

            public DateTime End => new DateTime(2027, 1, 8);

            /// <summary>
            /// Employee 1 is the superior the seed gives employee 3.
            /// </summary>
            public int? SuperiorId => 1;

            public string MessageForSuperior => "Winterurlaub";

            public string MessageForHR => string.Empty;

            public long RepId => 2;

            /// <summary>
            /// The object returns itself as the only period, so its own Begin and End also serve as
            /// the deputy's dates.
            /// </summary>
            public IEnumerable<INewDateInfo> RepresentationPeriods => new[] { this };
        }
    }
}
