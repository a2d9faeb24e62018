/*
 * Helpers for adding to and looking up a procedure's parameter list by name.
 */
using System.Linq;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Procedure
{
    public static class ProcedureExtensions
    {
        /// <summary>
        /// A null list is left alone; names are not checked for duplicates.
        /// </summary>
        public static void AddParameter(this List<ProcedureParameter> parms, string name, object value)
        {
            if (parms != null)
                parms.Add(new ProcedureParameter { Name = name, Value = value });
        }

        public static ProcedureParameter Parameter(this List<ProcedureParameter> parms, string name)
        {
            // Matching ignores case; no match returns null and two matches throw. A null list
            // yields a new parameter that belongs to no list.
            if (parms != null) return parms.SingleOrDefault(p => p.Name.ToLower() == name.ToLower());
            var parameter = new ProcedureParameter { Name = name };
            parms?.Add(parameter);
            return parameter;
        }
    }
}
