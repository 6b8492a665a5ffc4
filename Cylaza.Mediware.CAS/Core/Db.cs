using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Cylaza.Mediware.CAS.Core
{
    static class Db
    {
        public static DataTable Query(string sql, params object[] values)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["CAS"];
            DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
            using (DbConnection con = factory.CreateConnection())
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                con.ConnectionString = settings.ConnectionString;
                adapter.SelectCommand = con.CreateCommand();
                adapter.SelectCommand.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter p = adapter.SelectCommand.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    adapter.SelectCommand.Parameters.Add(p);
                }
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }
    }
}
