/*
 * Lets Entity Framework update the IxranorDbContext schema automatically, without hand-written
 * migration classes.
 */
using Ralrevio.Models;

namespace Ralrevio.Migrations {
	internal sealed class Configuration : System.Data.Entity.Migrations.DbMigrationsConfiguration<IxranorDbContext> {
		public Configuration() {
			AutomaticMigrationsEnabled = true;
		}

		/// <summary>
		/// Runs after each migration update; the empty body adds no rows.
		/// </summary>
		protected override void Seed(Ralrevio.Models.IxranorDbContext context) {
		}
	}
}
