/*
 * Checks that Data.Sync.IsAdmin is true for the fixture's admin login and false for a second
 * login, against the shared database. Each read resets the cached static field by reflection and
 * swaps FirstForm.Login for its duration, restoring it afterwards.
 */
using System.Reflection;
using GarlaTo.Data;
using Xunit;

namespace GarlaTo.Tests
{
    [Collection("Database")]
    public class SyncTests
    {
        private readonly DatabaseFixture database;

        public SyncTests(DatabaseFixture database)
        {
            this.database = database;
        }

        /// <summary>
        /// IsAdmin keeps its first answer for the process; each case starts without it.
        /// </summary>
        private static bool IsAdmin(string login)
        {
            typeof(Data.Sync).GetField("_isAdmin", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            string saved = FirstForm.Login;
            FirstForm.Login = login;
            try
            {
                return Data.Sync.IsAdmin;
            }
            finally
            {
                FirstForm.Login = saved;
            }
        }

        [Fact]
        public void IsAdminOnlyForMembersOfDIAdmin()
        {
            // Creates kassir only when that principal is absent, so reruns on the same database
            // don't fail on a duplicate.
            if (database.Scalar("SELECT COUNT(*) FROM sys.database_principals WHERE name = 'kassir'").Equals(0))
                database.Scalar("CREATE LOGIN kassir WITH PASSWORD = 'kassir'; CREATE USER kassir FOR LOGIN kassir");
            Assert.True(IsAdmin(DatabaseFixture.Admin));
            Assert.False(IsAdmin("kassir"));
        }
    }
}
