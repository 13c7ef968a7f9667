/*
 * Gives each test an isolated company: a unique temp folder with a data subfolder and a file
 * database, a session opened on it, the schema script embedded in the session's assembly, then
 * each data script. Finally the data path is written to the local-machine registry. Execute and
 * Scalar run SQL through the session's Company provider, which is why the session is opened before
 * any script runs.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Tallatix.BusinessComponents.Core.Objects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AbsentTimes.Tests
{
    /// <summary>
    /// A fresh database from the shipped schema, filled from a data file, with a session opened
    /// on it as a host opens one and the registry's data path pointing at a folder beside it.
    /// </summary>
    internal sealed class TestCompany
    {
        public TestCompany(params string[] dataFiles)
        {
            Folder = Path.Combine(Path.GetTempPath(), "absenttimes-" + Guid.NewGuid().ToString("N"));
            DataPath = Path.Combine(Folder, "Daten");
            Directory.CreateDirectory(DataPath);
            var connection = "Data Source=" + Path.Combine(Folder, "company.db");
            // The same connection string is passed for both connection arguments, together with
            // the temp folder.
            Session = SessionInstance.Open(connection, connection, Folder);
            using (var schema = new StreamReader(typeof(SessionInstance).Assembly.GetManifestResourceStream("AbsentTimes.Schema.sql")))
            {
                Execute(schema.ReadToEnd());
            }

            foreach (var dataFile in dataFiles)
            {
                // Data files come from a Data folder beside the test binaries and run after the
                // schema, in the order passed in.
                Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", dataFile)));
            }

            // CreateSubKey opens the key or creates it if missing; writing under LocalMachine
            // needs rights to that hive.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Tallatix\Tallatix professional\Verzeichnisse"))
            {
                key.SetValue("Daten", DataPath);
            }
        }

        public string Folder { get; }

        public string DataPath { get; }

        public ISessionInstance Session { get; }

        public T Manager<T>()
        {
            return Session.GetManager<T>();
        }

        public void Execute(string sql)
        {
            using (var command = Session.Context.GetProviderInstance("Company").NewCommand(sql))
            {
                command.ExecuteNonQuery();
            }
        }

        public object Scalar(string sql)
        {
            using (var command = Session.Context.GetProviderInstance("Company").NewCommand(sql))
            {
                return command.ExecuteScalar();
            }
        }
    }
}
