/*
 * Manages mobile records. It adds a mobile, finds one by model, updates one and lists every model
 * name, all through a context owned by the Admin instance.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileEra.Models
{
    public interface IAdmin
    {
        void addMobile(mobile m);
        mobile getMobile(string model);
        void updateMobile(mobile m);
        List<String> getModels();
    }

    public class Admin : IAdmin
    {
        Database1Entities db = new Database1Entities();

        public void addMobile(mobile m)
        {
            db.mobiles.Add(m);
            db.SaveChanges();
        }

        public mobile getMobile(string model)
        {
            // Returns null when no mobile has that model.
            return db.mobiles.FirstOrDefault(x => x.Model == model);
        }

        public void updateMobile(mobile m)
        {
            // Attaches m if the context does not already track it and marks every column for
            // writing, matched by its Id.
            db.Entry(m).State = EntityState.Modified;
            db.SaveChanges();
        }

        public List<String> getModels()
        {
            return db.mobiles.Select(x => x.Model).ToList();
        }
    }
}
