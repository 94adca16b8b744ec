/*
 * Handles user accounts in the database: login lookup, checking whether an email is free,
 * registration and password change. Each Account owns one Database1Entities context, and every
 * change is saved through it.
 */
using System.Linq;

namespace MobileEra.Models
{
    public interface IAccount
    {
        user checkLogin(user u);
        bool isAvailbale(string email);
        void addUser(user u);
        user changePassword(string email, string pass);
    }

    public class Account : IAccount
    {
        Database1Entities db = new Database1Entities();

        public user checkLogin(user u)
        {
            // Both the email and the password must match exactly, or the result is null.
            return db.users.FirstOrDefault(x => x.Email == u.Email && x.Password == u.Password);
        }

        public bool isAvailbale(string email)
        {
            return !db.users.Any(x => x.Email == email);
        }

        public void addUser(user u)
        {
            db.users.Add(u);
            db.SaveChanges();
        }

        public user changePassword(string email, string pass)
        {
            // An unknown email saves nothing and returns null.
            user u = db.users.FirstOrDefault(x => x.Email == email);
            if (u != null)
            {
                u.Password = pass;
                db.SaveChanges();
            }
            return u;
        }
    }
}
