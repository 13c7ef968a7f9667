// Stand-in for the outside persistence framework Valvavel.Core.Persistence.SqlQuery: the query
// builder of EntityAccessor, rendered to SQL with parameters.
namespace Valvavel.Core.Persistence.SqlQuery
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    public enum CompareOperator
    {
        Equal = 0,
        EqualTo = 0,
        NotEqual = 1,
        NotEqualTo = 1,
        LessThan = 2,
        LessEqual = 3,
        LessOrEquals = 3,
        GreaterThan = 4,
        GreaterEqual = 5,
        GreaterOrEquals = 5,
    }

    public enum WhereClauseRelationship
    {
        And,
        Or,
    }

    public enum OrderByDirection
    {
        Ascending,
        Descending,
    }

    public class EntityQuery
    {
        public EntityQuery()
        {
            WherePhrase = new WhereClause(WhereClauseRelationship.And);
            WhereClause = new WhereClause(WhereClauseRelationship.And);
            OrderByTerms = new OrderByTermCollection();
        }

        public WhereClause WherePhrase { get; private set; }

        public WhereClause WhereClause { get; private set; }

        public OrderByTermCollection OrderByTerms { get; private set; }

        /// <summary>The WHERE and ORDER BY part; WherePhrase and WhereClause are both applied.</summary>
        internal string Render(Func<IFieldInfo, string> column, List<object> parameters)
        {
            var conditions = new[] { WherePhrase.Render(column, parameters), WhereClause.Render(column, parameters) }
                .Where(c => c.Length > 0).Select(c => "(" + c + ")").ToList();
            var sql = conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : string.Empty;
            if (OrderByTerms.Count > 0)
            {
                sql += " ORDER BY " + string.Join(", ", OrderByTerms.Select(o => column(o.Field) + (o.Direction == OrderByDirection.Descending ? " DESC" : " ASC")));
            }

            return sql;
        }
    }

    public class WhereClause
    {
        public WhereClause(WhereClauseRelationship relationship)
        {
            Relationship = relationship;
            Terms = new WhereTermCollection();
            SubClauses = new WhereClauseCollection();
        }

        public WhereClauseRelationship Relationship { get; private set; }

        public WhereTermCollection Terms { get; private set; }

        public WhereClauseCollection SubClauses { get; private set; }

        /// <summary>Terms and parenthesised sub-clauses joined by the relationship.</summary>
        internal string Render(Func<IFieldInfo, string> column, List<object> parameters)
        {
            var parts = Terms.Select(t => t.Render(column, parameters))
                .Concat(SubClauses.Select(c => c.Render(column, parameters)).Where(c => c.Length > 0).Select(c => "(" + c + ")"));
            return string.Join(Relationship == WhereClauseRelationship.And ? " AND " : " OR ", parts);
        }
    }

    public class WhereClauseCollection : List<WhereClause> { }

    public class WhereTermCollection : List<WhereTerm>
    {
        /// <summary>Adds the term "field op value".</summary>
        public void AddCompare(IFieldInfo field, CompareOperator op, object value)
        {
            Add(WhereTerm.CreateCompare(SqlExpression.FieldInfo(field), new SqlExpression((c, p) => Parameter(p, value)), op));
        }

        internal static string Parameter(List<object> parameters, object value)
        {
            parameters.Add(value);
            return "@p" + (parameters.Count - 1).ToString(CultureInfo.InvariantCulture);
        }
    }

    public class OrderByTerm
    {
        public OrderByTerm(IFieldInfo field, OrderByDirection direction)
        {
            Field = field;
            Direction = direction;
        }

        public IFieldInfo Field { get; private set; }

        public OrderByDirection Direction { get; private set; }
    }

    public class OrderByTermCollection : List<OrderByTerm>
    {
        public void Add(OrderByDirection direction, IFieldInfo field)
        {
            Add(new OrderByTerm(field, direction));
        }
    }

    public class WhereTerm
    {
        private static readonly string[] Operators = { " = ", " <> ", " < ", " <= ", " > ", " >= " };
        private readonly Func<Func<IFieldInfo, string>, List<object>, string> _render;

        private WhereTerm(Func<Func<IFieldInfo, string>, List<object>, string> render)
        {
            _render = render;
        }

        /// <summary>The term "left op right".</summary>
        public static WhereTerm CreateCompare(SqlExpression left, SqlExpression right, CompareOperator op)
        {
            return new WhereTerm((c, p) => left.Render(c, p) + Operators[(int)op] + right.Render(c, p));
        }

        public static WhereTerm CreateIn(SqlExpression expression, SqlConstantCollection values)
        {
            return new WhereTerm((c, p) => expression.Render(c, p) + " IN (" + string.Join(", ", values.Select(v => v.Value.ToString(CultureInfo.InvariantCulture))) + ")");
        }

        /// <summary>The term "value BETWEEN low AND high".</summary>
        public static WhereTerm CreateBetween(SqlExpression value, SqlExpression low, SqlExpression high)
        {
            return new WhereTerm((c, p) => value.Render(c, p) + " BETWEEN " + low.Render(c, p) + " AND " + high.Render(c, p));
        }

        public static WhereTerm CreateIsNull(SqlExpression expression)
        {
            return new WhereTerm((c, p) => expression.Render(c, p) + " IS NULL");
        }

        internal string Render(Func<IFieldInfo, string> column, List<object> parameters)
        {
            return _render(column, parameters);
        }
    }

    public class SqlExpression
    {
        private readonly Func<Func<IFieldInfo, string>, List<object>, string> _render;

        internal SqlExpression(Func<Func<IFieldInfo, string>, List<object>, string> render)
        {
            _render = render;
        }

        public static SqlExpression FieldInfo(IFieldInfo field)
        {
            return new SqlExpression((c, p) => c(field));
        }

        public static SqlExpression Number(int value)
        {
            return new SqlExpression((c, p) => value.ToString(CultureInfo.InvariantCulture));
        }

        public static SqlExpression Date(DateTime value)
        {
            return new SqlExpression((c, p) => WhereTermCollection.Parameter(p, value));
        }

        public static SqlExpression String(string value)
        {
            return new SqlExpression((c, p) => WhereTermCollection.Parameter(p, value));
        }

        internal string Render(Func<IFieldInfo, string> column, List<object> parameters)
        {
            return _render(column, parameters);
        }
    }

    public class SqlConstant
    {
        public SqlConstant(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }
    }

    public class SqlConstantCollection : List<SqlConstant>
    {
        public SqlConstantCollection(IEnumerable<SqlConstant> items) : base(items) { }
    }
}
