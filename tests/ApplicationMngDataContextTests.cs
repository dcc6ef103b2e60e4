/*
 * Checks that a local time saved through the context reads back as the same instant with UTC kind,
 * and that the command timeout is ten.
 */
#:property PublishAot=false
#:package xunit.v3@3.2.2
#:package Microsoft.EntityFrameworkCore.Sqlite@10.0.15
#:project ../src
using GALREVAN.ApplicationMng.Db;
using GALREVAN.ApplicationMng.Entities;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace GALREVAN.ApplicationMng.Tests
{
    public class ApplicationMngDataContextTests
    {
        [Fact]
        public void StoresTimestampsAsUtc()
        {
            using var db = new ApplicationMngDataContext(new DbContextOptionsBuilder<ApplicationMngDataContext>().UseSqlite("Data Source=:memory:").Options);
            db.Database.OpenConnection();
            db.Database.EnsureCreated();
            var now = DateTime.Now;
            // The "O" format ends in Z only for UTC kind, so comparing strings checks both the
            // instant and the kind.
            var utc = now.ToUniversalTime().ToString("O");
            db.Applications.Add(new SystemApplication { CreatedOnDate = now, LastModifiedOnDate = now });
            db.SaveChanges();
            // Without clearing, the query would return the tracked instance that still holds the
            // local value.
            db.ChangeTracker.Clear();

            var app = Assert.Single(db.Applications);
            Assert.Equal(utc, app.CreatedOnDate.ToString("O"));
            Assert.Equal(utc, app.LastModifiedOnDate.ToString("O"));
            Assert.Equal(10, db.Database.GetCommandTimeout());
        }
    }
}
