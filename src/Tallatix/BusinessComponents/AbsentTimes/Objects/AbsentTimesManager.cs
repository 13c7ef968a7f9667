namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    #region Using-Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using Lannetra.AbsentTimes.Internal.Generated.Lx;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.SqlQuery;
    using Tallatix.BusinessComponents.AbsentEmployees.Objects;
    using Tallatix.BusinessComponents.Administration.Objects;
    using Tallatix.BusinessComponents.Administration.PersManAbsenceInterals;
    using Tallatix.BusinessComponents.Core.Objects;
    using Tallatix.Common;
    using Tallatix.Fehlzeiten.DocumentsTableGenerated;
    #endregion

    /// <summary>
    /// Manager object for objects related to absent times
    /// </summary>
    public class AbsentTimesManager : BusinessObjectManagerBase, IAbsentTimesManager, IAbsentTimeShortInfoListProvider, IGroupPropertyManager
    {
        private IEnumerable<MitarbeiterEntity.IData> GetMitarbeiterEntityS()
        {
            var query = new EntityQuery();
            // Only rows whose Geloescht and Gesperrt flags are both 0 are returned.
            // GetEmployeeShortInfoList depends on this rule in both of its branches.
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0), SqlExpression.FieldInfo(MitarbeiterEntity.Fields.Geloescht), CompareOperator.Equal));
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0), SqlExpression.FieldInfo(MitarbeiterEntity.Fields.Gesperrt), CompareOperator.Equal));

            return GetEntityInterfaceList<MitarbeiterEntity, MitarbeiterEntity.IData>(query);
        }

        private IEnumerable<MitarbeiterEntity.IData> GetMitarbeiterEntityS(IEnumerable<int> ids)
        {
            var list = ids.ToList();
            // Adds 0 so the IN list always has at least one value, even when ids is empty. An
            // employee row whose MitarbeiterId is 0 will also match if it exists and is neither
            // deleted nor blocked.
            list.Add(0);

            var query = new EntityQuery();
            query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MitarbeiterEntity.Fields.MitarbeiterId),
                new SqlConstantCollection(
                        list.Select(id => new SqlConstant(id)))));
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0), SqlExpression.FieldInfo(MitarbeiterEntity.Fields.Geloescht), CompareOperator.Equal));
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0), SqlExpression.FieldInfo(MitarbeiterEntity.Fields.Gesperrt), CompareOperator.Equal));

            return GetEntityInterfaceList<MitarbeiterEntity, MitarbeiterEntity.IData>(query);
        }

        internal static IList<TInterface> GetEntityInterfaceList<T, TInterface>(EntityQuery query) where T : class, IEntity
        {
            // Each loaded entity's Data is cast to TInterface. This throws InvalidCastException if
            // Data does not implement it. ToList runs the load immediately.
            return new EntityAccessor<T>().LoadEntities(query).Select(o => (TInterface)o.Data).ToList();
        }

        /// <summary>
        /// Get a list of EmployeeShortInfos with key fields like employee id and name for
        /// admin users or all employee users where a muser id is given.
        /// </summary>
        /// <param name="userId">
        /// muser id </param>
        /// <returns> list of EmployeeShortInfos </returns>
        public IList<EmployeeShortInfo> GetEmployeeShortInfoList(int userId)
        {
            var list = new List<EmployeeShortInfo>();
            // Both branches load inside this scope, so their queries run against this.Context.
            using (new EntityContextScope(this.Context))
            {
                // A userId of 0 returns every employee whose Geloescht and Gesperrt flags are 0,
                // with no per-user filter. GetColleagueList relies on this.
                if (0 == userId)
                {
                    foreach (var no in this.GetMitarbeiterEntityS())
                    {
                        list.Add(new EmployeeShortInfo(no.MitarbeiterId, no.Personalnummer, no.Vorname, no.Name));
                    }
                }
                else
                {
                    var query = this.Instance.GetManager<IGlobalEmployeeManager>().GetEmployeeQueryInfoList(
                        UserFilter.Individual, userId, EmployeeFilter.AllEmployees);


                    // The user-filtered list is cut down to employees whose Geloescht and Gesperrt
                    // flags are 0, the same rule as the userId 0 branch.
                    var newList = this.RemoveBlockedEmployees(query);
                    list.AddRange(newList.Select(queryInfo => new EmployeeShortInfo(queryInfo.Id, queryInfo.Number,
                        queryInfo.FirstName, queryInfo.LastName)));
                }
            }

            return list;
        }

        private IEnumerable<IEmployeeQueryInfo> RemoveBlockedEmployees(IList<IEmployeeQueryInfo> queryInfoList)
        {
            var nonBlockedIdList = this.GetMitarbeiterEntityS(queryInfoList.Select(x => x.Id).ToList());

            // this is done, so that the resulting list has only one entry per pair of nonBlockedId and queryInfo - 
            // and voilà, the blocked ones are magically filtered out
            var filteredList =
                nonBlockedIdList.Join(
                    queryInfoList,
                    ng => ng.MitarbeiterId,
                    qi => qi.Id,
                    (ng, qi) => qi);

            return filteredList;
        }

        /// <summary>
        /// Get a list of AbsentTimesEmployeeShortInfos with key fields like employee id and name for
        /// admin users not blocked
        /// </summary>
        /// <param name="filter">
        /// EmloyeeFilter </param>
        /// <returns> list of AbsentTimesEmployeeShortInfos </returns>
        // NOTE: als Rückgabe wird ein Liste erstellt, die z.B. an ein GridControl gebunden wird.
        //       Sie nimmt die Properties auf, die dann gebunden angezeigt werden
        public BindingList<AbsentTimesEmployeeShortInfo> GetAbsentTimesEmployeeShortInfoList(EmployeeFilter filter)
        {
            var infos = EmployeeShortInfoQueryEntity.LoadEntitiesDefault();

            // get list of employee ids where this user is allowed to edit absent times
            var queryInfoUserEmployees = this.Instance.
                GetManager<IGlobalEmployeeManager>().GetEmployeeQueryInfoList(UserFilter.Administrator, 0, filter);
            var allowedIdList = queryInfoUserEmployees.Select(item => item.Id).ToList();

            // select all employees where this user is allowed to edit absent times
            var filteredEmployees = infos.Where(e => allowedIdList.Contains(e.Id));


            var shortinfo = new BindingList<AbsentTimesEmployeeShortInfo>();
            foreach (var item in filteredEmployees)
            {
                var element = new AbsentTimesEmployeeShortInfo {Id = item.Id};

                // Kurzname muß behandelt werden, da es aus SQL als 'nvarchar' kommt
                element.VacationGroupName = item.VacationGroupName;

                element.WorkingDaysPerWeek = item.WorkingDaysPerWeek;
                // Converts minutes to hours. For example, 2400 minutes gives 40.0 hours. Zero is
                // copied directly, which gives the same 0.
                if (item.WorkingTimePerWeekInMinutes == 0.0)
                    element.WorkingTimePerWeekInHours = item.WorkingTimePerWeekInMinutes;
                else
                    element.WorkingTimePerWeekInHours = item.WorkingTimePerWeekInMinutes / 60.0;
                // With a first name the result is "LastName, FirstName". Without one, only
                // SubstituteName is used.
                if (!string.IsNullOrEmpty(item.SubstituteFirstName))
                    element.SubstituteName = string.Format(CultureInfo.InvariantCulture, "{0}, {1}",
                          item.SubstituteName, item.SubstituteFirstName);
                else
                    element.SubstituteName = item.SubstituteName;
                // Any positive fzArtZu is shown as "ja", and zero or negative as "nein". These
                // literal strings are what the bound grid shows.
                element.HasIndividualAddOnHolidays = item.fzArtZu > 0 ? "ja" : "nein";

                shortinfo.Add(element);
            }

            // NOTE: wird bei Rückgabe direkt an ein Gridcontrol gebunden? Ist das nicht ein Verstoss
            //       gegen die Ebenentrennung / 3-Schichten-Model?
            //       Diese Frage lässt sich auch auf die anderen Getter und die Rückgabetypen (EmployeeShortInfo) beziehen.
            return shortinfo;
        }

        /// <summary>
        /// Get the employee object with the given id, initialized with its properties
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IEmployee GetEmployee(int id)
        {
            // The persister is handed to the returned Employee, which the caller must dispose.
            // GetListFromEntities does this with using.
            var entityAccessor = new DefaultPersister<EmployeeEntity>(this.Context, id);
            return new Employee(this.Instance, entityAccessor, this);
        }

        /// <summary>
        /// Get the list of employees requested and initialized with their object properties
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IList<IEmployee> GetEmployeeList(IEnumerable<int> ids)
        {
            var returnedList = new List<IEmployee>();
            // A null or empty ids returns an empty list before any query is built, so the IN list
            // is never empty.
            var list = (ids ?? Enumerable.Empty<int>()).ToList();
            if (ids == null || !list.Any())
                return returnedList;

            var query = new EntityQuery();
            query.WherePhrase.Terms.Add(
                WhereTerm.CreateIn(SqlExpression.FieldInfo(EmployeeEntity.Fields.Id),
                new SqlConstantCollection(
                        list.Select(id => new SqlConstant(id)))));
            
            var loadEntities = new EntityAccessor<EmployeeEntity>().LoadEntities(query);
            // A null or empty load result gives an empty list, not null.
            if (loadEntities == null || !loadEntities.Any())
                return returnedList;

            return loadEntities.Select(entity =>
                new Employee(this.Instance, new DefaultPersister<EmployeeEntity>(entity), this))
                .ToList<IEmployee>();
        }

        /// <summary>
        /// Handles the retrieval of user name to various object data (users, employees...)
        /// </summary>
        /// <param name="userName">
        /// the user name</param>
        /// <returns>
        /// id of the user
        /// </returns>
        public int UserNameToUserId(string userName)
        {
            var accessor = new QueryEntityAccessor<UserPasswordQueryEntity>();
            var parameters = new SqlParameterCollection
            {
                new SqlParameter(UserPasswordQueryEntity.Parameters.Username, userName)
            };

            var entity = accessor.LoadEntity(parameters, UserPasswordQueryEntity.Selects.ByUsername);
            return entity.Userid;
        }

        /// <summary>
        /// Check the password against the minimum quality requirements
        /// </summary>
        /// <param name="password">the password to check</param>
        /// <returns>(true when qualified)</returns>
        public bool CheckForPasswordQuality(string password)
        {
            var passwordChecker = new PasswordQuality();
            passwordChecker.Calculate(password);

            // Calculate must run first. The flag reflects only the last password passed to it.
            return passwordChecker.LannetraMinimumRequirementsMet;
        }

        /// <summary>
        /// Set first company login flag
        /// </summary>
        /// <param name="userId">
        /// muser id</param>
        public void SetLannetraTrustedFlagTrue(int userId)
        {
            // Sets HTR to 1. CheckIfUserMustChangePassword reads that value as "password already
            // changed" and then returns false.
            var provider = this.Instance.Context.GetProviderInstance("Global");
            var userCommand =
                provider.NewCommand(string.Format(
                    CultureInfo.InvariantCulture, "UPDATE LXG_USER SET HTR = 1  WHERE USER_ID LIKE '{0}'", userId));
            userCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Sets the Online User flag
        /// </summary>
        /// <param name="userName">
        /// text </param>
        public void SetOnlineUserFlag(string userName)
        {
            var provider = this.Instance.Context.GetProviderInstance("Global");
            var userCommand =
                provider.NewCommand(string.Format(
                    CultureInfo.InvariantCulture, "UPDATE LXG_USER SET OUSER = 1  WHERE USER_NAME LIKE '{0}'", (userName ?? string.Empty).Replace("'", "''")));

            userCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Check if user need to set new password
        /// </summary>
        /// <param name="userId"> muser id </param>
        /// <returns>
        /// true  -> user must change password 
        /// false -> user who is already changed password.
        /// 
        /// Remark: first login user lannetra trust flag is 'true'
        ///          level2 access user lannetra trust flag is 'false'
        /// </returns>
        public bool CheckIfUserMustChangePassword(int userId)
        {
            // The query already requires HTR = 1, so any row read means the flag is set. If no row
            // comes back, the result is true: the user must change the password. That covers a
            // missing user and an HTR that is NULL or any other value.
            using (
                IDataReader dataReader =
                    SessionInstance.Instance.Context.GetProviderInstance("Global").NewCommand(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "SELECT HTR FROM LXG_USER WHERE USER_ID = {0} AND HTR = 1", userId))
                    .ExecuteReader())
            {
                while (dataReader.Read())
                {
                    // HTR -> smallint: 1 || NULL
                    // => unless NULL is not true.
                    if (!dataReader.IsDBNull(0))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Get the company's (employed) employees
        /// </summary>
        /// <returns>ids of the employees employed today</returns>
        public ISet<int> GetEmployedEmployeeIds()
        {

            var employeds = new HashSet<int>();

            var provider = SessionInstance.Instance.Context.GetProviderInstance("Company");
            var today = DateTime.Today.ToString("yyyy-MM-dd");

            // An employee counts as employed when today lies between datEintritt and datAustritt
            // (both ends included), or when entry is on or before today and there is no exit date.
            using (var dataReader = provider.NewCommand("SELECT lid_Mitarbeiter FROM LX_MIT_EINAUSTR " +
                                                        " Where('" + today + "' BETWEEN datEintritt AND datAustritt)" +
                                                        " OR(datEintritt <= '" + today + "' AND datAustritt is null )").ExecuteReader())
            {
                while (dataReader.Read())
                {
                    // NULL ids are skipped. The HashSet also drops repeats when one employee has
                    // several matching entry/exit rows.
                    if (!dataReader.IsDBNull(0))
                    {
                        var employedId = dataReader.GetInt32(0);
                        employeds.Add(employedId);
                    }
                }
            }

            return employeds;
        }

        /// <summary>
        /// Check the user password
        /// </summary>
        /// <param name="userId">
        /// the user id
        /// </param>
        /// <param name="credential">
        /// password to check
        /// </param>
        /// <returns>
        /// result of the check
        /// </returns>
        /// <remarks>
        /// Limitations: Requires databse access.
        /// Why? We don't store the client password here, so in order to check the entered one,
        /// we need to load and decode the password from database.
        /// </remarks>
        public bool CheckPassword(int userId, string credential)
        {
            // An empty or null password is treated as ".". CheckPassword, ChangeUserPassword and
            // ChangeUserAccess all use the same substitute, so an empty password set through one
            // is accepted by the other. Changing it in one place alone breaks that match.
            if (string.IsNullOrEmpty(credential))
            {
                credential = ".";
            }

            // encode password
            var passwordEncrypted = Encryption.EncodeString(credential);

            var accessor = new QueryEntityAccessor<UserPasswordQueryEntity>();
            var parameters = new SqlParameterCollection {
                new SqlParameter(UserPasswordQueryEntity.Parameters.UserId, userId)
            };

            var entity = accessor.LoadEntity(parameters, UserPasswordQueryEntity.Selects.ByUserId);

            // The stored value is EncryptDbPassword(EncodeString(password)), as written by
            // ChangeUserPassword. It is decrypted back to the encoded form and compared with
            // Equals, so the comparison is ordinal and case-sensitive.
            return passwordEncrypted.Equals(PasswordCrypter.DecryptDbPassword(entity.Password));
        }

        /// <summary>
        /// Change The password
        /// </summary>
        /// <param name="userId">User ID</param>
        /// <param name="newCredential">changed Password</param>
        /// <returns>action result</returns>
        /// /// remarks: see ChangeUserAccess() and ResetPasswordMustBeChanged()
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool ChangeUserPassword(int userId, string newCredential)
        {
            // Any exception from encoding or the update becomes false, so callers cannot tell what
            // failed.
            try
            {
                if (string.IsNullOrEmpty(newCredential))
                {
                    newCredential = ".";
                }

                // encode and crypt password
                var passwordEncrypted = PasswordCrypter.EncryptDbPassword(Encryption.EncodeString(newCredential));

                // update password in database
                UpdatePasswordAction.ByUserId(userId, passwordEncrypted);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reset password change flag in DB
        /// </summary>
        /// <param name="userId">User ID</param>
        public void ResetPasswordMustBeChanged(int userId)
        {
            ResetPasswordMustBeChangedAction.ByUserId(userId);
        }

        /// <summary>
        /// change the user access credentials in accessing the database
        /// for code readability purpose only.
        /// </summary>
        /// <param name="userId">the user</param>
        /// <param name="newCredential">the new password</param>
        /// <returns>action result</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        public bool ChangeUserAccess(int userId, string newCredential)
        {
            // Any exception from encoding or the GRANT command becomes false, so callers cannot
            // tell what failed.
            try
            {
                if (string.IsNullOrEmpty(newCredential))
                {
                    newCredential = ".";
                }

                // encode password
                var passwordEncrypted = Encryption.EncodeString(newCredential);

                // change password in database
                string schema = "Global";
                IDbCommand updatePasswordCommand =
                    this.Instance.Context.GetProviderInstance(schema).NewCommand();
                // The database login name is "U" followed by the user id, so user 42 maps to U42.
                // This command uses the encoded password without EncryptDbPassword, unlike
                // ChangeUserPassword, and doubles single quotes so the value stays one SQL string
                // literal.
                updatePasswordCommand.CommandText = "GRANT CONNECT TO U" + userId.ToString(CultureInfo.InvariantCulture) +
                                                     " IDENTIFIED BY '" + passwordEncrypted.Replace("'", "''") + "'";
                updatePasswordCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Get a right
        /// </summary>
        /// <param name="userId">
        /// the user
        /// </param>
        /// <param name="rightId">
        /// the right
        /// </param>
        /// <returns>
        /// right value
        /// </returns>
        public int GetUserRight(int userId, int rightId)
        {
            var accessor = new QueryEntityAccessor<UserRightQueryEntity>();
            var parameters = new SqlParameterCollection
                                     {
                                             new SqlParameter(UserRightQueryEntity.Parameters.Id, userId),
                                             new SqlParameter(UserRightQueryEntity.Parameters.RightId, rightId)
                                     };

            // Only the first row counts. If there is no row, the right value is 0.
            var queryResultList = accessor.LoadEntities(parameters, UserRightQueryEntity.Selects.ByUserIdAndRight);
            
            foreach (var entity in queryResultList)
            {
                return entity.RightValue;
            }

            return 0;
        }





        /// <summary>
        ///  Get a list of absence types available for online management
        /// </summary>
        public IList<AbsenceTypeShortInfo> OnlineAbsenceTypes
        {

            get
            {
                var returnedList = new List<AbsenceTypeShortInfo>();
                var accessor = new QueryEntityAccessor<AbsenceTypeShortInfoQueryEntity>();

                var queryResultList = accessor.LoadEntities(null, AbsenceTypeShortInfoQueryEntity.Selects.OnlineAllowed);

                foreach (var entity in queryResultList)
                {
                    returnedList.Add(new AbsenceTypeShortInfo(entity.Id, entity.Name));
                }

                return returnedList;
            }
        }



        /// <summary>
        /// Get a list of all functional departments available
        /// </summary>
        public IList<DepartmentInfo> DepartmentList
        {

            get
            {
                var returnedList = new List<DepartmentInfo>();
                var accessor = new QueryEntityAccessor<DepartmentQueryEntity>();

                var queryResultList = accessor.LoadEntities(null, DepartmentQueryEntity.Selects.SelectAll);

                foreach (var entity in queryResultList)
                {
                    returnedList.Add(new DepartmentInfo(entity.Id, entity.Name, entity.ShortName, entity.Description));
                }

                return returnedList;
            }
        }

        /// <summary>
        /// Get the functional department an employee belongs to 
        /// </summary>
        /// <param name="employeeId">employee id</param>
        /// <returns>list of the employee's departments</returns>
        public IList<DepartmentInfo> GetDepartment(int employeeId)
        {
            var returnedList = new List<DepartmentInfo>();
            var accessor = new QueryEntityAccessor<DepartmentQueryEntity>();

            var parameters = new SqlParameterCollection { new SqlParameter(DepartmentQueryEntity.Parameters.LMitarbeiter, employeeId) };
            var queryResultList = accessor.LoadEntities(parameters, DepartmentQueryEntity.Selects.ByStammgruppe);
            
            foreach (var entity in queryResultList)
            {
                returnedList.Add(new DepartmentInfo(entity.Id, entity.Name, entity.ShortName, entity.Description));
            }

            return returnedList;
        }

        /// <summary>
        /// Get a list of absent employees in a functional department at a given date
        /// </summary>
        /// <param name="referenceDate">
        /// the reference date </param>
        /// <param name="departmentId">
        /// functional department id </param>
        /// <returns> list of absent employees in specified department </returns>
        public IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListByDepartment(DateTime referenceDate, int departmentId)
        {
            var accessor = new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>();

            IList<UkfehlzeitJOINVertreterQueryEntity> queryResultList = null;
            var parameters = new SqlParameterCollection { new SqlParameter(UkfehlzeitJOINVertreterQueryEntity.Parameters.DATE, referenceDate) };

            // A departmentId of 0 means no department filter: all absences on the reference date
            // are loaded.
            if (departmentId == 0)
            {
                queryResultList = accessor.LoadEntities(parameters, UkfehlzeitJOINVertreterQueryEntity.Selects.ByDate);
            }
            else
            {
                parameters.Add(new SqlParameter(UkfehlzeitJOINVertreterQueryEntity.Parameters.DepartmentId, departmentId));
                queryResultList = accessor.LoadEntities(parameters, UkfehlzeitJOINVertreterQueryEntity.Selects.ByDateAndDepartment);
            }

            // The department view leaves AbsenceType empty. The superior view below passes true
            // and fills it.
            return this.GetListFromEntities(queryResultList, false);
        }

        /// <summary>
        /// Get a list of employee who have absent times at a given date
        /// </summary>
        /// <param name="referenceDate">
        /// the reference date </param>
        /// <param name="superiorId">
        /// employee superior id </param>
        /// <returns> list of absent employees in specified department </returns>
        public IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListBySuperior(DateTime referenceDate, int superiorId)
        {
            var accessor = new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>();

            var parameters = new SqlParameterCollection
                    {
                            new SqlParameter(UkfehlzeitJOINVertreterQueryEntity.Parameters.DATE, referenceDate),
                            new SqlParameter(UkfehlzeitJOINVertreterQueryEntity.Parameters.SuperiorId, superiorId)
                    };
            var queryResultList = accessor.LoadEntities(parameters, UkfehlzeitJOINVertreterQueryEntity.Selects.ByDateAndSuperior);


            return this.GetListFromEntities(queryResultList, true);
        }

        private IEnumerable<AbsentEmployeeInfo> GetListFromEntities(IList<UkfehlzeitJOINVertreterQueryEntity> masterList, bool withAbsenceTypes)
        {
            var returnedList = new List<AbsentEmployeeInfo>();
            foreach (var absentInfo in masterList)
            {
                // Füllen des public AbsentEmployeeInfo-Objekts
                var aei = new AbsentEmployeeInfo();
                // The object is added first and filled afterwards. This is fine because the list
                // holds the reference, and the output keeps the order of the query rows.
                returnedList.Add(aei);

                aei.DateFrom = absentInfo.Von_f;
                aei.DateTo = absentInfo.Bis_f;

                if (withAbsenceTypes)
                    aei.AbsenceType = absentInfo.AbsenceType;
                else
                    aei.AbsenceType = string.Empty;

                // employee
                var employeeId = absentInfo.Mitarbeiter_id;
                // A null Vertreter_id becomes 0, and then no SubstituteInfo is added, so
                // SubstituteInfoList stays as the constructor left it.
                var substituteId = absentInfo.Vertreter_id ?? 0;

                // One employee load runs per row, plus one more per substitute. Each loaded
                // employee is disposed once its names and contact fields have been copied.
                using (IEmployee iEmployee = this.GetEmployee(employeeId))
                {
                    aei.Id = iEmployee.Id;
                    aei.PersonName = iEmployee.LastName + ", " + iEmployee.FirstName;
                }


                if (substituteId > 0)
                {
                    var substituteInfo = new SubstituteInfo();

                    using (IEmployee employee = this.GetEmployee(substituteId))
                    {
                        substituteInfo.PersonName = employee.LastName + ", " + employee.FirstName;


                        var communication = employee.Communication;
                        substituteInfo.Mail = communication.CompanyEmail;
                        substituteInfo.Phone = communication.CompanyTel;
                    }

                    // When a substitute id is present, Von_v and Bis_v must both have values.
                    // Value throws InvalidOperationException on a null.
                    substituteInfo.DateFrom = absentInfo.Von_v.Value;
                    substituteInfo.DateTo = absentInfo.Bis_v.Value;
                    // A null, zero or negative Vertreterfzartid gives NoCheck. Only positive
                    // values give Online.
                    substituteInfo.SubstituteStatus = absentInfo.Vertreterfzartid.GetValueOrDefault() > 0
                                                            ? SubstituteStatus.Online
                                                            : SubstituteStatus.NoCheck;
                  
                    aei.SubstituteInfoList.Add(substituteInfo);
                }
            }

            return returnedList;
        }

        /// <summary>
        /// Loads the e-mail address of personnel management
        /// </summary>
        /// <returns> the email path </returns>
        public string PersDeptEmail
        {
            get
            {
                const string Option = "E_MAIL_PERS_BUERO";
                var accessor = new QueryEntityAccessor<CompanyOptionQueryEntity>();
                var parameters = new SqlParameterCollection { new SqlParameter(CompanyOptionQueryEntity.Parameters.Option, Option) };
                CompanyOptionQueryEntity entity = null;
                var email = string.Empty;

                // If the option is missing, the result is an empty string, not null.
                if (accessor.TryLoadEntity(parameters, CompanyOptionQueryEntity.Selects.ByOption, ref entity))
                {
                    email = entity.Value;
                }

                return email;
            }
        }

        /// <summary>
        /// Gets a holiday individually
        /// </summary>
        /// <param name="id">
        /// The holiday id
        /// </param>
        /// <returns>
        /// A holiday
        /// </returns>
        public IHoliday GetHoliday(int id)
        {
            using (var entityAccessor = new DefaultPersister<HolidayEntity>(this.Context, id))
            {
                return new Holiday(this.Instance, entityAccessor);
            }
        }

        /// <summary>
        /// Write a new holiday and save it.
        /// </summary>
        /// <param name="name">
        /// The name of the holiday.
        /// </param>
        /// <param name="day">
        /// The date on which the holiday occurs
        /// </param>
        /// <returns>
        /// An IHoliday interface to the new holiday
        /// </returns>
        public IHoliday WriteHoliday(string name, DateTime day)
        {
            // construct and save the object
            using (var pers = new DefaultPersister<HolidayEntity>(this.Context))
            {
                var holiday = new Holiday(Instance, pers);
                holiday.Datum = day;
                holiday.Name = name;
                // IMPORTANT SAVE OUR HOLIDAY!!!
                holiday.Save();
                return holiday;
            }
        }

        /// <summary>
        /// Get an IGroupProperties interface for a group.
        /// </summary>
        /// <param name="group">
        /// The group.
        /// </param>
        /// <returns>
        /// An IGroupProperties interface.
        /// </returns>
        public IGroupProperties GetGroupProperties(IGroup group)
        {
            var accessor = new EntityAccessor<GroupPropertiesEntity>();
            DefaultPersister<GroupPropertiesEntity> persister = null;
            try
            {
                // The null check runs inside try, so finally still runs with persister still null.
                if (null == group)
                {
                    throw new ArgumentNullException("group");
                }

                var newObjectNeeded = false;
                // A group with Id 0 has no row to look up, so a new properties object is created.
                // Its GroupId is only written at save time by OnGroupPropertiesSaving, which reads
                // group.Id at that moment.
                if (0 == group.Id)
                {
                    persister = new DefaultPersister<GroupPropertiesEntity>(this.Context);
                    newObjectNeeded = true;
                }
                else
                {
                    var query = new EntityQuery();
                    query.WherePhrase.Terms.AddCompare(GroupPropertiesEntity.Fields.GroupId, CompareOperator.Equal, group.Id);

                    GroupPropertiesEntity entity;
                    // If the group has no properties row yet, a new entity is created and the
                    // object is marked new. The save handler then fills in GroupId.
                    if (!accessor.TryLoadEntity(query, out entity))
                    {
                        entity = accessor.New();
                        newObjectNeeded = true;
                    }

                    persister = new DefaultPersister<GroupPropertiesEntity>(entity);
                }

                using (var result = new GroupProperties(this.Instance, persister, this))
                {
                    if (newObjectNeeded)
                    {
                        result.MarkNew();
                        // The handler is attached only to new objects. A loaded entity already has
                        // its GroupId, and the handler would overwrite it with the group's current
                        // Id.
                        result.SavingEvent += OnGroupPropertiesSaving;
                    }
                    else
                    {
                        result.MarkOld();
                    }

                    // Parent must be set to the group, because OnGroupPropertiesSaving casts
                    // Parent to IGroup when saving.
                    result.Parent = group;

                    return result;
                }
            }
            finally
            {
                if (null != persister)
                {
                    persister.Dispose();
                }
            }
        }

        /// <summary>
        /// Register the document by item id
        /// </summary>
        /// <param name="relativePath">relative path to the directory containing the document</param>
        /// <param name="permanentId">permanent id</param>
        /// <param name="itemId">the eras item id</param>
        /// <param name="userFileName">user file name (i.e. the file name visible to the user)</param>
        public void RegisterDocumentByItemId(string relativePath, string permanentId, string itemId, string userFileName)
        {
            Instance.GetManager<IUkdocumentEntityManager>().RegisterDocumentByItemId(
                relativePath, permanentId, itemId, userFileName);
        }

        /// <summary>
        /// Registers the mapping of an item id to the permanent id for documents
        /// registered as iExplorer documents
        /// </summary>
        /// <param name="itemId">the era on item</param>
        /// <param name="permanentId">the permanent id</param>
        public void RegisterDocumentsMapItemIdToPermanentId(string itemId, string permanentId)
        {
            Instance.GetManager<IUkdocumentEntityManager>().RegisterDocumentsMapItemIdToPermanentId(itemId, permanentId);
        }

        private static void OnGroupPropertiesSaving(object sender, EventArgs args)
        {
            var groupProperties = (GroupProperties)sender;
            var entity = (GroupPropertiesEntity)groupProperties.Persister.Entity;
            var group = (IGroup)groupProperties.Parent;

            // Copies the group id into the entity at save time. The sender must be a
            // GroupProperties whose Parent is an IGroup; otherwise the casts above throw
            // InvalidCastException.
            entity.GroupId = group.Id;
        }

        /// <summary>
        /// Get the employee representatives
        /// </summary>
        /// <param name="employee">
        /// The employee for whom the representatives are to be looked up
        /// </param>
        /// <returns>
        /// A List containing information about the representatives
        /// </returns>
        public static IList<EmployeeShortInfo> GetRepresentativeList(IEmployee employee)
        {
            if (null == employee)
            {
                throw new ArgumentNullException("employee");
            }

            var returnList = new List<EmployeeShortInfo>();

            var accessor = new QueryEntityAccessor<EmployeeRepQueryEntity>();
            var parameters = new SqlParameterCollection { new SqlParameter(EmployeeRepQueryEntity.Parameters.Id, employee.Id) };

            var queryResultList = accessor.LoadEntities(parameters, EmployeeRepQueryEntity.Selects.ByEmployeeId);

            foreach (var entity in queryResultList)
            {
                returnList.Add(new EmployeeShortInfo(entity.Id, entity.Number, entity.FirstName, entity.LastName ));

            }

            return returnList;

        }

        /// <summary>
        /// Get the employee colleagues; currently returns all employees
        /// </summary>
        /// <param name="employee">
        /// The employee for whom the colleagues are to be looked up
        /// </param>
        /// <returns>
        /// A List containing information about the colleagues
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "employee")]
        public IList<EmployeeShortInfo> GetColleagueList(IEmployee employee)
        {
            // The employee argument is ignored: the result is every employee with Geloescht and
            // Gesperrt set to 0.
            return this.GetEmployeeShortInfoList(0);

        }

        /// <summary>
        /// Get the employee's superior
        /// </summary>
        /// <param name="employee">
        /// The employee for whom the superior is to be looked up
        /// </param>
        /// <returns>
        /// Information about the superior, or null if there is none
        /// </returns>
        public static EmployeeShortInfo GetSuperior(IEmployee employee)
        {
            if (null == employee)
            {
                throw new ArgumentNullException("employee");
            }

            EmployeeShortInfo returnEntry = null;

            var accessor = new QueryEntityAccessor<EmployeeSuperiorQueryEntity>();
            var parameters = new SqlParameterCollection { 
                                        new SqlParameter(EmployeeSuperiorQueryEntity.Parameters.Id, employee.Id) };
            
            EmployeeSuperiorQueryEntity entity = null;
            if (accessor.TryLoadEntity(parameters, EmployeeSuperiorQueryEntity.Selects.ByEmployeeId, ref entity))
            {
                returnEntry = new EmployeeShortInfo(entity.Id, entity.Number, entity.FirstName, entity.LastName);
                
            }

            return returnEntry;

        }

        /// <summary>
        /// Get the subemployees of a given superior
        /// </summary>
        /// <param name="superior">
        /// The superior whose subemployees are to be looked up
        /// </param>
        /// <returns>
        /// A List containing information about the subemployees
        /// </returns>
        public static IList<EmployeeShortInfo> GetSubEmployeeList(IEmployee superior)
        {
            if (null == superior)
            {
                throw new ArgumentNullException("superior");
            }

            var accessor = new QueryEntityAccessor<EmployeeSuperiorQueryEntity>();
            var parameters = new SqlParameterCollection { 
                                        new SqlParameter(EmployeeSuperiorQueryEntity.Parameters.SuperiorId, superior.Id) };
            var queryResultList = accessor.LoadEntities(parameters, EmployeeSuperiorQueryEntity.Selects.BySuperiorId);

            var returnList = new List<EmployeeShortInfo>();
            foreach (var entity in queryResultList)
            {
                returnList.Add(new EmployeeShortInfo(entity.Id, entity.Number, entity.FirstName, entity.LastName));

            }

            return returnList;
        }

        /// <summary>
        /// Get the employee's communication entry
        /// </summary>
        /// <param name="employee">
        /// The employee for whom the communication is to be looked up
        /// </param>
        /// <returns>
        /// A Communication instance
        /// </returns>
        public static ICommunication GetCommunication(IEmployee employee)
        {
            if (null == employee)
            {
                throw new ArgumentNullException("employee");
            }

            var accessor = new QueryEntityAccessor<EmployeeCommunicationQueryEntity>();
            var parameters = new SqlParameterCollection { 
                                            new SqlParameter(EmployeeCommunicationQueryEntity.Parameters.Id, employee.Id) };
            
            EmployeeCommunicationQueryEntity entity = null;
            Communication communication = null;

            if (accessor.TryLoadEntity(parameters, EmployeeCommunicationQueryEntity.Selects.ByEmployeeId, ref entity))
            {
                communication = new Communication(entity.PrivateTel, entity.CompanyTel,
                                                        entity.PrivateEMail, entity.CompanyEMail);
            }
            else
            {
                // When there is no communication entry, empty strings are returned instead of
                // null, so callers can read every field directly.
                communication = new Communication(string.Empty, string.Empty, string.Empty, string.Empty);
            }

            return communication;

        }

        /// <summary>
        /// Gets the vacation blocker list.
        /// </summary>
        /// <param name="groupProperties">
        /// The group properties.
        /// </param>
        /// <returns>
        /// The list of vacation blockers.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IVacationBlockerCollection GetVacationBlockerList(IGroupProperties groupProperties)
        {
            if (null == groupProperties)
            {
                throw new ArgumentNullException("groupProperties");
            }

            var returnCollection = new VacationBlockerCollection(this);
            // SaveBeforeParent is false on the collection, and on each blocker created in
            // CreateVacationBlocker.
            returnCollection.SaveBeforeParent = false;

            var accessor = new EntityAccessor<VacationBlockerEntity>();
            var query = new EntityQuery();

            query.WherePhrase.Terms.AddCompare(VacationBlockerEntity.Fields.GroupPropertiesId, CompareOperator.Equal, groupProperties.Id);
            // Vacation blockers and minimum presence rules share one table, and IsMinimumPresence
            // separates them: false here, true in GetMinimumPresenceRuleList. The saving handlers
            // write the same flag values, so each saved row shows up again in the list it was
            // created for.
            query.WherePhrase.Terms.AddCompare(VacationBlockerEntity.Fields.IsMinimumPresence, CompareOperator.Equal, false);

            var queryResultList = accessor.LoadEntities(query);
            foreach (var entity in queryResultList)
            {
                var persister = new DefaultPersister<VacationBlockerEntity>(entity);
                var vacationBlocker = new VacationBlocker(this.Instance, persister);
                vacationBlocker.MarkOld();
                returnCollection.Add(vacationBlocker);
            }

            return returnCollection;
        }

        /// <summary>
        /// Creates the vacation blocker.
        /// </summary>
        /// <returns>
        /// The created vacation blocker.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IVacationBlocker CreateVacationBlocker()
        {
            // The caller takes ownership of the persister through the returned blocker, which is
            // why CA2000 is suppressed.
            var persister = new DefaultPersister<VacationBlockerEntity>();
            var result = new VacationBlocker(this.Instance, persister);

            result.MarkNew();
            result.SaveBeforeParent = false;

            result.SavingEvent += OnVacationBlockerSaving;

            return result;
        }

        private static void OnVacationBlockerSaving(object sender, EventArgs args)
        {
            var vacationBlocker = (VacationBlocker)sender;
            var entity = (VacationBlockerEntity)vacationBlocker.Persister.Entity;
            // Parent must be an IGroupProperties by the time the blocker is saved. Its Id becomes
            // the row's GroupPropertiesId, which is the key GetVacationBlockerList filters on.
            var groupProperties = (IGroupProperties)vacationBlocker.Parent;

            entity.GroupPropertiesId = groupProperties.Id;
            // This value must stay false. If it changed, the row would be loaded by
            // GetMinimumPresenceRuleList instead of GetVacationBlockerList.
            entity.IsMinimumPresence = false; // specific value for vacation blockers
            // The column needs a value even for vacation blockers, and 0 is used.
            entity.MinimumPresence = 0; // also, needs to have some type of value
            entity.IsUnlimited = false; // here, this has to be the value
        }

        /// <summary>
        /// Gets the minimum presence rule list.
        /// </summary>
        /// <param name="groupProperties">
        /// The group properties.
        /// </param>
        /// <returns>
        /// The list of minimum presence rules.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IMinimumPresenceRuleCollection GetMinimumPresenceRuleList(IGroupProperties groupProperties)
        {
            if (null == groupProperties)
            {
                throw new ArgumentNullException("groupProperties");
            }

            var returnCollection = new MinimumPresenceRuleCollection(this);
            returnCollection.SaveBeforeParent = false;

            var accessor = new EntityAccessor<VacationBlockerEntity>();
            var query = new EntityQuery();

            // same entity type and table as vacation blockers
            query.WherePhrase.Terms.AddCompare(VacationBlockerEntity.Fields.GroupPropertiesId, CompareOperator.Equal, groupProperties.Id);
            // Matches the true value written by OnMinimumPresenceRuleSaving.
            query.WherePhrase.Terms.AddCompare(VacationBlockerEntity.Fields.IsMinimumPresence, CompareOperator.Equal, true);

            var queryResultList = accessor.LoadEntities(query);
            foreach (var entity in queryResultList)
            {
                var pers = new DefaultPersister<VacationBlockerEntity>(entity);
                var minimumPresenceRule = new MinimumPresenceRule(this.Instance, pers);
                minimumPresenceRule.MarkOld();
                returnCollection.Add(minimumPresenceRule);
            }

            return returnCollection;
        }

        /// <summary>
        /// Creates the minimum presence rule.
        /// </summary>
        /// <returns>
        /// The minimum presence rule that was created
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public IMinimumPresenceRule CreateMinimumPresenceRule()
        {
            // The caller takes ownership of the persister through the returned rule, which is why
            // CA2000 is suppressed.
            var persister = new DefaultPersister<VacationBlockerEntity>();
            var result = new MinimumPresenceRule(this.Instance, persister);

            result.MarkNew();
            result.SaveBeforeParent = false;

            result.SavingEvent += OnMinimumPresenceRuleSaving;

            return result;
        }

        private static void OnMinimumPresenceRuleSaving(object sender, EventArgs args)
        {
            var mpr = (MinimumPresenceRule)sender;
            var entity = (VacationBlockerEntity)mpr.Persister.Entity;
            // Parent must be an IGroupProperties when the rule is saved. Its Id becomes
            // GroupPropertiesId.
            var groupProperties = (IGroupProperties)mpr.Parent;

            entity.GroupPropertiesId = groupProperties.Id;
            // This value must stay true to match the filter in GetMinimumPresenceRuleList.
            // MinimumPresence is not touched here, unlike the vacation blocker handler, which
            // forces it to 0.
            entity.IsMinimumPresence = true; // specific value for minimum presence rules
            entity.IsUnlimited = false; // here, this has to be the value
        }
    }
}
