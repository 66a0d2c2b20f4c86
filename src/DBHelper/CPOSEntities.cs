using Microsoft.EntityFrameworkCore;
using System.Configuration;

namespace VELBEZA.CPOS.DAL.DBHelper
{
    /// <summary>
    /// The data layer's context. SQLite stands in for the original database server; the connection
    /// string named CPOSEntities comes from the calling program's config file.
    /// </summary>
    public class CPOSEntities : DbContext
    {
        public CPOSEntities()
        {
            // A new, empty database file gets its table here, so the first log row can be saved.
            Database.EnsureCreated();
        }

        public DbSet<Dataload_Log> Dataload_Log { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(ConfigurationManager.ConnectionStrings["CPOSEntities"].ConnectionString);
        }
    }
}
