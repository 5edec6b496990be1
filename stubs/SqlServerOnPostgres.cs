// Stand-in for SQL Server, which can't be had here: an EF6 provider that keeps EF6's own SQL Server
// SQL generation and runs that SQL on PostgreSQL through Npgsql, rewriting only what PostgreSQL
// reads differently. Registered in Web.config under the invariant name Npgsql.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Npgsql;

namespace Stubs
{
    public sealed class SqlServerOnPostgres : DbProviderServices
    {
        public static readonly SqlServerOnPostgres Instance = new SqlServerOnPostgres();

        // Quoted literals pass unchanged; [name] becomes "name"; LIKE matches case-insensitively as SQL Server's collation does.
        private static readonly Regex rewrite = new Regex(@"'(?:[^']|'')*'|\[([^\]]*)\]|\bLIKE\b");

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlServerCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new NpgsqlCommand(rewrite.Replace(sqlServerCommand.CommandText, match =>
                match.Value[0] == '\'' ? match.Value : match.Value[0] == '[' ? "\"" + match.Groups[1].Value + "\"" : "ILIKE"));
            foreach (DbParameter parameter in sqlServerCommand.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = parameter.ParameterName,
                    DbType = parameter.DbType,
                    Direction = parameter.Direction,
                    Value = parameter.Value
                });
            }
            return new CommandDefinition(command);
        }

        private sealed class CommandDefinition : DbCommandDefinition
        {
            public CommandDefinition(NpgsqlCommand prototype) : base(prototype, command => ((NpgsqlCommand)command).Clone()) { }
        }
    }
}
