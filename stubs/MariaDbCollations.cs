// Compatibility shim for the served MySql.Data 6.9 driver on MariaDB 10.11 (not project code):
// named in the connection strings as commandinterceptors=Stubs.MariaDbCollations, Stubs.
// The driver reads "SHOW COLLATION" when a connection opens and fails on MariaDB's collations
// with a NULL id and on the character set name utf8mb3; this answers it with the rows that have
// an id, utf8mb3 named utf8.
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace Stubs
{
    public class MariaDbCollations : BaseCommandInterceptor
    {
        public override bool ExecuteReader(string sql, CommandBehavior behavior, ref MySqlDataReader returnValue)
        {
            if (!string.Equals(sql?.Trim(), "SHOW COLLATION", StringComparison.OrdinalIgnoreCase))
                return false;
            var cmd = new MySqlCommand("SELECT COLLATION_NAME AS `Collation`, IF(CHARACTER_SET_NAME = 'utf8mb3', 'utf8', CHARACTER_SET_NAME) AS `Charset`, " +
                "ID AS `Id`, IS_DEFAULT AS `Default`, IS_COMPILED AS `Compiled`, SORTLEN AS `Sortlen` " +
                "FROM information_schema.COLLATIONS WHERE ID IS NOT NULL", ActiveConnection);
            returnValue = cmd.ExecuteReader(behavior);
            return true;
        }
    }
}
