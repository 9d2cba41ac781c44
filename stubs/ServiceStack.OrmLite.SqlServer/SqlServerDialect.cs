// Stand-in for OrmLite's SQL Server dialect, which no served package holds: only the provider
// object that WebserviceHelper.BuildGet and DataHelper name, with the two members the base class
// leaves abstract.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ServiceStack.OrmLite
{
    public class SqlServerDialect
    {
        public static SqlServerOrmLiteDialectProvider Provider = SqlServerOrmLiteDialectProvider.Instance;
    }

    public class SqlServerOrmLiteDialectProvider : OrmLiteDialectProviderBase<SqlServerOrmLiteDialectProvider>
    {
        public static SqlServerOrmLiteDialectProvider Instance = new SqlServerOrmLiteDialectProvider();

        public override IDbConnection CreateConnection(string connectionString, Dictionary<string, string> options)
        {
            return new SqlConnection(connectionString);
        }

        public override long GetLastInsertId(IDbCommand command)
        {
            command.CommandText = "SELECT SCOPE_IDENTITY()";
            return System.Convert.ToInt64(command.ExecuteScalar());
        }
    }
}
