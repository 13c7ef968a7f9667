/*
 * Data access for the absence module. It loads the day details of absences by absence id and date,
 * and reads one company option as a flag. It also expands a set of group ids to include every
 * group below them. The tree expansion loads all groups once and then walks them in memory, while
 * the other members each run one query per call.
 */
namespace Lannetra.AbsentTimes.Internal.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tallatix.BusinessComponents.AbsentTimes.Objects;
    using Tallatix.BusinessComponents.Core.Objects;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.SqlQuery;

    /// <summary>
    /// The day details (morning, afternoon) of absences.
    /// </summary>
    public interface IUkzfehlzeittagesangabenEntityManager
    {
        IList<ZFehlzeittagesangabenEntity> RetrieveTagesangaben(DateTime day, IEnumerable<int> fehlzeitIds);

        IEnumerable<ZFehlzeittagesangabenEntity> RetrieveTagesangaben(DateTime day, int fehlzeitId);

        IEnumerable<ZFehlzeittagesangabenEntity> RetrieveTagesangaben(int fehlzeitId);
    }

    /// <summary>
    /// The company's options.
    /// </summary>
    public interface IUkfirmenoptionenEntityManager
    {
        /// <summary>
        /// True when employees see only the members of their own groups.
        /// </summary>
        bool MyCenterGrupMembersOnlyVisabilityLimit { get; }
    }

    public class UkzfehlzeittagesangabenEntityManager : BusinessObjectManagerBase, IUkzfehlzeittagesangabenEntityManager
    {
        public IList<ZFehlzeittagesangabenEntity> RetrieveTagesangaben(DateTime day, IEnumerable<int> fehlzeitIds)
        {
            // The ids are copied into a new list, so adding to it never changes the caller's
            // sequence.
            var ids = fehlzeitIds.ToList();
            // The extra 0 keeps the IN list from being empty. An empty input therefore becomes IN
            // (0).
            ids.Add(0);
            var query = new EntityQuery();
            query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(ZFehlzeittagesangabenEntity.Fields.FehlzeitId), new SqlConstantCollection(ids.Select(id => new SqlConstant(id)))));
            // Only the date part of day is compared, so any time of day given with it is ignored.
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.FieldInfo(ZFehlzeittagesangabenEntity.Fields.Datum), SqlExpression.Date(day.Date), CompareOperator.Equal));
            return new EntityAccessor<ZFehlzeittagesangabenEntity>().LoadEntities(query);
        }

        public IEnumerable<ZFehlzeittagesangabenEntity> RetrieveTagesangaben(DateTime day, int fehlzeitId)
        {
            // This wraps the single id in an array and passes it to the list overload, so it gets
            // the same appended 0.
            return RetrieveTagesangaben(day, new[] { fehlzeitId });
        }

        public IEnumerable<ZFehlzeittagesangabenEntity> RetrieveTagesangaben(int fehlzeitId)
        {
            var query = new EntityQuery();
            // This overload has no date filter and returns every day of the absence, sorted
            // earliest first.
            query.WherePhrase.Terms.AddCompare(ZFehlzeittagesangabenEntity.Fields.FehlzeitId, CompareOperator.Equal, fehlzeitId);
            query.OrderByTerms.Add(OrderByDirection.Ascending, ZFehlzeittagesangabenEntity.Fields.Datum);
            return new EntityAccessor<ZFehlzeittagesangabenEntity>().LoadEntities(query);
        }
    }

    public class UkfirmenoptionenEntityManager : BusinessObjectManagerBase, IUkfirmenoptionenEntityManager
    {
        /// <summary>
        /// The option MYCENTER_GRUPMEMBERS_ONLY; "1" limits the visibility.
        /// </summary>
        public bool MyCenterGrupMembersOnlyVisabilityLimit
        {
            get
            {
                var parameters = new SqlParameterCollection { new SqlParameter(CompanyOptionQueryEntity.Parameters.Option, "MYCENTER_GRUPMEMBERS_ONLY") };
                var option = new QueryEntityAccessor<CompanyOptionQueryEntity>().LoadEntity(parameters, CompanyOptionQueryEntity.Selects.ByOption);
                // A missing option row gives false. Only the exact string "1" gives true, so "0",
                // " 1" or null all give false.
                return option != null && option.Value == "1";
            }
        }
    }

    /// <summary>
    /// The tree of groups (departments).
    /// </summary>
    public static class QueryGroupTree
    {
        /// <summary>
        /// The given groups and all groups below them.
        /// </summary>
        public static IList<int> GetSelfDescendantsGrouIDs(IEnumerable<int> groupIds)
        {
            // All groups are loaded in one query; the tree is then walked in memory.
            var groups = new EntityAccessor<GruppeEntity>().LoadEntities(new EntityQuery());
            // Distinct keeps a group that is passed twice from appearing twice in the result.
            var result = groupIds.Distinct().ToList();
            // The loop checks result.Count on each pass, so the children appended during the loop
            // are also visited. The Contains check keeps any id from being added twice, which also
            // ends the loop on cyclic parent links. For example, with 11 below 10 and 12 below 11,
            // the input [10] gives [10, 11, 12].
            for (var i = 0; i < result.Count; i++)
            {
                result.AddRange(groups.Where(g => g.ObergruppeId == result[i] && !result.Contains(g.GruppeId)).Select(g => g.GruppeId));
            }

            // The given groups come first, followed by their descendants in the order they were
            // found.
            return result;
        }
    }
}
