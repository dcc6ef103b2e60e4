/*
 * Entity Framework Core context that exposes the application set and, when the model is built,
 * sends its configuration through a private method that indexes the identifier and converts both
 * timestamps.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using GALREVAN.ApplicationMng.Entities;
using GALREVAN.Framework.DB.EntityConverters;

namespace GALREVAN.ApplicationMng.Db
{
    public class ApplicationMngDataContext : DbContext
    {

        public DbSet<SystemApplication> Applications { get; set; }

        
        public ApplicationMngDataContext(DbContextOptions<ApplicationMngDataContext> options)
            : base(options)
        {
            // Set per context instance, so each command issued through this context gives up after
            // ten seconds.
            Database.SetCommandTimeout(10);

        }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);              

            modelBuilder.Entity<SystemApplication>(ConfigureSystemApplicationEntity);


        }

        private void ConfigureSystemApplicationEntity(EntityTypeBuilder<SystemApplication> builder)
        {
            builder.HasIndex(b => b.Id);


            // Both timestamp properties use the same converter, so they are read and written
            // alike.
            builder.Property(r => r.CreatedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);
            builder.Property(r => r.LastModifiedOnDate).HasConversion(EntityConverter.DateTimeConversionToUtcKind);


        }

    }

}
