/*
 * Starts the databases once for every test class in the Database collection and points the
 * program's connection settings at them under the administrator's login. Parallel test runs are
 * turned off for the assembly, because the settings, FirstForm.Login and the databases are shared
 * by all tests. Scalar gives tests direct SQL access over the current ValmeTor connection string.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using GarlaTo.Properties;
using GarlaTo.Util.Login;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarlaTo.Tests
{
    /// <summary>
    /// Starts PostgreSQL and the SQL Server stand-in with db/ (stubs/SqlServer/start.sh) and logs
    /// the program in as the administrator of the README.
    /// </summary>
    public class DatabaseFixture
    {
        /// <summary>
        /// The fixture's login; tests also compare MW columns with Admin.
        /// </summary>
        public const string Admin = "admin", AdminPassword = "admin";

        public DatabaseFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output directory until it reaches the folder holding GarlaTo.sln.
            // TrimEnd drops the trailing slash, so each GetDirectoryName call goes up exactly one
            // level.
            while (!File.Exists(Path.Combine(root, "GarlaTo.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            using (Process start = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "stubs/SqlServer/start.sh")) { UseShellExecute = false }))
            {
                start.WaitForExit();
                // A nonzero exit from the script throws from the fixture, which fails every test
                // in the collection.
                Assert.Equal(0, start.ExitCode);
            }
            LogIn(Admin, AdminPassword);
        }

        public static void LogIn(string user, string password)
        {
            Settings settings = Settings.Default;
            // Both connection strings are rebuilt through Reconfire with the given user and
            // password, and FirstForm.Login is set, so forms and Scalar then connect as that user.
            settings["DIAptekaConnectionString"] = RegonfigureConnectionString.Reconfire(settings.DIAptekaConnectionString, user, password);
            settings["ValmeTorConnectionString"] = RegonfigureConnectionString.Reconfire(settings.ValmeTorConnectionString, user, password);
            FirstForm.Login = user;
        }

        /// <summary>
        /// Runs the test's own SQL as the administrator; @p0, @p1, … are the arguments.
        /// </summary>
        public object Scalar(string sql, params object[] args)
        {
            using (SqlConnection connection = new SqlConnection(Settings.Default.ValmeTorConnectionString))
            {
                SqlCommand command = new SqlCommand(sql, connection);
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                connection.Open();
                // Returns the first column of the first row, or null when the query yields no
                // rows.
                return command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Ties the collection name to the fixture, so every [Collection("Database")] class shares one
    /// instance and start.sh runs once.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
