/*
 * Implements IsignUp, the data access used by both controllers, and each method opens its own
 * Database1Entities3 context. User passwords are stored as Crypto hashes and verified against
 * them, while admin passwords are compared as plain text. IChkUserAndAdmin returns true only for a
 * matching user. For a matching admin it stores the name in Session["admin"] and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;

namespace onlineCinemaTicketBooking.Models
{
    public class userResp :IsignUp
    {
        public List<movie> getAllMovies()
        {
            Database1Entities3 db = new Database1Entities3();
            return db.movies.ToList();
        }
        public void IsignUp(user u)
        {
            // The hash replaces the plain password on the entity before it is added.
            u.Password = Crypto.HashPassword(u.Password);
            // The collection initializer adds u to the users set, so SaveChanges inserts it as a
            // new row.
            Database1Entities3 db = new Database1Entities3() { users = { u } };
            db.SaveChanges();
        }
        public bool ICheckUserName (string username)
        {
            using (Database1Entities3 db = new Database1Entities3())
            {
                // Loads every user into memory and compares names with ==, which is
                // case-sensitive.
                var userList = db.users.ToList();
                foreach (var user in userList)
                {
                    if (user.Name == username)
                        return true;
                }
                return false;
            }
        }
        public bool IChkUserAndAdmin(string name, string pass)
        {
            Database1Entities3 db = new Database1Entities3();

            // Users are checked first, so a name and password that match both a user and an admin
            // return true without setting the admin session.
            foreach (var item in db.users)
            {
                // VerifyHashedPassword recomputes the hash from pass and compares it with the
                // stored hash.
                if (item.Name == name && Crypto.VerifyHashedPassword(item.Password, pass))
                {
                    return true;
                }
            }
            foreach (var item in db.admins)
            {
                // The admin password is compared as plain text, unlike the hashed user passwords
                // above.
                if (item.Name == name && item.Passwor == pass)
                {
                    HttpContext.Current.Session["admin"] = name;
                    return false;
                }
            }
            return false;

        }
        public int moviePrice(string name)
        {
            Database1Entities3 db = new Database1Entities3();
            foreach (var item in db.movies)
            {
                if(item.Name.Equals(name))
                {
                    // Price is stored as text, so int.Parse throws if it is not a whole number.
                    return int.Parse(item.Price);
                }
            }
            // Any name with no matching movie, including null, gets a price of 100.
            return 100;
        }
        public  movie getMovie(int id)
        {
            Database1Entities3 db = new Database1Entities3();
            // Find returns null when no movie has this key.
            return db.movies.Find(id);
        }
        public void addMovie(movie m)
        {
            // Adds m as a new row, so an edited movie is saved as an insertion rather than an
            // update.
            Database1Entities3 db = new Database1Entities3() { movies = { m } };
            db.SaveChanges();
        }
        public void removeMovie(movie m)
        {
            Database1Entities3 db = new Database1Entities3();
            // Removes every row with the given Id; if no row matches, nothing is deleted.
            var movie = db.movies.Where(x => x.Id == m.Id);
            db.movies.RemoveRange(movie);
            db.SaveChanges();
        }
    }
    /// <summary>
    /// Contract that NinjectWebCommon binds to userResp and that both controllers receive through
    /// their constructors.
    /// </summary>
    public interface IsignUp
    {
        void IsignUp(user u);
        bool ICheckUserName(string UserName);
        bool IChkUserAndAdmin(string name, string pass);
        List<movie> getAllMovies();
        int moviePrice(string name);
        movie getMovie(int id);
        void addMovie(movie m);
        void removeMovie(movie m);
    }
}
