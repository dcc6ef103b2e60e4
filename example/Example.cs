/*
 * Saves one application per command-line date into an in-memory SQLite database, then reloads it
 * and prints each id and both timestamps in round-trip format.
 */
#:property PublishAot=false
#:package Microsoft.EntityFrameworkCore.Sqlite@10.0.15
#:project ../src
using GALREVAN.ApplicationMng.Db;
using GALREVAN.ApplicationMng.Entities;
using Microsoft.EntityFrameworkCore;

using var db = new ApplicationMngDataContext(new DbContextOptionsBuilder<ApplicationMngDataContext>().UseSqlite("Data Source=:memory:").Options);
db.Database.OpenConnection();
db.Database.EnsureCreated();
foreach (var arg in args)
{
    var date = DateTime.Parse(arg);
    db.Applications.Add(new SystemApplication { CreatedOnDate = date, LastModifiedOnDate = date });
}
db.SaveChanges();
// Detaching the saved entities makes the loop below build its values from the stored rows.
db.ChangeTracker.Clear();
foreach (var app in db.Applications)
{
    Console.WriteLine($"{app.Id} {app.CreatedOnDate:O} {app.LastModifiedOnDate:O}");
}
