/*
 * Entity for an admin row holding AId, Name, Passwor and a lazily loadable user.
 */
namespace onlineCinemaTicketBooking.Models
{
    public class admin
    {
        public int AId { get; set; }
        public string Name { get; set; }
        public string Passwor { get; set; }
    
        public virtual user user { get; set; }
    }
}
