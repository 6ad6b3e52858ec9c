// Stand-in: an Entity Framework 6 provider for PostgreSQL over Npgsql 4.1 (none is served). It
// knows the store types of TestModel.ssdl and writes SQL for the command trees of the site's jobs
// (the queries of All() and TryGetObjectByKey, insert, update and delete); values go in as
// parameters, and any other expression throws NotSupportedException.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        /// <summary>
        /// Returns a fixed token and ignores the connection, whereas Npgsql's provider derives the
        /// token from the server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            command.CommandText = new SqlWriter(command).Write(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Declares only int4, bool and text, where the real provider manifest covers PostgreSQL's
        /// many store types.
        /// </summary>
        const string Types = "<ProviderManifest Namespace='Npgsql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>"
            + "<Type Name='int4' PrimitiveTypeKind='Int32'/><Type Name='bool' PrimitiveTypeKind='Boolean'/>"
            + "<Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength DefaultValue='1073741823' Constant='true'/>"
            + "<Unicode DefaultValue='true'/><FixedLength DefaultValue='false'/></FacetDescriptions></Type>"
            + "</Types></ProviderManifest>";

        public NpgsqlProviderManifest() : base(XmlReader.Create(new StringReader(Types))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(kind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            // Always throws, unlike Npgsql's provider, which maps EDM types to PostgreSQL store
            // types.
            throw new NotSupportedException(edmType.ToString());
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }

    /// <summary>
    /// Writes the SQL of one command tree over a single table, so columns stand unqualified.
    /// </summary>
    class SqlWriter
    {
        readonly NpgsqlCommand command;

        public SqlWriter(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Write(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null && query.Query is DbProjectExpression)
            {
                var project = (DbProjectExpression)query.Query;
                return "SELECT " + Columns(project.Projection) + " FROM " + From(project.Input.Expression);
            }
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>();
                return "INSERT INTO " + From(insert.Target.Expression)
                    + " (" + string.Join(", ", clauses.Select(c => Sql(c.Property))) + ")"
                    + " VALUES (" + string.Join(", ", clauses.Select(c => Sql(c.Value))) + ")"
                    + (insert.Returning == null ? "" : " RETURNING " + Columns(insert.Returning));
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null && update.Returning == null)
                return "UPDATE " + From(update.Target.Expression) + " SET "
                    + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Property) + " = " + Sql(c.Value)))
                    + " WHERE " + Sql(update.Predicate);
            var delete = tree as DbDeleteCommandTree;
            if (delete != null)
                return "DELETE FROM " + From(delete.Target.Expression) + " WHERE " + Sql(delete.Predicate);
            throw new NotSupportedException(tree.ToString());
        }

        string Columns(DbExpression row)
        {
            var names = ((RowType)row.ResultType.EdmType).Properties;
            var values = ((DbNewInstanceExpression)row).Arguments;
            return string.Join(", ", values.Select((v, i) => Sql(v) + " AS " + Quote(names[i].Name)));
        }

        string From(DbExpression input)
        {
            var filter = input as DbFilterExpression;
            if (filter != null)
                return From(filter.Input.Expression) + " WHERE " + Sql(filter.Predicate);
            var scan = input as DbScanExpression;
            if (scan == null)
                throw new NotSupportedException(input.ExpressionKind.ToString());
            var set = (EntitySet)scan.Target;
            return Quote(set.Schema ?? "public") + "." + Quote(set.Table ?? set.Name);
        }

        string Sql(DbExpression e)
        {
            if (e is DbPropertyExpression)
                return Quote(((DbPropertyExpression)e).Property.Name);
            if (e is DbParameterReferenceExpression)
                return "@" + ((DbParameterReferenceExpression)e).ParameterName;
            if (e is DbConstantExpression)
                return Parameter(((DbConstantExpression)e).Value);
            if (e is DbNullExpression)
                return Parameter(DBNull.Value);
            if (e.ExpressionKind == DbExpressionKind.Equals)
                return "(" + Sql(((DbComparisonExpression)e).Left) + " = " + Sql(((DbComparisonExpression)e).Right) + ")";
            // Any expression other than a column, parameter, constant, null or equality throws
            // here, where the real provider translates far more.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        string Parameter(object value)
        {
            var name = "v" + command.Parameters.Count;
            command.Parameters.AddWithValue(name, value);
            return "@" + name;
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
