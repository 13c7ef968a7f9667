namespace Lannetra.Personnel.CommonParts.DbFunctions
{
    using System;
    using Tallatix.BusinessComponents.Core.Objects;

    /// <summary>
    /// Reads single values from the company database.
    /// </summary>
    public static class SelectValuesFromDb
    {
        /// <summary>
        /// Sets value to the first column of the first row the select returns; it stays unchanged
        /// when there is no row. Returns whether a row was found.
        /// </summary>
        public static bool GetStringWithSelect(string sql, ref string value)
        {
            using (var command = SessionInstance.Instance.Context.GetProviderInstance("Company").NewCommand(sql))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return false;
                }

                value = reader.IsDBNull(0) ? null : Convert.ToString(reader.GetValue(0), System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
        }
    }
}
