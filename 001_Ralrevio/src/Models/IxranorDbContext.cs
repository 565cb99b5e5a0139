/*
 * The web application's second context, over the same database: the PayPal checkouts and key
 * stakeholders. Its tables are made by automatic migrations (Migrations/Configuration).
 */
using System.Data.Entity;
using Ralrevio.DataManager;
using Ralrevio.Models.Tables;

namespace Ralrevio.Models
{
    public class IxranorDbContext : DbContext
    {
        public IxranorDbContext() : base("name=IxranorDbContext")
        {
        }

        public DbSet<Ralrevio.Models.Tables.PayPal> PayPal { get; set; }
        public DbSet<KeyStakeholder> KeyStakeholder { get; set; }
    }
}
