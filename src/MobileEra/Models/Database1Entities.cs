/*
 * Defines the two stored entities, mobiles with a rating and users with an email, a password and a
 * type, and the Entity Framework Core context that exposes them.
 */
using Microsoft.EntityFrameworkCore;
using System.Configuration;

namespace MobileEra.Models
{
    public class mobile
    {
        public int Id { get; set; }
        public string Model { get; set; }
        public int Rating { get; set; }
    }

    public class user
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string type { get; set; }
    }

    public class Database1Entities : DbContext
    {
        public DbSet<mobile> mobiles { get; set; }
        public DbSet<user> users { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Each context reads the Database1Entities connection string from the application
            // configuration and connects to PostgreSQL. If that entry is missing, configuring the
            // context throws.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["Database1Entities"].ConnectionString);
        }
    }
}
