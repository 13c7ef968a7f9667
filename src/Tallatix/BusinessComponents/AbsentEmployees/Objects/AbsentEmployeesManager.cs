/*
 * Turns a department or superior selection into a list of employee ids and passes it to
 * AbsentEmployeesCalculation to build absence lists for one reference date or a date range. The
 * sign of the selection argument picks the path. Zero or a positive value resolves employees
 * through group membership, including descendant groups. A negative value resolves the direct
 * reports of the superior whose id is its absolute value. Only a single childless department
 * yields a department name for the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.BusinessComponents.Core.Objects;
using Lannetra.AbsentTimes.Internal.Generated;
using Lannetra.AbsentTimes.Internal.Generated.Lx;

namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    public class AbsentEmployeesManager : BusinessObjectManagerBase, IAbsentEmployeesManager
    {
        /// <summary>
        /// Public and settable, so callers can replace the default query object that the
        /// constructor creates.
        /// </summary>
        public AbsentEmployeesQueries Qeries { get; set; }
        internal AbsentEmployeesCalculation Calc { get; set; }

        public AbsentEmployeesManager()
        {
            Qeries = new AbsentEmployeesQueries();
            Calc = new AbsentEmployeesCalculation();
        }

        public IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListReferenceDate(DateTime referenceDate, int idEmployee, int departmentId, AbsentFunction absentFunction)
        {
            var memberIds = new List<int>();
            string departmentName;
            memberIds = RetrieveEmployees(idEmployee, departmentId, out departmentName);
            // A negative id means the list came from a superior rather than a department, and the
            // calculation is told so through this flag.
            var summingUpBuildings = departmentId < 0;
            return Calc.GetData(referenceDate, memberIds, summingUpBuildings, departmentName, absentFunction)?.Cast<AbsentEmployeeInfo>();
        }

        public IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListFromTo(DateTime dateFrom, DateTime dateTo, int idEmployee, int superiorId, AbsentFunction absentFunction)
        {
            var memberIds = new List<int>();
            string departmentName;
            memberIds = RetrieveEmployees(idEmployee, superiorId, out departmentName);
            var summingUpBuildings = superiorId < 0;
            return Calc.GetMyAbsentEmployees(dateFrom, dateTo, memberIds, summingUpBuildings).Cast<AbsentEmployeeInfo>();
        }

        public IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListReferenceDate(DateTime referenceDate, int departmentId, AbsentFunction absentFunction)
        {
            // Passing employee 0 only matters when departmentId is 0 and visibility is limited,
            // where the employee id selects which groups are visible.
            return GetAbsentEmployeeListReferenceDate(referenceDate, 0, departmentId, absentFunction);
        }

        public IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListFromTo(DateTime dateFrom, DateTime dateTo, int superiorId, AbsentFunction absentFunction)
        {
            return GetAbsentEmployeeListFromTo(dateFrom, dateTo, 0, superiorId, absentFunction);
        }

        private List<int> RetrieveEmployees(int idEmployee, int companyOrSuperior, out string departmentName)
        {
            // Example: 5 selects department 5 and its descendants, 0 selects the company or the
            // employee's visible groups, and -7 selects the reports of superior 7.
            if(companyOrSuperior >= 0)
            {
                return RetrieveEmployeesFromDepartment(idEmployee, companyOrSuperior, out departmentName);
            }
            departmentName = null;
            // Negating restores the superior id that the caller encoded as a negative number.
            return RetrieveEmployeesFromSuperior(-companyOrSuperior);
        }

        private List<int> RetrieveEmployeesFromSuperior(int superiorId)
        {
            var mitarbeiterEntityList = Qeries.GetMitarbeiterEntitySbySuperior(superiorId);
            return mitarbeiterEntityList.Select(m => m.MitarbeiterId).ToList();
        }

        public IEnumerable<int> GetAllVisibleGroupIdsForEmployee(int idEmployee)
        {
            return GroupIdsOfEmployee(idEmployee);
        }

        private List<int> RetrieveEmployeesFromDepartment(int idEmployee, int departmentId, out string departmentName)
        {
            // Stays null on every path except a childless department, so callers must accept a
            // null name.
            departmentName = null;
            List<int> groupEmployee;
            if (departmentId > 0)
            {
                // The returned set includes the given department itself, so a count of one means
                // it has no child groups.
                var allDepartment = QueryGroupTree.GetSelfDescendantsGrouIDs(new List<int>{ departmentId});
                if (allDepartment.Count() == 1)
                {
                    // department without children with one department
                    groupEmployee = Qeries.GetMitgruppeEntityList(departmentId).Select(m => m.MitarbeiterId).ToList();
                    var groupIds = new List<int> {departmentId};
                    // First() throws if the query returns no group for this id.
                    var group = Qeries.GetGruppeEntityList(groupIds).First();
                    departmentName = group.Name;
                }
                else
                {
                    groupEmployee = Qeries.GetMitgruppeEntityList(allDepartment).Select(m => m.MitarbeiterId).ToList();
                }
            }
            else
            {
                // A company-wide option restricts the zero selection to the employee's own groups
                // and their descendants.
                if (IsLimited())
                {
                    var allDepartment = GroupIdsOfEmployee(idEmployee);
                    groupEmployee = Qeries.GetMitgruppeEntityList(allDepartment).Select(m => m.MitarbeiterId).ToList();
                }
                else
                {
                    // Company, all employees
                    groupEmployee = Qeries.GetMitarbeiterEntitySbySuperior(0).Select(m => m.MitarbeiterId).ToList();
                }
            }
            return groupEmployee;
        }

        /// <summary>
        /// Static, so it builds its own query object and ignores any replacement assigned to
        /// Qeries.
        /// </summary>
        private static IList<int> GroupIdsOfEmployee(int idEmployee)
        {
            var myGroup = new AbsentEmployeesQueries().GetGruppeEntityListOfMyEmployee(idEmployee).Select(x => x.GruppeId).ToList();
            return QueryGroupTree.GetSelfDescendantsGrouIDs(myGroup);
        }

        private static bool IsLimited()
        {
            // Read from the session on each call, so a change to the option applies to the next
            // request.
            return SessionInstance.Instance.GetManager<IUkfirmenoptionenEntityManager>().MyCenterGrupMembersOnlyVisabilityLimit;
        }
    }
}
