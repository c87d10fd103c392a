// Stand-in, not a full provider: a small Entity Framework 6 provider that lets the service's model,
// made for SQL Server, run on PostgreSQL through Npgsql. It writes SQL only for the command trees that
// the service's own queries and saves produce; any other tree or node throws NotSupportedException.
// Every value goes to the database as a parameter.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Npgsql;

namespace Stubs
{
    public class PostgresServices : DbProviderServices
    {
        public static readonly PostgresServices Instance = new PostgresServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token here is fixed and the connection is never read. EF6 providers such as SQL
            // Server's instead derive the token from the server version.
            return "pg";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new PostgresManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            foreach (var p in commandTree.Parameters)
            {
                // The model's kinds (Int32, String, DateTime, Double) are named as their DbType.
                var kind = ((PrimitiveType)p.Value.EdmType).PrimitiveTypeKind;
                command.Parameters.Add(new NpgsqlParameter(p.Key, (DbType)Enum.Parse(typeof(DbType), kind.ToString())));
            }
            command.CommandText = new SqlWriter(command).Write(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    class PostgresManifest : DbXmlEnabledProviderManifest
    {
        const string Types = "<ProviderManifest Namespace=\"Npgsql\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>"
            + "<Type Name=\"int4\" PrimitiveTypeKind=\"Int32\" />"
            + "<Type Name=\"text\" PrimitiveTypeKind=\"String\"><FacetDescriptions><MaxLength DefaultValue=\"1073741823\" Constant=\"true\" />"
            + "<Unicode DefaultValue=\"true\" Constant=\"true\" /><FixedLength DefaultValue=\"false\" Constant=\"true\" /></FacetDescriptions></Type>"
            + "<Type Name=\"timestamp\" PrimitiveTypeKind=\"DateTime\"><FacetDescriptions><Precision DefaultValue=\"6\" Constant=\"true\" /></FacetDescriptions></Type>"
            + "<Type Name=\"float8\" PrimitiveTypeKind=\"Double\" />"
            + "</Types></ProviderManifest>";

        public PostgresManifest() : base(XmlReader.Create(new StringReader(Types)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            // Facets such as MaxLength and Precision are dropped because this returns the default
            // usage of the matching EDM type. Real providers carry the store facets over.
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every kind of information throws here. In a real provider,
            // DbXmlEnabledProviderManifest returns the store schema definition and mapping XML,
            // which database-first tooling reads.
            throw new NotSupportedException(informationType);
        }
    }

    class SqlWriter
    {
        readonly NpgsqlCommand command;

        public SqlWriter(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Write(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree query)
            {
                return "SELECT * FROM " + Sql(query.Query) + " AS \"q\"";
            }
            if (tree is DbInsertCommandTree insert)
            {
                var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + Sql(insert.Target) + " (" + string.Join(", ", sets.Select(s => Column(s.Property)))
                    + ") VALUES (" + string.Join(", ", sets.Select(s => Sql(s.Value))) + ")" + Returning(insert.Returning);
            }
            if (tree is DbUpdateCommandTree update)
            {
                return "UPDATE " + Sql(update.Target) + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s => Column(s.Property) + " = " + Sql(s.Value)))
                    + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
            }
            throw new NotSupportedException(tree.GetType().Name);
        }

        string Sql(DbExpressionBinding binding)
        {
            return Sql(binding.Expression) + " AS " + Quote(binding.VariableName);
        }

        string Sql(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return Quote(scan.Target.Table ?? scan.Target.Name);
                case DbFilterExpression filter:
                    return "(SELECT * FROM " + Sql(filter.Input) + " WHERE " + Sql(filter.Predicate) + ")";
                case DbProjectExpression project:
                    return "(SELECT " + Columns(project.Projection) + " FROM " + Sql(project.Input) + ")";
                case DbLimitExpression limit:
                    return "(SELECT * FROM " + Sql(limit.Argument) + " AS \"l\" LIMIT " + Sql(limit.Limit) + ")";
                case DbPropertyExpression property:
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Quote(variable.VariableName);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    return "@" + command.Parameters.AddWithValue("c" + command.Parameters.Count, constant.Value).ParameterName;
                case DbNullExpression _:
                    return "NULL";
                case DbIsNullExpression isNull:
                    return "(" + Sql(isNull.Argument) + " IS NULL)";
                case DbAndExpression and:
                    return "(" + Sql(and.Left) + " AND " + Sql(and.Right) + ")";
                case DbOrExpression or:
                    return "(" + Sql(or.Left) + " OR " + Sql(or.Right) + ")";
                case DbComparisonExpression equals when e.ExpressionKind == DbExpressionKind.Equals:
                    return "(" + Sql(equals.Left) + " = " + Sql(equals.Right) + ")";
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        string Columns(DbExpression row)
        {
            var members = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", ((DbNewInstanceExpression)row).Arguments.Select((a, i) => Sql(a) + " AS " + Quote(members[i].Name)));
        }

        string Returning(DbExpression row)
        {
            return row == null ? "" : " RETURNING " + Columns(row);
        }

        static string Column(DbExpression property)
        {
            return Quote(((DbPropertyExpression)property).Property.Name);
        }

        static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
