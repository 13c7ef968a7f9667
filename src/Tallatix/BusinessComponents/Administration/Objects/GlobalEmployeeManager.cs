/*
 * Lists employees as records of id, personnel number and name. An administrator gets all of them;
 * an individual user gets only its own employee and those it is superior of. For an individual
 * user the manager first reads the user's employee id from the LXG_USER table through the "Global"
 * provider. It then adds an OR clause on employee id and superior id to an entity query. The query
 * runs through AbsentTimesManager, and each entity it returns becomes an EmployeeQueryInfo.
 */
namespace Tallatix.BusinessComponents.Administration.Objects
{
    using System.Collections.Generic;
    using System.Linq;
    using Lannetra.AbsentTimes.Internal.Generated.Lx;
    using Tallatix.BusinessComponents.AbsentTimes.Objects;
    using Tallatix.BusinessComponents.Core.Objects;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.SqlQuery;

    public enum UserFilter
    {
        Individual,
        Administrator
    }

    public enum EmployeeFilter
    {
        AllEmployees
    }

    /// <summary>
    /// An organisational group.
    /// </summary>
    public interface IGroup
    {
        int Id { get; }
    }

    public interface IEmployeeQueryInfo
    {
        int Id { get; }

        string Number { get; }

        string FirstName { get; }

        string LastName { get; }
    }

    /// <summary>
    /// Employees as the user administration sees them.
    /// </summary>
    public interface IGlobalEmployeeManager
    {
        IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(UserFilter userFilter, int userId, EmployeeFilter employeeFilter);
    }

    internal class EmployeeQueryInfo : IEmployeeQueryInfo
    {
        public int Id { get; set; }

        public string Number { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }

    public class GlobalEmployeeManager : BusinessObjectManagerBase, IGlobalEmployeeManager
    {
        /// <summary>
        /// Administrator: every employee. Individual: the employees the user is responsible for,
        /// that is the user's own employee and those whose superior it is.
        /// </summary>
        public IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(UserFilter userFilter, int userId, EmployeeFilter employeeFilter)
        {
            var query = new EntityQuery();
            if (userFilter == UserFilter.Individual)
            {
                // A user with no linked employee gives 0 here, so the clause then matches only
                // rows whose id or superior id is 0.
                var employeeId = UserEmployeeId(userId);
                // Either term qualifies a row: for employee 7, rows with MitarbeiterId 7 and rows
                // with VorgesetzterId 7 are both returned.
                var responsible = new WhereClause(WhereClauseRelationship.Or);
                responsible.Terms.AddCompare(MitarbeiterEntity.Fields.MitarbeiterId, CompareOperator.Equal, employeeId);
                responsible.Terms.AddCompare(MitarbeiterEntity.Fields.VorgesetzterId, CompareOperator.Equal, employeeId);
                query.WherePhrase.SubClauses.Add(responsible);
            }

            // Each record is cast to the interface so the list has the element type
            // IList<IEmployeeQueryInfo> demands.
            return AbsentTimesManager.GetEntityInterfaceList<MitarbeiterEntity, MitarbeiterEntity.IData>(query)
                .Select(e => (IEmployeeQueryInfo)new EmployeeQueryInfo { Id = e.MitarbeiterId, Number = e.Personalnummer, FirstName = e.Vorname, LastName = e.Name })
                .ToList();
        }

        private int UserEmployeeId(int userId)
        {
            var command = Instance.Context.GetProviderInstance("Global").NewCommand("SELECT MITARBEITER_ID FROM LXG_USER WHERE USER_ID = @UserId");
            var parameter = command.CreateParameter();
            parameter.ParameterName = "@UserId";
            parameter.Value = userId;
            command.Parameters.Add(parameter);
            var employeeId = command.ExecuteScalar();
            // ExecuteScalar gives null when no user row matches and DBNull when the column is
            // empty; both become 0.
            return employeeId == null || employeeId is System.DBNull ? 0 : System.Convert.ToInt32(employeeId);
        }
    }
}
