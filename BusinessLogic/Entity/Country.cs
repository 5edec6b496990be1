using System.Linq;
using BusinessLogic.Generic;
using AccessLayer;

namespace BusinessLogic.Entity
{
    public class Country : IMasterData
    {
        public object GetAll()
        {
            using (DataTableEntities db = new DataTableEntities())
            {
                var query = from coun in db.countries
                            select new { value = coun.countryId, text = coun.country1 };
                // Executes the query here, before the context is disposed; callers get anonymous items exposing only value and text.
                return query.ToList();
            }

        }

       
    }
}
