/*
 * Holds a user's Id, name, password and age, with no logic.
 */
namespace onlineCinemaTicketBooking.Models
{
    public class user
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public int Age { get; set; }
    }
}
