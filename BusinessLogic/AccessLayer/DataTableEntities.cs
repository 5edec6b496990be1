/*
 * Maps the grid's two tables for Entity Framework: the context opens its database by the named
 * connection string and exposes customers and countries as query sets. A customer links to its
 * country through the nullable countryId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace AccessLayer
{
    /// <summary>
    /// The grid's database, reached through the connection string DataTableEntities
    /// </summary>
    public class DataTableEntities : DbContext
    {
        public DataTableEntities() : base("name=DataTableEntities") { }

        public DbSet<customer> customers { get; set; }
        public DbSet<country> countries { get; set; }
    }

    public class customer
    {
        public int customerID { get; set; }
        public string company { get; set; }
        public string accountNo { get; set; }
        public string contactPerson { get; set; }
        public string phone { get; set; }
        public string fax { get; set; }
        public string email { get; set; }
        public string city { get; set; }
        public string region { get; set; }
        public int? countryId { get; set; }
        public int? balance { get; set; }
    }

    public class country
    {
        public int countryId { get; set; }
        /// <summary>
        /// C# forbids a member named like its enclosing type, so the property takes another name
        /// and the attribute maps it back to the column country.
        /// </summary>
        [Column("country")]
        public string country1 { get; set; }
    }
}
