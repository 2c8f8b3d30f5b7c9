/*
 * Holds movie data; Price is kept as a string and UId as an integer.
 */
namespace onlineCinemaTicketBooking.Models
{
    public class movie
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public string Image { get; set; }
        public int UId { get; set; }
    }
}
