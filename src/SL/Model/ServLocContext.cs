using Microsoft.EntityFrameworkCore;
using System;

namespace SL.Model
{
    /// <summary>
    /// The service locator's database; the model is its schema, made by Database.EnsureCreated().
    /// </summary>
    public class ServLocContext : DbContext
    {
        #region " Properties "

        public DbSet<ServerService> ServerService { get; set; }

        public DbSet<ServiceAction> ServiceAction { get; set; }

        #endregion " Properties "

        #region " Methods "

        /// <summary>
        /// The connection string comes from SERVLOC_CONNECTION, else a SQLite file in the working folder.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(Environment.GetEnvironmentVariable("SERVLOC_CONNECTION") ?? "Data Source=servloc.db");
        }

        #endregion " Methods "
    }
}
