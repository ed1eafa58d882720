// Stand-in for an Entity Framework 6 provider for PostgreSQL (none is served for EF6): it hands every
// command on to Npgsql. It has only what EF calls for this project's model, its queries and EF's own
// migration history: the provider manifest, SQL for query, insert, update and delete command trees
// (values as parameters, identity keys read back with RETURNING), database exists and create, and a
// MigrationSqlGenerator for the operations the migrator emits here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Npgsql;

namespace EntityFramework.Npgsql
{
    public sealed class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        private NpgsqlServices()
        {
            AddDependencyResolver(new SingletonDependencyResolver<Func<MigrationSqlGenerator>>(
                () => new NpgsqlMigrationSqlGenerator(), "Npgsql"));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed in this stub; the real EF6 provider for PostgreSQL reports the
            // server version as the token.
            return "PostgreSQL";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, DbTypeOf(parameter.Value)));
            }
            return CreateCommandDefinition(command);
        }

        internal static DbType DbTypeOf(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                // Every other kind, DateTime among them, is sent as DbType.String in this stub,
                // whereas the real provider gives each primitive kind its own parameter type.
                default: return DbType.String;
            }
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            using (var probe = new NpgsqlConnection(connection.ConnectionString))
            {
                try
                {
                    probe.Open();
                    return true;
                }
                catch (PostgresException e) when (e.SqlState == "3D000") // invalid_catalog_name
                {
                    return false;
                }
            }
        }

        // Creates the empty database; the migrator adds the tables.
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var builder = new NpgsqlConnectionStringBuilder(connection.ConnectionString);
            string name = builder.Database;
            builder.Database = "postgres";
            using (var admin = new NpgsqlConnection(builder.ConnectionString))
            using (var command = new NpgsqlCommand("CREATE DATABASE " + SqlGenerator.Quote(name), admin))
            {
                admin.Open();
                command.ExecuteNonQuery();
            }
        }
    }

    internal sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        private const string Manifest =
            "<ProviderManifest Namespace='PostgreSQL' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>" +
            "<Type Name='int4' PrimitiveTypeKind='Int32'/><Type Name='int8' PrimitiveTypeKind='Int64'/>" +
            "<Type Name='float8' PrimitiveTypeKind='Double'/><Type Name='bool' PrimitiveTypeKind='Boolean'/>" +
            "<Type Name='timestamp' PrimitiveTypeKind='DateTime'><FacetDescriptions><Precision DefaultValue='6' Constant='true'/></FacetDescriptions></Type>" +
            "<Type Name='varchar' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength Minimum='1' Maximum='10485760' DefaultValue='10485760' Constant='false'/>" +
            "<Unicode DefaultValue='true' Constant='true'/><FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>" +
            "<Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength DefaultValue='1073741823' Constant='true'/>" +
            "<Unicode DefaultValue='true' Constant='true'/><FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>" +
            "<Type Name='bytea' PrimitiveTypeKind='Binary'><FacetDescriptions><MaxLength DefaultValue='2147483647' Constant='true'/>" +
            "<FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>" +
            "</Types><Functions/></ProviderManifest>";

        public NpgsqlProviderManifest() : base(XmlReader.Create(new StringReader(Manifest)))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Any request for provider information, such as the store schema definition, throws
            // here, whereas the real provider returns the XML for it.
            throw new NotSupportedException(informationType);
        }

        // A string with a length is varchar(n), without one text; every other kind has one store type.
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            string name = StoreTypeName(kind);
            Facet maxLength;
            if (kind == PrimitiveTypeKind.String && edmType.Facets.TryGetValue("MaxLength", false, out maxLength)
                && !maxLength.IsUnbounded && maxLength.Value != null)
            {
                return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], true, false, (int)maxLength.Value);
            }
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        internal static string StoreTypeName(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.String: return "text";
                // Kinds missing from the manifest above, such as Decimal or Guid, throw here,
                // whereas the real provider maps them to store types such as numeric and uuid.
                default: throw new NotSupportedException(kind.ToString());
            }
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            Facet maxLength;
            switch (storeType.EdmType.Name)
            {
                case "varchar":
                    return storeType.Facets.TryGetValue("MaxLength", false, out maxLength) && !maxLength.IsUnbounded && maxLength.Value != null
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false, (int)maxLength.Value)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "text":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "bytea":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }
    }

    /// <summary>
    /// Turns a command tree into PostgreSQL. Every collection expression becomes a sub-select whose
    /// columns are the leaf properties of its element type, named by their path ("Join1"."c.Id"), and
    /// aliased by the tree's variable name. Constants become parameters, or literals where the text
    /// is a migration statement, which carries no parameters.
    /// </summary>
    internal sealed class SqlGenerator
    {
        private readonly DbCommand command; // null for a migration statement: constants become literals
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>();

        public SqlGenerator(DbCommand command)
        {
            this.command = command;
        }

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        public static string Table(string schema, string name)
        {
            return Quote(schema ?? "dbo") + "." + Quote(name);
        }

        public string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                return Select(query.Query);
            }
            var modification = (DbModificationCommandTree)tree;
            var set = ((DbScanExpression)modification.Target.Expression).Target;
            string table = Table(set.Schema, set.Table ?? set.Name);
            aliases[modification.Target.VariableName] = null; // DML names its columns unqualified
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                string sql = "INSERT INTO " + table + (clauses.Count == 0 ? " DEFAULT VALUES" :
                    " (" + string.Join(", ", clauses.Select(c => Scalar(c.Property))) + ") VALUES (" +
                    string.Join(", ", clauses.Select(c => Scalar(c.Value))) + ")");
                return sql + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>()
                    .Select(c => Scalar(c.Property) + " = " + Scalar(c.Value))) +
                    " WHERE " + Scalar(update.Predicate) + Returning(update.Returning);
            }
            return "DELETE FROM " + table + " WHERE " + Scalar(((DbDeleteCommandTree)tree).Predicate);
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning, "");
        }

        private static IEnumerable<EdmProperty> Properties(TypeUsage type)
        {
            return ((StructuralType)type.EdmType).Members.OfType<EdmProperty>();
        }

        private static bool IsStructural(TypeUsage type)
        {
            return type.EdmType is RowType || type.EdmType is EntityType;
        }

        private static TypeUsage ElementType(DbExpression collection)
        {
            return ((CollectionType)collection.ResultType.EdmType).TypeUsage;
        }

        // The leaf column names of a structured type, as paths from its root.
        private static IEnumerable<string> Leaves(TypeUsage type, string prefix)
        {
            return Properties(type).SelectMany(p => IsStructural(p.TypeUsage)
                ? Leaves(p.TypeUsage, prefix + p.Name + ".") : new[] { prefix + p.Name });
        }

        // "value AS name" for each leaf of a structured expression, in property order.
        private string Columns(DbExpression e, string prefix)
        {
            var items = new List<string>();
            var instance = e as DbNewInstanceExpression;
            var properties = Properties(e.ResultType).ToList();
            for (int i = 0; i < properties.Count; i++)
            {
                DbExpression value = instance != null ? instance.Arguments[i] : e.Property(properties[i]);
                items.Add(IsStructural(value.ResultType) ? Columns(value, prefix + properties[i].Name + ".")
                    : Scalar(value) + " AS " + Quote(prefix + properties[i].Name));
            }
            return string.Join(", ", items);
        }

        private string From(DbExpressionBinding binding)
        {
            return "(" + Select(binding.Expression) + ") AS " + Quote(binding.VariableName);
        }

        private string Select(DbExpression e)
        {
            var scan = e as DbScanExpression;
            if (scan != null)
            {
                return "SELECT " + string.Join(", ", Leaves(ElementType(e), "").Select(Quote)) + " FROM " +
                    Table(scan.Target.Schema, scan.Target.Table ?? scan.Target.Name);
            }
            var filter = e as DbFilterExpression;
            if (filter != null)
            {
                return "SELECT * FROM " + From(filter.Input) + " WHERE " + Scalar(filter.Predicate);
            }
            var project = e as DbProjectExpression;
            if (project != null)
            {
                return "SELECT " + Columns(project.Projection, "") + " FROM " + From(project.Input);
            }
            var sort = e as DbSortExpression;
            if (sort != null)
            {
                return "SELECT * FROM " + From(sort.Input) + " ORDER BY " + string.Join(", ",
                    sort.SortOrder.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
            }
            var limit = e as DbLimitExpression;
            if (limit != null)
            {
                string inner = limit.Argument is DbSortExpression ? Select(limit.Argument)
                    : "SELECT * FROM (" + Select(limit.Argument) + ") AS \"Limit\"";
                return inner + " LIMIT " + Scalar(limit.Limit);
            }
            var join = e as DbJoinExpression;
            if (join != null)
            {
                string kind = join.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN "
                    : join.ExpressionKind == DbExpressionKind.FullOuterJoin ? " FULL OUTER JOIN " : " INNER JOIN ";
                return "SELECT " + JoinColumns(new[] { join.Left, join.Right }) + " FROM " + From(join.Left) + kind +
                    From(join.Right) + " ON " + Scalar(join.JoinCondition);
            }
            var cross = e as DbCrossJoinExpression;
            if (cross != null)
            {
                return "SELECT " + JoinColumns(cross.Inputs) + " FROM " + string.Join(" CROSS JOIN ", cross.Inputs.Select(From));
            }
            var group = e as DbGroupByExpression;
            if (group != null)
            {
                aliases[group.Input.GroupVariableName] = group.Input.VariableName;
                var names = Properties(ElementType(e)).Select(p => Quote(p.Name)).ToList();
                var values = group.Keys.Select(Scalar).Concat(group.Aggregates.Select(Aggregate)).ToList();
                string sql = "SELECT " + string.Join(", ", values.Select((v, i) => v + " AS " + names[i])) + " FROM (" +
                    Select(group.Input.Expression) + ") AS " + Quote(group.Input.VariableName);
                return group.Keys.Count == 0 ? sql : sql + " GROUP BY " + string.Join(", ", group.Keys.Select(Scalar));
            }
            var rows = e as DbNewInstanceExpression;
            if (rows != null)
            {
                return string.Join(" UNION ALL ", rows.Arguments.Select(r => "SELECT " +
                    (IsStructural(r.ResultType) ? Columns(r, "") : Scalar(r) + " AS \"value\"")));
            }
            // Expression kinds not handled above, such as Distinct, Skip, UnionAll or the apply
            // kinds, throw here, whereas the real provider translates them to SQL.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        private static string JoinColumns(IEnumerable<DbExpressionBinding> inputs)
        {
            return string.Join(", ", inputs.SelectMany(b => Leaves(ElementType(b.Expression), "")
                .Select(c => Quote(b.VariableName) + "." + Quote(c) + " AS " + Quote(b.VariableName + "." + c))));
        }

        private string Aggregate(DbAggregate item)
        {
            var aggregate = (DbFunctionAggregate)item;
            string name = aggregate.Function.Name.ToUpperInvariant();
            return (name == "BIGCOUNT" ? "COUNT" : name) + "(" + (aggregate.Distinct ? "DISTINCT " : "") +
                string.Join(", ", aggregate.Arguments.Select(Scalar)) + ")";
        }

        private static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, " = " }, { DbExpressionKind.NotEquals, " <> " }, { DbExpressionKind.LessThan, " < " },
            { DbExpressionKind.LessThanOrEquals, " <= " }, { DbExpressionKind.GreaterThan, " > " },
            { DbExpressionKind.GreaterThanOrEquals, " >= " }, { DbExpressionKind.And, " AND " }, { DbExpressionKind.Or, " OR " },
            { DbExpressionKind.Plus, " + " }, { DbExpressionKind.Minus, " - " }, { DbExpressionKind.Multiply, " * " },
            { DbExpressionKind.Divide, " / " }, { DbExpressionKind.Modulo, " % " },
        };

        private string Scalar(DbExpression e)
        {
            var property = e as DbPropertyExpression;
            if (property != null)
            {
                // Walk down to the variable: its alias qualifies the column named by the rest of the path.
                var path = new List<string>();
                DbExpression instance = e;
                while (instance is DbPropertyExpression)
                {
                    path.Insert(0, ((DbPropertyExpression)instance).Property.Name);
                    instance = ((DbPropertyExpression)instance).Instance;
                }
                var newInstance = instance as DbNewInstanceExpression;
                if (newInstance != null)
                {
                    var member = Properties(newInstance.ResultType).ToList().FindIndex(p => p.Name == path[0]);
                    return Scalar(newInstance.Arguments[member]);
                }
                string variable = ((DbVariableReferenceExpression)instance).VariableName, alias;
                if (!aliases.TryGetValue(variable, out alias))
                {
                    alias = variable;
                }
                return (alias == null ? "" : Quote(alias) + ".") + Quote(string.Join(".", path));
            }
            string op;
            var binary = e as DbBinaryExpression;
            if (binary != null && Operators.TryGetValue(e.ExpressionKind, out op))
            {
                return "(" + Scalar(binary.Left) + op + Scalar(binary.Right) + ")";
            }
            var arithmetic = e as DbArithmeticExpression;
            if (arithmetic != null)
            {
                return arithmetic.Arguments.Count == 1 ? "(-" + Scalar(arithmetic.Arguments[0]) + ")"
                    : "(" + Scalar(arithmetic.Arguments[0]) + Operators[e.ExpressionKind] + Scalar(arithmetic.Arguments[1]) + ")";
            }
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Constant(((DbConstantExpression)e).Value);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Not:
                    return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Cast:
                    return "CAST(" + Scalar(((DbCastExpression)e).Argument) + " AS " +
                        NpgsqlProviderManifest.StoreTypeName(((PrimitiveType)e.ResultType.EdmType).PrimitiveTypeKind) + ")";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Select(((DbIsEmptyExpression)e).Argument) + "))";
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    return "CASE" + string.Concat(c.When.Select((w, i) => " WHEN " + Scalar(w) + " THEN " + Scalar(c.Then[i]))) +
                        " ELSE " + Scalar(c.Else) + " END";
            }
            // Function calls, for instance those built from string methods, and Like expressions
            // end up here and throw, whereas the real provider translates them.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        private string Constant(object value)
        {
            if (command == null)
            {
                var bytes = value as byte[];
                return bytes != null ? "decode('" + BitConverter.ToString(bytes).Replace("-", "") + "', 'hex')"
                    : value is string ? "'" + ((string)value).Replace("'", "''") + "'"
                    : value is bool ? ((bool)value ? "TRUE" : "FALSE")
                    : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            var parameter = command.CreateParameter();
            parameter.ParameterName = "c" + command.Parameters.Count;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            return "@" + parameter.ParameterName;
        }
    }

    /// <summary>
    /// The migrator's operations as PostgreSQL: tables (EF's history table among them) in their
    /// schema, with an identity key and primary key, and the history rows.
    /// </summary>
    public sealed class NpgsqlMigrationSqlGenerator : MigrationSqlGenerator
    {
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            var statements = new List<string>();
            foreach (var operation in migrationOperations)
            {
                var create = operation as CreateTableOperation;
                var history = operation as HistoryOperation;
                if (create != null)
                {
                    string[] name = Name(create.Name);
                    var columns = create.Columns.Select(c => SqlGenerator.Quote(c.Name) + " " + StoreType(c) +
                        (c.IsNullable == false ? " NOT NULL" : "")).ToList();
                    if (create.PrimaryKey != null)
                    {
                        columns.Add("CONSTRAINT " + SqlGenerator.Quote(create.PrimaryKey.Name) + " PRIMARY KEY (" +
                            string.Join(", ", create.PrimaryKey.Columns.Select(SqlGenerator.Quote)) + ")");
                    }
                    statements.Add("CREATE SCHEMA IF NOT EXISTS " + SqlGenerator.Quote(name[0]));
                    statements.Add("CREATE TABLE " + SqlGenerator.Table(name[0], name[1]) + " (" + string.Join(", ", columns) + ")");
                }
                else if (history != null)
                {
                    statements.AddRange(history.CommandTrees.Select(t => new SqlGenerator(null).Generate(t)));
                }
                else
                {
                    // Any operation other than creating a table or writing history rows, such as
                    // adding a column or dropping a table, throws here, whereas the real
                    // provider's generator emits SQL for it.
                    throw new NotSupportedException(operation.GetType().Name);
                }
            }
            return statements.Select(s => new MigrationStatement { Sql = s });
        }

        private static string[] Name(string name)
        {
            int dot = name.IndexOf('.');
            return dot < 0 ? new[] { "dbo", name } : new[] { name.Substring(0, dot), name.Substring(dot + 1) };
        }

        private static string StoreType(ColumnModel column)
        {
            return column.IsIdentity ? (column.Type == PrimitiveTypeKind.Int64 ? "bigserial" : "serial")
                : column.Type == PrimitiveTypeKind.String && column.MaxLength != null ? "varchar(" + column.MaxLength + ")"
                : NpgsqlProviderManifest.StoreTypeName(column.Type);
        }
    }
}
