using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using Xunit;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Tests
{
    // A working folder, made the current one, with LVTNDB.sdf made from the shipped db/LVTNDB.sql and the LVTNDB.bin
    // that InputDataToFile exports from it, as the README does.
    public class ExportedDatabase
    {
        /// <summary>
        /// Runs once for the whole LVTNDB collection.
        /// </summary>
        public ExportedDatabase()
        {
            // Read before the current folder changes, since the script sits beside the test
            // assembly; CodeBase is a URI, hence LocalPath.
            string sql = File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ExportedDatabase).Assembly.CodeBase).LocalPath), "LVTNDB.sql"));
            // A new uniquely named folder each run, so no earlier .sdf or .bin is reused.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lvtndb-" + Guid.NewGuid().ToString("N"))).FullName;
            using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                // Relative, so the database is created in the new folder.
                connection.ConnectionString = "Data Source=LVTNDB.sdf";
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
            // Mono's settings reader opens the entry assembly's config, and a test host has none: hand it App.config's value.
            var settings = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/" + typeof(Properties.Settings).FullName);
            Properties.Settings.Default["DataSourceConnectionString1"] = settings.Settings.Get("DataSourceConnectionString1").Value.ValueXml.InnerText;
            // Needs the database and the connection string above to be in place first.
            InputDataToFile.Main();
        }

        internal static InputData Load(int model)
        {
            InputData input = new InputData();
            input.initDataFromFile(model);
            return input;
        }
    }

    /// <summary>
    /// The name must match the Collection attributes on the test classes.
    /// </summary>
    [CollectionDefinition("LVTNDB")]
    public class ExportedDatabaseCollection : ICollectionFixture<ExportedDatabase>
    {
    }
}
