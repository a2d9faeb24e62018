/*
 * List helpers for building and looking up ProcedureParameter name/value pairs, with lookups that
 * ignore case.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Procedures;

    public static class ProcedureExtensions
    {
        /// <summary>
        /// A null list is ignored without any error. Duplicate names are appended unchecked, and a
        /// later Parameter lookup for that name then throws.
        /// </summary>
        public static void AddParameter(this List<ProcedureParameter> parms, string name, object value)
        {
            if (parms != null)
            {
                var parm = new ProcedureParameter
                    {
                    Name = name,
                    Value = value
                    };
                parms.Add(parm);
            }
        }

        public static ProcedureParameter Parameter(this List<ProcedureParameter> parms, string name)
        {
            if (parms != null)
            {
                // SingleOrDefault returns null when no name matches and throws
                // InvalidOperationException when two match. For example, entries "Id" and "ID"
                // both match a lookup for "id".
                return parms.SingleOrDefault(p =>
                {
                    return p.Name.ToLower() == name.ToLower();
                });
            }
            else
            {
                // The list is null on this branch, so the Add below is skipped.
                var parm = new ProcedureParameter
                    {
                    Name = name
                    };
                parms?.Add(parm);
                return parm;
            }
        }
    }
}
