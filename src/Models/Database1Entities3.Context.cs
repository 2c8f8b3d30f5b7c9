/*
 * Entity Framework context over the admins, movies and users tables, using the Database1Entities3
 * connection string from configuration.
 */
namespace onlineCinemaTicketBooking.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class Database1Entities3 : DbContext
    {
        public Database1Entities3()
            : base("name=Database1Entities3")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building the model, so it comes only from the
            // mapping named by the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<admin> admins { get; set; }
        public DbSet<movie> movies { get; set; }
        public DbSet<user> users { get; set; }
    }
}
