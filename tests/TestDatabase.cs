using System;
using System.Data.SQLite;
using System.IO;

namespace ZALTALIO.Tests
{
    /// <summary>
    /// Makes main.db and catalog.db from the shipped Schema.sql in a folder and points
    /// |DataDirectory| of the connection strings (App.config) at it.
    /// </summary>
    public static class TestDatabase
    {
        public static string Create()
        {
            return Create(Path.Combine(Path.GetTempPath(), "zaltalio-tests", Guid.NewGuid().ToString("N")));
        }

        public static string Create(string folder)
        {
            Directory.CreateDirectory(folder);
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"));
            foreach (string name in new[] { "main.db", "catalog.db" })
            {
                string file = Path.Combine(folder, name);
                File.Delete(file);
                using (var connection = new SQLiteConnection("Data Source=" + file))
                using (var command = new SQLiteCommand(schema, connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            return folder;
        }
    }
}
