/*
 * Turns DbDataReader rows into user-directory entities and builds the SQL text, wrapped in
 * Statement objects, that produces those rows. Parsers read fixed column indexes, so each select
 * builder's column order must match the parser that consumes it: SelectUserBaseFromDn and
 * SelectUserBasesFromProfile feed ParseBaseUser, SelectUserProxyValuesFromDn feeds
 * ParseProxyValues, and the three-column selects feed ParseUser, ParseRoom and similar parsers.
 * Most user selects UNION usr_workset rows with zydesk_usr rows and pad the second half with
 * constants so both halves have equal column counts. Caller strings go through EscapeO or
 * Statement.Escape before being placed inside N'...' literals. The only instance state,
 * isDB17OrGreater, defaults to true and selects the join keys in the user-base and proxy queries,
 * so SetIsDB17OrGreater must be called before those statements are built.
 */
using System;
using System.Data.Common;
using System.CodeDom.Compiler;

using System.Collections.Generic;
using System.Linq;
using System.Text;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.User.InnerTypes;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Holds no state except isDB17OrGreater. Every parser expects the reader to be positioned on a
    /// row already, and every builder only returns SQL text without executing it.
    /// </summary>
    public class UserParser
    {
        /// <summary>
        /// Source tag passed to Log.LogExceptionLowLevel when ParseCallInformation swallows an
        /// exception.
        /// </summary>
        private const string logId = "UserParser";
        #region statement .. ugly
        /// <summary>
        /// Verkürzte Escape aufruf.
        /// </summary>
        /// <param name="o">Das zu escapende Objekt.</param>
        /// <returns>Das escapete 'Objekt' als String.</returns>
        internal static string EscapeO(object o)
        {
            // Calls o.ToString() first, so a null argument throws NullReferenceException before
            // Statement.Escape runs. Numbers and enum values are escaped through their string
            // form.
            return Statement.Escape(o.ToString());
        }
        #endregion

        /// <summary>
        /// True selects the join on usrExtendedID and on the separate ocs_usr key column; false
        /// joins both tables on usr_id. It only affects SelectUserBaseFromDn,
        /// SelectUserBasesFromProfile and SelectUserProxyValuesFromDn.
        /// </summary>
        private bool isDB17OrGreater = true;
        public void SetIsDB17OrGreater(int ver)
        {
            // The threshold is inclusive: a version of 17 or 18 keeps the newer join keys, while
            // 16 switches to the usr_id joins.
            isDB17OrGreater = ver >= 17;
        }

        #region Statement Fragments
        /// <summary>
        /// Häufig genutztes select Statement Fragment.
        /// </summary>
        public string SelectPrimaryColumnsFromUsr
        {
            get
            {
                // Column order is fixed at id, dn, display name. ParseUser reads index 0 as an int
                // and 1 and 2 as strings. The zydesk_usr halves of the unions append "0, dn,
                // displayname" to line up with it.
                return "usr_id, dn, display_name";
            }
        }
        #endregion

        #region Reader -> object (primary columns)

        public Statement SelectDnSmt(string usersession)
        {
            // pbx_id is compared with LOWER on both sides, so "AB12" matches a stored "ab12".
            // WITH(NOLOCK) reads without taking shared locks. The excluded orig_system_name comes
            // from the enum member's ToString, not from a literal.
            return new Statement(string.Format("SELECT dn, smtp_address FROM usr_workset WITH(NOLOCK) WHERE LOWER(pbx_id) = LOWER(N'{0}') AND orig_system_name != '{1}'",
                EscapeO(usersession),
                SyncName.BroadWork.ToString()));
        }

        /// <summary>
        /// Parst einen Raum (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public Room ParseRoom(DbDataReader reader)
        {
            // Expects column 0 to be an int and columns 1 and 2 non-null strings, as produced by
            // SelectRooms. These use GetString directly rather than StringFromReader, so a NULL dn
            // or display name throws here instead of becoming an empty string.
            return new Room(reader.GetInt32(0), reader.GetString(1), reader.GetString(2));
        }

        /// <summary>
        /// Parst eine Ressource (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public Resource ParseResource(DbDataReader reader)
        {
            // Same three-column layout as ParseRoom, as produced by SelectResources. A NULL in any
            // column throws.
            return new Resource(reader.GetInt32(0), reader.GetString(1), reader.GetString(2));
        }

        /// <summary>
        /// Parst eine Hunt Group (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public HuntGroup ParseHuntGroup(DbDataReader reader)
        {
            // Consumes the u.usr_id, u.dn, u.display_name rows of SelectHuntGroups. A NULL column
            // throws.
            return new HuntGroup(reader.GetInt32(0), reader.GetString(1), reader.GetString(2));
        }

        /// <summary>
        /// Parst eine OrganizationGroup (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public Organization ParseOrganization(DbDataReader reader)
        {
            // Consumes the rows of SelectOrganization, with the same three-column layout and the
            // same NULL behaviour.
            return new Organization(reader.GetInt32(0), reader.GetString(1), reader.GetString(2));
        }

        /// <summary>
        /// Parst eine Queue (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public Queue ParseQueue(DbDataReader reader)
        {
            // Consumes the rows of SelectQueues, with the same three-column layout and the same
            // NULL behaviour.
            return new Queue(reader.GetInt32(0), reader.GetString(1), reader.GetString(2));
        }

        /// <summary>
        /// Parst einen BaseUser (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public UserBase ParseBaseUser(DbDataReader reader)
        {
            // Reads the 30-column layout built by SelectUserBaseFromDn and
            // SelectUserBasesFromProfile, indexes 0 to 29. Adding or moving a column in either
            // select shifts every index below.
            SyncName system_name;
            {
                // Column 4 is system_name. A NULL becomes "" through StringFromReader, and any
                // text EnumMap does not know falls back to SyncName.NA instead of throwing.
                string system_name_raw = StringFromReader(reader, 4);
                if (EnumMap<SyncName>.IsDefined(system_name_raw))
                {
                    system_name = EnumMap<SyncName>.Get(system_name_raw);
                }
                else
                {
                    system_name = SyncName.NA;
                }
            }

            SyncName orig_system_name;
            {
                // Column 5 is orig_system_name, with the same NA fallback for NULL or unmapped
                // text.
                string raw = StringFromReader(reader, 5);
                if (EnumMap<SyncName>.IsDefined(raw))
                {
                    orig_system_name = EnumMap<SyncName>.Get(raw);
                }
                else
                {
                    orig_system_name = SyncName.NA;
                }
            }

            Lib.Net.Mail.UsrTypeName usr_type;
            {
                // Column 6 is usr_type_name. Unlike EnumFromReader, unmapped or NULL text falls
                // back to Person rather than the enum's zero value.
                string raw = StringFromReader(reader, 6);
                if (EnumMap<Lib.Net.Mail.UsrTypeName>.IsDefined(raw))
                {
                    usr_type = EnumMap<Lib.Net.Mail.UsrTypeName>.Get(raw);
                }
                else
                {
                    usr_type = Lib.Net.Mail.UsrTypeName.Person;
                }
            }

            // Column 0 uses GetInt32 directly, so a NULL id throws; the zydesk_usr halves supply a
            // literal 0 there. Column 25 (phoneType) goes through EnumFromReader, so the padded
            // 'none' resolves only if EnumMap defines it. Column 26 (routingPriority) maps NULL to
            // 0 inline. Columns 27 to 29 are alias, initials and nt_domain, which are empty
            // strings for custom rows.
            UserBase ub = new UserBase(reader.GetInt32(0), StringFromReader(reader, 1),
                    StringFromReader(reader, 2), StringFromReader(reader, 3),
                    system_name,
                    orig_system_name,
                    usr_type,
                    StringFromReader(reader, 7), StringFromReader(reader, 8),
                    StringFromReader(reader, 9), StringFromReader(reader, 10),
                    StringFromReader(reader, 11), StringFromReader(reader, 12),
                    StringFromReader(reader, 13), StringFromReader(reader, 14),
                    StringFromReader(reader, 15), StringFromReader(reader, 16),
                    StringFromReader(reader, 17), StringFromReader(reader, 18),
                    StringFromReader(reader, 19), StringFromReader(reader, 20),
                    StringFromReader(reader, 21), StringFromReader(reader, 22),
                    StringFromReader(reader, 23), StringFromReader(reader, 24),
                    EnumFromReader<PhoneType>(reader, 25),
                    reader.IsDBNull(26) ? 0 : reader.GetInt32(26),
                    StringFromReader(reader, 27), StringFromReader(reader, 28), StringFromReader(reader, 29));
            return ub;

        }

        /// <summary>
        /// Sicherungsfunktion beim Parsen des Readers auf den Objekttypen. Dient zur Umwandlung von dbnull in string.Empty.
        /// </summary>
        /// <param name="reader">Der Reader auf den gerade geparst wird.</param>
        /// <param name="index">Der Index auf dem das Feld liegt, welches geupdated werden soll.</param>
        /// <returns>Den geparsten String.</returns>
        public string StringFromReader(DbDataReader reader, int index)
        {
            // GetValue is checked first because GetString on a NULL column throws. The non-null
            // path still needs a column whose provider type GetString accepts.
            if (reader.GetValue(index) is DBNull)
            {
                return string.Empty;
            }
            return reader.GetString(index);
        }

        /// <summary>
        /// Sicherungsfunktion beim Parsen des Readers auf den Objekttypen. Dient zur Umwandlung von dbnull in 0.
        /// </summary>
        /// <param name="reader">Der Reader auf den gerade geparst wird.</param>
        /// <param name="index">Der Index auf dem das Feld liegt, welches geupdated werden soll.</param>
        /// <returns>Den geparsten Integer.</returns>
        public int IntFromReader(DbDataReader reader, int index)
        {
            // NULL and a stored 0 both return 0, so callers cannot tell them apart.
            // NullableIntFromReader keeps that difference.
            if (reader.GetValue(index) is DBNull)
            {
                return 0;
            }
            return reader.GetInt32(index);
        }

        /// <summary>
        /// Sicherungsfunktion beim Parsen des Readers auf den Objekttypen. Dient zur Umwandlung von dbnull in nullable.
        /// </summary>
        /// <param name="reader">Der Reader auf den gerade geparst wird.</param>
        /// <param name="index">Der Index auf dem das Feld liegt, welches geupdated werden soll.</param>
        /// <returns>Den geparsten Integer oder null.</returns>
        public int? NullableIntFromReader(DbDataReader reader, int index)
        {
            // Used for routingPriority in ParseProxyValues, where NULL must become an empty string
            // rather than "0".
            if (reader.GetValue(index) is DBNull)
            {
                return null;
            }
            return reader.GetInt32(index);
        }

        /// <summary>
        /// Sicherungsfunktion beim Parsen des Readers auf den Objekttypen. Dient zur Umwandlung von dbnull in false.
        /// resolves true: "true", "1", "-1"
        /// resolves false: "false", "0", dbnull und nicht parsbare Werte
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool BoolFromReader(DbDataReader reader, int index)
        {
            // Works on the boxed value's ToString, so bit, int and text columns are handled alike:
            // a bit true prints "True", and a numeric 1 prints "1".
            object value = reader.GetValue(index);
            if (value is DBNull)
            {
                return false;
            }
            int i;
            // Integer text is tried before boolean text. "1", "-1" or "7" give true and "0" gives
            // false, so "0" never reaches bool.TryParse.
            if (int.TryParse(value.ToString(), out i))
            {
                if (i != 0)
                {
                    return true;
                }
                return false; // Alle anderen, natürlich auch 0
            }
            bool b;
            // bool.TryParse ignores case, so "True" from a bit column and "false" from text both
            // resolve here. Text such as "yes" fails both parses and ends as false.
            if (bool.TryParse(value.ToString(), out b))
            {
                return b;
            }
            return false; // unbekannte typen, welche nicht geparst werden konnten (und nicht 0)
        }

        /// <summary>
        /// Parst einen Enum aus einem Datenbank feld wenn definiert, sonst den Standardwert.
        /// </summary>
        /// <typeparam name="TEnum">Zu parsender Enum.</typeparam>
        /// <param name="reader">Der Reader in welchem der Wert liegt.</param>
        /// <param name="index">Der Index auf dem der Wert liegt.</param>
        /// <returns>Den geparsten Enum.</returns>
        public TEnum EnumFromReader<TEnum>(DbDataReader reader, int index)
        {
            // A NULL becomes "" through StringFromReader. If EnumMap has no entry for the text,
            // the result is the enum's zero value, not an exception.
            string raw = StringFromReader(reader, index);
            if (EnumMap<TEnum>.IsDefined(raw))
            {
                return EnumMap<TEnum>.Get(raw);
            }
            return default(TEnum);
        }

        /// <summary>
        /// Parst einen User (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public User ParseUser(DbDataReader reader)
        {
            // Matches SelectPrimaryColumnsFromUsr. IntFromReader turns a NULL id into 0, which is
            // the same id the zydesk_usr union halves return.
            return new User(IntFromReader(reader, 0), StringFromReader(reader, 1),
                StringFromReader(reader, 2));
        }
        public User.ProxyValues ParseProxyValues(DbDataReader reader)
        {
            // index advances from 0 through 23 while filling the first 24 arguments and is left at
            // 24. ParseUserAlt-style reads below continue from it, while later ProxyValues
            // arguments use fixed indexes.
            int index = 0;

            // Columns 0 to 23 of SelectUserProxyValuesFromDn run from u.dn to u.pbx_id in the
            // order of that SELECT list. Then come 29 and 30 (org display name and org dn), 33 to
            // 35 (short number, second phone number, sip_uri), 36 as a bool, 37 and 38 (display
            // name and smtp address), and 39 (routingPriority) as text, where NULL becomes "".
            User.ProxyValues p = new User.ProxyValues(
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, index++),
                StringFromReader(reader, 29),
                StringFromReader(reader, 30),
                StringFromReader(reader, 33),
                StringFromReader(reader, 34),
                StringFromReader(reader, 35),
                BoolFromReader(reader, 36),
                StringFromReader(reader, 37), 
                StringFromReader(reader, 38),
                NullableIntToString(NullableIntFromReader(reader, 39))
            );

            // Continues at 24: index++ reads columns 24, 25, 26 and 27 (a.usr_dn, atext,
            // akeywords, ausr_dn). The bare index reads 28 (x.description), and the fixed 31 and
            // 32 read impkeywords and x.info.
            p.UserAlt = new UserAlt(StringFromReader(reader, index++),
                 StringFromReader(reader, index++),
                 StringFromReader(reader, index++),
                 StringFromReader(reader, index++),
                 StringFromReader(reader, index),
                 StringFromReader(reader, 31),
                 StringFromReader(reader, 32)
            );

            // The return value replaces p.UserAlt, with p.Dn (column 0) passed in. A row with no
            // zydesk_usr_alternative match gets empty strings for columns 24 to 27, because the
            // LEFT OUTER JOIN yields NULLs there.
            p.UserAlt = p.UserAlt.UpdateDnIfEmpty(p.Dn);
            return p;
        }

        /// <summary>
        /// null gives "" and 5 gives "5", so a missing routingPriority is an empty string rather
        /// than "0".
        /// </summary>
        private string NullableIntToString(int? i)
        {
            return i.HasValue ? i.ToString() : string.Empty;
        }


        /// <summary>
        /// Reads the name_id, name rows of SelectActiveFieldNames. Column 1 is read twice with
        /// GetString, so a NULL name throws. Names EnumMap does not define become
        /// FieldName.unknown.
        /// </summary>
        public ExtendedDirectory.ActiveFieldName ParseActiveFieldName(DbDataReader reader)
        {
            ExtendedDirectory.FieldName fieldname = ExtendedDirectory.FieldName.unknown;
            if (EnumMap<ExtendedDirectory.FieldName>.IsDefined(reader.GetString(1)))
            {
                fieldname = EnumMap<ExtendedDirectory.FieldName>.Get(reader.GetString(1));
            }
            return new ExtendedDirectory.ActiveFieldName(reader.GetInt32(0), fieldname);
        }

        /// <summary>
        /// Reads the type_id, type rows of SelectActiveFieldTypes. Unmapped type text becomes
        /// FieldType.Unknown. A NULL column throws.
        /// </summary>
        public ExtendedDirectory.ActiveFieldType ParseActiveFieldType(DbDataReader reader)
        {
            ExtendedDirectory.FieldType fieldtype = ExtendedDirectory.FieldType.Unknown;
            if (EnumMap<ExtendedDirectory.FieldType>.IsDefined(reader.GetString(1)))
            {
                fieldtype = EnumMap<ExtendedDirectory.FieldType>.Get(reader.GetString(1));
            }
            return new ExtendedDirectory.ActiveFieldType(reader.GetInt32(0), fieldtype);
        }

        /// <summary>
        /// Expects the id in column 0, the field name in column 1 and the field type in column 2.
        /// Each text value falls back to its unknown member when EnumMap does not define it.
        /// </summary>
        public ExtendedDirectory.ExtendedCol ParseExtensionCol(DbDataReader reader)
        {
            ExtendedDirectory.FieldType fieldtype = ExtendedDirectory.FieldType.Unknown;
            if (EnumMap<ExtendedDirectory.FieldType>.IsDefined(reader.GetString(2)))
            {
                fieldtype = EnumMap<ExtendedDirectory.FieldType>.Get(reader.GetString(2));
            }

            ExtendedDirectory.FieldName fieldname = ExtendedDirectory.FieldName.unknown;
            if (EnumMap<ExtendedDirectory.FieldName>.IsDefined(reader.GetString(1)))
            {
                fieldname = EnumMap<ExtendedDirectory.FieldName>.Get(reader.GetString(1));
            }

            return new ExtendedDirectory.ExtendedCol(reader.GetInt32(0), fieldname, fieldtype);
        }

        /// <summary>
        /// Layout: 0 int, 1 and 2 strings, 3 int, 4 field name, 5 field type. The enum texts at 4
        /// and 5 fall back to unknown members. All six columns are read without NULL handling.
        /// </summary>
        public UserExtension ParseExtension(DbDataReader reader)
        {
            ExtendedDirectory.FieldType fieldtype = ExtendedDirectory.FieldType.Unknown;
            if (EnumMap<ExtendedDirectory.FieldType>.IsDefined(reader.GetString(5)))
            {
                fieldtype = EnumMap<ExtendedDirectory.FieldType>.Get(reader.GetString(5));
            }

            ExtendedDirectory.FieldName fieldname = ExtendedDirectory.FieldName.unknown;
            if (EnumMap<ExtendedDirectory.FieldName>.IsDefined(reader.GetString(4)))
            {
                fieldname = EnumMap<ExtendedDirectory.FieldName>.Get(reader.GetString(4));
            }

            return new UserExtension(reader.GetInt32(0), reader.GetString(1), reader.GetString(2), reader.GetInt32(3), fieldname, fieldtype);
        }

        /// <summary>
        /// Parst ein CallInformation (Reader->Entity)
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public CallInformation ParseCallInformation(DbDataReader reader)
        {
            // Any exception while reading or updating is logged under logId and turned into
            // CallInformation.Empty, so callers never see a parse failure thrown from here.
            try
            {
                string name = string.Empty, vorname = string.Empty, lastname = string.Empty,
                    telnr = string.Empty, telname = string.Empty, umboxStr = string.Empty;
                // attempt is just a column cursor, 0 through 7: number, phone name, the DN string,
                // last name, first name, name, extension number and extension type.
                int attempt = 0;

                telnr = StringFromReader(reader, attempt++);
                telname = StringFromReader(reader, attempt++);
                umboxStr = StringFromReader(reader, attempt++);
                lastname = StringFromReader(reader, attempt++);
                vorname = StringFromReader(reader, attempt++);
                name = StringFromReader(reader, attempt++);
                string phoneExtNr = StringFromReader(reader, attempt++);
                string phoneExtType = StringFromReader(reader, attempt++);
                string umbox = string.Empty;
                // The value handed to Update as the organisation part is derived from the DN
                // string in column 2 by User.DnOFromDN.
                string dnO = User.DnOFromDN(umboxStr);

                CallInformation ci = new CallInformation(telnr, "");

                // Column 7 picks the number field: "Mobile" gives mobile_phonenumber, "Home" gives
                // home_phonenumber, and anything else, including "" from a NULL, gives
                // office_phonenumber. The == comparison is ordinal and case-sensitive, so "mobile"
                // also maps to office_phonenumber.
                ci.Update(lastname, vorname, telname, telnr, ((phoneExtType == "Mobile")
                    ? "mobile_phonenumber" : ((phoneExtType == "Home") ? "home_phonenumber" : "office_phonenumber")),
                    name, phoneExtNr, string.Empty, dnO, string.Empty, umbox, umboxStr, string.Empty, string.Empty, string.Empty, string.Empty);

                return ci;
            }
            catch (Exception ex)
            {
                // Only logs. Control falls through to the Empty return below.
                Log.LogExceptionLowLevel(logId, "ParseCallInformation: Failed", ex);
            }
            return CallInformation.Empty;
        }

        #endregion

        #region UserAlt
        /// <summary>
        /// Joins the two Value strings. Each fragment ends in ';', so the result is one batch that
        /// clears every alternative row for the dn and then inserts exactly one new row.
        /// </summary>
        public Statement DeleteInsertUserAlternative(UserAlt useralt)
        {
            return new Statement(DeleteUserAlternative(useralt).Value + InsertUserAlternative(useralt).Value);
        }

        public Statement DeleteUserAlternative(UserAlt useralt)
        {
            // Removes all zydesk_usr_alternative rows for the dn, not only the one matching the
            // other fields.
            return new Statement(string.Format("DELETE FROM zydesk_usr_alternative where usr_dn = N'{0}';", EscapeO(useralt.Dn)));
        }

        public Statement InsertUserAlternative(UserAlt useralt)
        {
            // All four values are escaped and wrapped as N'...' literals, so empty strings are
            // stored as '' rather than NULL.
            return new Statement(string.Format("INSERT INTO zydesk_usr_alternative (usr_dn, atext, akeywords, ausr_dn) VALUES (N'{0}', N'{1}', N'{2}', N'{3}');",
                EscapeO(useralt.Dn), EscapeO(useralt.Text), EscapeO(useralt.Keywords), EscapeO(useralt.ADn)));
        }

        #endregion

        #region Statement erstellung
        /// <summary>
        /// SELECT * from a table-valued function, so the column order is set by the function's
        /// definition.
        /// </summary>
        public Statement SelectUsrExtensionsFromDn(string dn)
        {
            return new Statement(string.Format(
                @"SELECT * from zydesk_usr_field_data_from_dn(N'{0}')",
                EscapeO(dn)));
        }

        /// <summary>
        /// Produces the name_id, name pair ParseActiveFieldName reads. string.Format without
        /// arguments returns the literal unchanged.
        /// </summary>
        public Statement SelectActiveFieldNames()
        {
            return new Statement(string.Format(
                    @"SELECT n.[name_id], n.[name] FROM zydesk_usr_field_name n"
                ));
        }

        /// <summary>
        /// Produces the type_id, type pair ParseActiveFieldType reads.
        /// </summary>
        public Statement SelectActiveFieldTypes()
        {
            return new Statement(string.Format(
                    @"SELECT t.[type_id], t.[type] FROM zydesk_usr_field_type t"
                ));
        }


        /// <summary>
        /// The subquery walks data to column to name to find the data_id values for one field name
        /// of one user. The DELETE then removes only those rows.
        /// </summary>
        public Statement DeleteUserExtension(string dn, ExtendedDirectory.FieldName fname)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("DELETE FROM zydesk_usr_field_data");
            sb.AppendLine("WHERE data_id IN (");
            sb.AppendLine("  SELECT f.data_id FROM zydesk_usr_field_data f");
            sb.AppendLine("    INNER JOIN zydesk_usr_field_col c ON f.col_id = c.col_id");
            sb.AppendLine("    INNER JOIN zydesk_usr_field_name n ON c.name_id = n.name_id");
            // fname is inserted through the enum's ToString in a plain '...' literal. AppendFormat
            // adds no newline, hence the AppendLine right after.
            sb.AppendFormat("  WHERE n.[name] = '{0}' AND f.usr_dn = N'{1}'", fname, EscapeO(dn));
            sb.AppendLine();
            sb.AppendLine(")");
            return new Statement(sb);
        }

        /// <summary>
        /// Builds a DELETE for every passed extension column followed by one INSERT ... SELECT ...
        /// UNION ALL for the enabled ones only. A disabled extension therefore just has its data
        /// removed. A null array throws at extensions.Length.
        /// </summary>
        public Statement SetUserExtensions(string dn, UserExtension[] extensions)
        {
            StringBuilder sb = new StringBuilder();

            // The leading 0 keeps the IN list valid when the array is empty. For ColIds 3 and 7
            // the list reads "IN (0, 3, 7)", and an empty array gives "IN (0)".
            sb.Append("DELETE FROM zydesk_usr_field_data WHERE col_id IN (0");
            for (int i = 0; i < extensions.Length; i++)
            {
                sb.AppendFormat(", {0}", extensions[i].ColId);
            }
            sb.Append(") AND ");
            sb.AppendFormat("usr_dn = N'{0}'", EscapeO(dn));
            sb.AppendLine(";");

            // Filters a copy, so the caller's array keeps its disabled entries.
            List<UserExtension> li = new List<UserExtension>(extensions);
            li.RemoveAll(e => !e.Enabled);
            // With no enabled extension the statement is just the DELETE.
            if (li.Count > 0)
            {
                sb.AppendLine("INSERT INTO zydesk_usr_field_data (col_id, usr_dn, data)");
                // Each enabled extension becomes one SELECT row. UNION ALL keeps rows even when
                // two extensions carry identical values. For two extensions the text is SELECT
                // ..., then UNION ALL, then SELECT ....
                for (int i = 0; i < li.Count; i++)
                {
                    if (i > 0)
                    {
                        sb.AppendLine("  UNION ALL");
                    }
                    sb.AppendFormat("    SELECT {0}, N'{1}', N'{2}'",
                        li[i].ColId, EscapeO(dn), EscapeO(li[i].Data));
                    sb.AppendLine();
                }
            }
            return new Statement(sb);
        }

        /// <summary>
        /// Liefert ein Statement zur selektion aller Benutzer.
        /// </summary>
        /// <returns></returns>
        public Statement SelectAllUsers()
        {
            // {1} is the column list and {0} is the Person enum name. Custom users come back with
            // id 0 and are not filtered by type. UNION removes rows that are identical in all
            // three columns.
            return new Statement(string.Format(
                "SELECT {1} FROM usr_workset WHERE orig_system_name != 'BroadWork' AND usr_type_name = '{0}' UNION SELECT 0, dn, displayname FROM zydesk_usr",
                Lib.Net.Mail.UsrTypeName.Person, SelectPrimaryColumnsFromUsr));
        }

        /// <summary>
        /// Erstellt ein Statement zur vorhandenheit des Keys.
        /// </summary>
        /// <returns></returns>
        public Statement SelectUserFromDn(string dn)
        {
            // {0} is used twice, so both halves filter on the same escaped dn. Unlike most unions
            // here, the zydesk_usr half returns its real id instead of 0.
            return new Statement(string.Format("SELECT {1} FROM usr_workset WHERE dn = N'{0}' UNION SELECT id, dn, displayname FROM zydesk_usr WHERE dn = N'{0}'",
                EscapeO(dn), SelectPrimaryColumnsFromUsr));
        }

        /// <summary>
        /// Erstellt ein Statement zur vorhandenheit des Keys.
        /// </summary>
        /// <returns></returns>
        public Statement SelectUserFromId(int usr_id)
        {
            StringBuilder sql = new StringBuilder();
            // The id is an int, so it is formatted without quotes or escaping. Only usr_workset is
            // searched.
            sql.AppendFormat("SELECT {1} FROM usr_workset WHERE usr_id = {0}", usr_id, SelectPrimaryColumnsFromUsr);
            return new Statement(sql);
        }

        /// <summary>
        /// Returns only dn values from usr_workset. With usrtypes ('Person', 'Room') the text reads
        /// "WHERE u.usr_type_name IN ('Person', 'Room') AND u.dn IN (...)". With no types, only the
        /// profile clause filters.
        /// </summary>
        public Statement SelectDnOValues(string usr_dn, int profile_id, params Lib.Net.Mail.UsrTypeName[] usrtypes)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT u.dn FROM usr_workset u");
            if (usrtypes.Length > 0)
            {
                sql.Append(" WHERE u.usr_type_name IN (");
                for (int i = 0; i < usrtypes.Length; ++i)
                {
                    if (i > 0)
                    {
                        sql.Append(", ");
                    }
                    sql.AppendFormat("'{0}'", usrtypes[i].ToString());
                }
                // The alias "u" makes CreateInProfileGroup emit "u.dn IN ...", matching the FROM
                // alias above.
                sql.AppendFormat(") AND {0}", CreateInProfileGroup(usr_dn, profile_id, "u"));
            }
            else
            {
                sql.AppendFormat(" WHERE {0}", CreateInProfileGroup(usr_dn, profile_id, "u"));
            }
            sql.Append(";");

            return new Statement(sql);
        }

        /// <summary>
        /// The dn filter is a substring match on "O=&lt;dNo&gt;" or "OU=&lt;dNo&gt;". For dNo
        /// "Sales", a dn containing "OU=Sales" passes through the second LIKE. The type list, if
        /// any, then the profile clause are ANDed to it.
        /// </summary>
        public Statement SelectUsers(string usr_dn, int profile_id, string dNo, params Lib.Net.Mail.UsrTypeName[] usrtypes)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("SELECT {0} FROM usr_workset ", SelectPrimaryColumnsFromUsr);
            if (usrtypes.Length > 0)
            {
                sql.AppendFormat("WHERE (dn LIKE N'%O={0}%' OR dn LIKE N'%OU={0}%') AND usr_type_name IN (", EscapeO(dNo));
                for (int i = 0; i < usrtypes.Length; ++i)
                {
                    if (i > 0)
                    {
                        sql.Append(", ");
                    }
                    sql.AppendFormat("N'{0}'", usrtypes[i].ToString());
                }
                sql.Append(") "); // space wird im letzten format benötigt
            }
            else
            {
                sql.AppendFormat("WHERE (dn LIKE N'%O={0}%' OR dn LIKE N'%OU={0}%') ", EscapeO(dNo));
            }
            // An empty colidentifier gives an unqualified "dn IN ...", because this query has no
            // table alias.
            sql.AppendFormat("AND {0};", CreateInProfileGroup(usr_dn, profile_id, ""));

            return new Statement(sql);
        }

        /// <summary>
        /// Same type handling as the SelectUsers overload below, but no zydesk_usr rows are
        /// appended and no profile clause is added.
        /// </summary>
        public Statement SelectUsersNoCustom(string usr_dn, int profile_id, params Lib.Net.Mail.UsrTypeName[] usrtypes)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("SELECT {0} FROM usr_workset ", SelectPrimaryColumnsFromUsr);
            if (usrtypes.Length > 0)
            {
                sql.Append("WHERE usr_type_name IN (");
                for (int i = 0; i < usrtypes.Length; ++i)
                {
                    if (i > 0)
                    {
                        sql.Append(", ");
                    }
                    sql.AppendFormat("'{0}'", usrtypes[i].ToString());
                }
                sql.Append(") "); // space wird im letzten format benötigt
            }
            else
            {
                // With no types given, these five type names form the default filter.
                sql.Append("WHERE usr_type_name IN ('Person', 'Contact', 'Resource', 'Room', 'HuntGroup') ");
            }

            return new Statement(sql);
        }

        /// <summary>
        /// Lists usr_workset users of the given or default types, then appends every zydesk_usr row
        /// with id 0. The type filter applies only to the first half.
        /// </summary>
        public Statement SelectUsers(string usr_dn, int profile_id, params Lib.Net.Mail.UsrTypeName[] usrtypes)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("SELECT {0} FROM usr_workset ", SelectPrimaryColumnsFromUsr);
            if (usrtypes.Length > 0)
            {
                sql.Append("WHERE usr_type_name IN (");
                for (int i = 0; i < usrtypes.Length; ++i)
                {
                    if (i > 0)
                    {
                        sql.Append(", ");
                    }
                    sql.AppendFormat("'{0}'", usrtypes[i].ToString());
                }
                sql.Append(") "); // space wird im letzten format benötigt
            }
            else
            {
                sql.Append("WHERE usr_type_name IN ('Person', 'Contact', 'Resource', 'Room', 'HuntGroup') ");
            }

            // -- Brivevan Custom Users START --
            sql.Append(" UNION SELECT 0, dn, ");
            // zydesk_usr's displayname sits in the display_name position of the first half, so
            // ParseUser reads both halves identically.
            sql.Append("displayname");
            sql.AppendLine();
            sql.Append(" FROM zydesk_usr");
            // --- Brivevan Custom Users END --

            return new Statement(sql);
        }

        /// <summary>
        /// Like SelectUsers, but the default type list also includes 'ZyCallQueue'. Custom users
        /// are still appended unfiltered.
        /// </summary>
        public Statement SelectUsersWithQueues(string usr_dn, int profile_id, params Lib.Net.Mail.UsrTypeName[] usrtypes)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("SELECT {0} FROM usr_workset ", SelectPrimaryColumnsFromUsr);
            if (usrtypes.Length > 0)
            {
                sql.Append("WHERE usr_type_name IN (");
                for (int i = 0; i < usrtypes.Length; ++i)
                {
                    if (i > 0)
                    {
                        sql.Append(", ");
                    }
                    sql.AppendFormat("'{0}'", usrtypes[i].ToString());
                }
                sql.Append(") "); // space wird im letzten format benötigt
            }
            else
            {
                sql.Append("WHERE usr_type_name IN ('Person', 'Contact', 'Resource', 'Room', 'HuntGroup', 'ZyCallQueue') ");
            }

            // -- Brivevan Custom Users START --
            sql.Append(" UNION SELECT 0, dn, displayname");
            sql.AppendLine();

            sql.Append(" FROM zydesk_usr");
            // --- Brivevan Custom Users END --

            return new Statement(sql);
        }

        /// <summary>
        /// Liefert ein Statement zur selektion aller Räume.
        /// </summary>
        /// <param name="usr_dn">Die DN des Benutzers welcher nach Räumen suchen soll.</param>
        /// <param name="profile_id">Die ProfileID.</param>
        /// <returns>Das SelectRaume-Statement.</returns>
        public Statement SelectRooms(string usr_dn, int profile_id)
        {
            // Three columns in ParseRoom order, limited to Room rows in the requesting user's
            // profile.
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'Room' AND " + CreateInProfileGroup(usr_dn, profile_id, "U"));
        }
        /// <summary>
        /// Adds the same O=/OU= substring filter used by SelectUsers before the profile clause.
        /// </summary>
        public Statement SelectRooms(string usr_dn, int profile_id, string dn_o)
        {
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'Room' AND (u.dn LIKE N'%O=" +
                EscapeO(dn_o) + "%' OR u.dn LIKE N'%OU=" + EscapeO(dn_o) + "%') " +
                "AND " + CreateInProfileGroup(usr_dn, profile_id, "U"));
        }


        /// <summary>
        /// Single COUNT(*) value under the same Room and profile filter as SelectRooms.
        /// </summary>
        public Statement SelectRoomsCount(string usr_dn, int profile_id)
        {
            return new Statement("SELECT COUNT(*) FROM usr_workset u " +
                "WHERE u.usr_type_name = 'Room' AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }

        /// <summary>
        /// Erstellt ein Statement zur Selektion der Resourcen lt. Profile.
        /// </summary>
        /// <param name="usr_dn"></param>
        /// <param name="profile_id"></param>
        /// <returns></returns>
        public Statement SelectResources(string usr_dn, int profile_id, string dno)
        {
            // Resource rows in ParseResource layout, filtered by both the dno substring and the
            // profile.
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'Resource' AND (u.dn LIKE N'%O=" +
                EscapeO(dno) + "%' OR u.dn LIKE N'%OU=" + EscapeO(dno) + "%') " +
                "AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }


        /// <summary>
        /// Counts Resource rows in the profile. Unlike SelectResources, there is no dno filter.
        /// </summary>
        public Statement SelectResourcesCount(string usr_dn, int profile_id)
        {
            return new Statement("SELECT COUNT(*) FROM usr_workset u " +
                "WHERE u.usr_type_name = 'Resource' AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }

        #region Brivevan Custom Users
        /// <summary>
        /// Yields a single 'True' row when the custom user belongs to owner_dn, and no row
        /// otherwise, so callers test for the presence of a row.
        /// </summary>
        public Statement IsOwnCustomUser(string owner_dn, string custom_dn)
        {
            return new Statement(string.Format(@"SELECT 'True' FROM zydesk_usr WITH (NOLOCK) WHERE owner_dn = N'{0}' AND dn = N'{1}'",
                EscapeO(owner_dn), EscapeO(custom_dn)
                ));
        }

        /// <summary>
        /// The trailing ON binds the first INNER JOIN: own_id's memberships, then each group's
        /// usr_workset row, then availability rows for that group's dn, then the custom user. It
        /// returns 'True' rows only if the custom user is made available to a group own_id belongs
        /// to. own_id is concatenated as a number.
        /// </summary>
        public Statement IsCustomUserAvailable(int own_id, string custom_dn)
        {
            return new Statement(
 "" +
 "SELECT 'True' FROM member_workset " +
 "INNER JOIN zydesk_usr_availability " +
 "INNER JOIN zydesk_usr ON zydesk_usr_availability.zydesk_usr_id = zydesk_usr.id " +
 "INNER JOIN usr_workset ON zydesk_usr_availability.group_dn = usr_workset.dn ON member_workset.group_id = usr_workset.usr_id " +
 "WHERE zydesk_usr.dn = N'" + EscapeO(custom_dn) + "' AND member_workset.usr_id = " + own_id + "");
        }
        #endregion

        /// <summary>
        /// Liefert ein Statement zur selektion aller angegebenen Nutzer.
        /// </summary>
        /// <param name="dns">Die DNs der gesuchten Nutzer.</param>
        /// <returns>Das Statement.</returns>
        public Statement SelectUsersFromDns(IEnumerable<string> dns)
        {
            // Commas are added from the second item on. For ["a", "b"] the list is "N'a', N'b'",
            // and {0} reuses it in both halves.
            StringBuilder sb = new StringBuilder();
            foreach (string li in dns)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(@"N'" + EscapeO(li) + @"'");
            }

            return new Statement(string.Format(
                    "SELECT {1} FROM usr_workset WHERE dn IN ({0}) UNION SELECT 0, dn, displayname FROM zydesk_usr WHERE dn IN ({0})",
                    sb.ToString(), SelectPrimaryColumnsFromUsr));
        }

        /// <summary>
        /// Liefert ein Statement zur selektion aller angegebenen Nutzer.
        /// </summary>
        /// <param name="smtpaddresses">Die SMTpAdrssesn der gesuchten Nutzer.</param>
        /// <returns>Das Statement.</returns>
        public Statement SelectUsersFromSmtp(IEnumerable<string> smtpaddresses)
        {
            // Same list building as SelectUsersFromDns, matched against smtp_address in
            // usr_workset and smtpaddress in zydesk_usr.
            StringBuilder sb = new StringBuilder();
            foreach (string li in smtpaddresses)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(@"N'" + EscapeO(li) + @"'");
            }

            return new Statement(string.Format(
                    "SELECT {1} FROM usr_workset WHERE smtp_address IN ({0}) UNION SELECT 0, dn, displayname FROM zydesk_usr WHERE smtpaddress IN ({0})",
                    sb.ToString(), SelectPrimaryColumnsFromUsr));
        }

        /// <summary>
        /// Erstellt ein Statement zur Selektion der UsrPhonenumbervalues
        /// </summary>
        /// <param name="usr_dn">Die DN des vLocal benutzers.</param>
        /// <param name="profile_id">Das richtige Profile.</param>
        public Statement SelectUsrPhonenumberValues(string usr_dn, int profile_id)
        {
            // Executes the zydesk_usr_phonevalues procedure with named parameters. profile_id is
            // an int and goes in unquoted.
            return new Statement(string.Format(
                @"EXEC [zydesk_usr_phonevalues] @usrdn = N'{0}', @pid = {1}",
                EscapeO(usr_dn), profile_id));
        }

        /// <summary>
        /// Joins escaped N'...' literals with needle. For ["g1", "g2"] and ", " the result is
        /// "N'g1', N'g2'".
        /// </summary>
        private string Implode(IEnumerable<string> coll, string needle)
        {
            StringBuilder sql = new StringBuilder();
            bool first = true;
            foreach (string impgroup_dn in coll)
            {
                if (!first)
                {
                    sql.Append(needle);
                } else
                {
                    first = false;
                }
                sql.AppendFormat("N'{0}'", EscapeO(impgroup_dn));
            }
            // An empty collection yields "N''", so an IN list built from it stays syntactically
            // valid and matches only an empty dn.
            if (string.IsNullOrEmpty(sql.ToString()))
            {
                return "N''";
            }
            return sql.ToString();
        }

        /// <summary>
        /// Erstellt ein Statement zur Selektion der Benutzer welche in einer der <paramref name="group_dns"/> vorhanden sind.
        /// </summary>
        /// <param name="usr_dn">Die DN des anfragenden Nutzers.</param>
        /// <param name="group_dns">Die DNs der Gruppen in welchen Benutzer gesucht werden sollen.</param>
        /// <returns>Das Statement.</returns>
        public Statement SelectUsersFromPublicGroupDns(string usr_dn, IEnumerable<string> group_dns)
        {
            // One READ UNCOMMITTED batch. It collects the requested Group rows into @usrs, then
            // unions three sets: usr_workset members of those groups; custom users located in
            // those groups for which zydeskUsrAvailableInGroup returns 1 for usr_dn; and custom
            // users located in any requested dn that usr_dn owns with showforme = '1'.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(@"SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sql.AppendLine(@"BEGIN TRANSACTION;");
            // COLLATE DATABASE_DEFAULT lets usr_dn be compared with the database tables' columns
            // without a collation conflict.
            sql.AppendLine(@"DECLARE @usrs TABLE (usr_id INT, usr_dn NVARCHAR(256) COLLATE DATABASE_DEFAULT)");
            // Only dns whose usr_workset row has type 'Group' enter @usrs. Other dns in group_dns
            // are ignored by the first two union parts.
            sql.AppendFormat(@"INSERT INTO @usrs SELECT usr_id, dn FROM usr_workset WHERE usr_type_name = 'Group' AND dn IN ({0})", Implode(group_dns, ", "));
            sql.AppendLine();
            // The first half returns workset ids. The custom halves return zydesk_usr.id or
            // zydesk_usr_location's zydesk_usr_id in the same position.
            sql.AppendFormat(@"SELECT uw.usr_id, uw.dn, uw.display_name FROM usr_workset uw");
            sql.AppendLine();
            sql.AppendLine("INNER JOIN member_workset mw ON uw.usr_id = mw.usr_id");
            sql.AppendLine("WHERE mw.group_id IN ");
            sql.AppendLine("(");
            sql.AppendLine("SELECT usr_id FROM @usrs");
            sql.AppendLine(")");
            sql.AppendLine("UNION");
            // -- Brivevan Custom Users START --
            sql.AppendFormat(@"SELECT id as usr_id, dn, displayname FROM zydesk_usr WHERE id IN ");
            sql.AppendLine();
            sql.AppendLine("(");
            sql.AppendLine("SELECT zydesk_usr_id FROM zydesk_usr_location WHERE group_dn IN (SELECT usr_dn FROM @usrs)");
            sql.AppendLine(")");
            sql.AppendLine("AND");
            sql.AppendLine("(");
            // The function is evaluated per custom user id, and a row survives only when it
            // returns 1.
            sql.AppendFormat(@"SELECT [dbo].[zydeskUsrAvailableInGroup](N'{0}', id) ", Statement.Escape(usr_dn));
            sql.AppendLine(")= 1");
            // -- Brivevan Custom Users END --

            // -- Brivevan Custom Users START --
            sql.AppendLine("UNION");
            sql.AppendLine(@"SELECT zul.zydesk_usr_id AS usr_id, zu.dn, zu.displayname AS display_name FROM zydesk_usr zu");
            sql.AppendLine(@"INNER JOIN zydesk_usr_location zul ON zu.id = zul.zydesk_usr_id");
            // This part filters on the raw group_dns list, not on @usrs, so a location dn that is
            // not a workset Group still matches here.
            sql.AppendFormat("WHERE zul.group_dn IN ({0})", Implode(group_dns, ", "));
            sql.AppendLine();
            sql.AppendLine(" AND zu.owner_dn = N'"
                + Statement.Escape(usr_dn) + "' AND zu.showforme = '1'");
            // -- Brivevan Custom Users END --

            sql.AppendLine("COMMIT TRANSACTION;");

            return new Statement(sql.ToString());
        }

        /// <summary>
        /// Erstellt ein Statement zur Selektion der Benutzer welche in einer der <paramref name="group_dns"/> vorhanden sind.
        /// </summary>
        /// <param name="usr_dn">Die DN des anfragenden Nutzers.</param>
        /// <param name="group_dns">Die DNs der Gruppen in welchen Benutzer gesucht werden sollen.</param>
        /// <returns>Das Statement.</returns>
        public Statement SelectUserDnsFromGroupDns(string usr_dn, IEnumerable<string> group_dns)
        {
            // Built once and reused in all five IN lists below, so all of them see the same
            // escaped dns.
            string dns = Implode(group_dns, ", ");
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(@"SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sql.AppendLine(@"BEGIN TRANSACTION;");
            sql.AppendLine(@"DECLARE @usrs TABLE (usr_dn NVARCHAR(256) COLLATE DATABASE_DEFAULT)");
            // @usrs collects workset Group dns, and the next insert adds zydesk_group dns, so both
            // kinds of group count for the IF below.
            sql.AppendFormat(@"INSERT INTO @usrs SELECT dn FROM usr_workset WHERE usr_type_name = 'Group' AND dn IN ({0})", dns);
            sql.AppendLine();

            // -- Brivevan Custom Users START --
            sql.AppendFormat(@"INSERT INTO @usrs SELECT group_dn FROM zydesk_group WHERE group_dn IN ({0})", dns);
            sql.AppendLine();
            // -- Brivevan Custom Users END --

            sql.AppendLine(@"IF (SELECT COUNT(1) FROM @usrs) > 0");
            sql.AppendLine(@"BEGIN");

            // Custom group dns in @usrs have no usr_workset row, so this branch only expands
            // workset groups into member dns.
            sql.AppendLine("SELECT dn FROM usr_workset WHERE usr_id IN");
            sql.AppendLine("(");
            sql.AppendLine("SELECT usr_id FROM member_workset WHERE group_id IN");
            sql.AppendLine("(");
            sql.AppendLine("SELECT usr_id FROM usr_workset WHERE dn IN");
            sql.AppendLine("(");
            sql.AppendLine(@"SELECT usr_dn FROM @usrs");
            sql.AppendLine(")");
            sql.AppendLine(")");
            sql.AppendLine(")");
            sql.AppendLine("UNION");
            // Dns passed in that are themselves Person rows are returned directly alongside the
            // group members.
            sql.AppendFormat(@"SELECT dn FROM usr_workset WHERE dn IN ({0}) AND usr_type_name = 'Person'", dns);
            sql.AppendLine();

            // -- Brivevan Custom Users START --
            sql.AppendLine("UNION");
            // Custom user dns passed directly are returned as well.
            sql.AppendFormat("SELECT dn FROM zydesk_usr WHERE  dn IN ({0})", dns);
            sql.AppendLine();

            sql.AppendLine("UNION");
            // Custom users located in any collected group, but only where
            // zydeskUsrAvailableInGroup returns 1 for usr_dn.
            sql.AppendLine("SELECT dn FROM zydesk_usr WHERE id IN");
            sql.AppendLine("(");
            sql.AppendLine("SELECT zydesk_usr_id FROM zydesk_usr_location WHERE group_dn IN");
            sql.AppendLine("(");
            sql.AppendLine(@"SELECT usr_dn FROM @usrs");
            sql.AppendLine(")");
            sql.AppendLine(")");
            sql.AppendLine("AND");
            sql.AppendLine("(");
            sql.AppendFormat(@"SELECT [dbo].[zydeskUsrAvailableInGroup](N'{0}', id) ", Statement.Escape(usr_dn));
            sql.AppendLine(") = 1");
            // -- Brivevan Custom Users END --

            // -- Brivevan Custom Users START --
            sql.AppendLine("UNION");
            // Member dns of the requested custom groups. The result is one dn column from all five
            // branches, with duplicates removed by UNION.
            sql.AppendLine("SELECT member_dn as dn FROM zydesk_group_members WHERE group_dn IN");
            sql.AppendLine("(");
            sql.AppendFormat("SELECT group_dn FROM zydesk_group WHERE group_dn IN ({0})", dns);
            sql.AppendLine();
            sql.AppendLine(")");
            // -- Brivevan Custom Users END --

            sql.AppendLine(@"END;");
            sql.AppendLine("COMMIT TRANSACTION;");

            return new Statement(sql.ToString());
        }

        /// <summary>
        /// Erstellt ein Statement zur Selektion der UsrBase eines Benutzers.
        /// </summary>
        /// <param name="usr_dn">Der Benutzer welcher geparst werden soll.</param>
        /// <returns>Das Statement.</returns>
        public Statement SelectUserBaseFromDn(string usr_dn)
        {
            // Emits the 30 columns ParseBaseUser reads, in its order: ids and names 0 to 6, org 7
            // and 8, department, office and company 9 to 11, keywords 12 and 13, seven phone
            // numbers 14 to 20, title and manager 21 and 22, description, custom01, phoneType,
            // routingPriority 23 to 26, and alias, initials, nt_domain 27 to 29.
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(@"SELECT usr_workset.usr_id, dn, display_name");
            sql.Append(@", smtp_address, system_name, orig_system_name, usr_type_name, orgdn, orgdispname, department, office, company");
            sql.Append(@", ue.keywordImport, zua.akeywords");
            sql.Append(@", home_phonenumber, office_phonenumber, pager_phonenumber, mobile_phonenumber, fax_phonenumber, short_phonenumber, lync_phonenumber");
            sql.Append(@", title, ue.manager");

            sql.Append(@", ue.description");
            sql.Append(@", uc.custom01");
            sql.Append(@", phoneType");
            sql.Append(@", usr_workset.routingPriority");

            sql.Append(@",usr_workset.alias, usr_workset.initials, usr_workset.nt_domain");
            sql.AppendLine();
            sql.AppendLine(@"FROM usr_workset");
            // The derived table pairs each non-organisation member with its OrganizationGroup,
            // limited to usr_dn. The LEFT OUTER JOIN leaves orgdn and orgdispname NULL for a user
            // in no organisation, which StringFromReader turns into "".
            sql.AppendLine(@"LEFT OUTER JOIN ( select uw.dn as orgdn, uw.display_name as orgdispname, uw2.dn as usrdn from member_workset mw");
            sql.AppendLine("left join usr_workset uw on mw.group_id = uw.usr_id");
            sql.AppendLine("left join usr_workset uw2 on mw.usr_id = uw2.usr_id");
            sql.Append("where uw.usr_type_name = 'OrganizationGroup' AND uw2.usr_type_name != 'OrganizationGroup' AND uw2.dn ");
            sql.AppendFormat(@"= N'{0}'", Statement.Escape(usr_dn));
            sql.AppendLine();
            sql.AppendLine(" ) AS org ON org.usrdn = dn ");
            // The flag picks the usr_extended join key. Both branches keep the alias ue, so the
            // column list above is unaffected.
            if (isDB17OrGreater)
            {
                sql.AppendLine(@"left join usr_extended ue on usr_workset.usrExtendedID = ue.usr_id");
            }
            else
            {
                sql.AppendLine(@"left join usr_extended ue on usr_workset.usr_id = ue.usr_id");
            }
            sql.AppendLine(@"left join zydesk_usr_alternative zua on usr_workset.dn = zua.usr_dn");
            sql.AppendLine(@"left join usr_custom uc on usr_workset.usr_id = uc.usr_id");
            sql.AppendFormat(@"WHERE dn = N'{0}'", Statement.Escape(usr_dn));
            sql.AppendLine();
            sql.AppendLine(@"UNION");
            // The custom half pads missing data with constants: 'Custom' system names, 'Person'
            // type, empty org, 'none' phoneType, 0 routingPriority and three empty strings. This
            // keeps exactly 30 columns for the UNION.
            sql.AppendFormat(@"SELECT 0, dn, displayname");
            sql.Append(@", smtpaddress, 'Custom', 'Custom', 'Person', '', '', department, office, company");
            sql.Append(@", ue.keywordImport, zua.akeywords");
            sql.Append(@", homephonenumber, officephonenumber, pagerphonenumber, mobilephonenumber, faxphonenumber, short_phonenumber, lync_phonenumber");
            sql.Append(@", title, ue.manager");

            sql.Append(@", ue.description");
            sql.Append(@", uc.custom01");
            sql.Append(@", 'none'");
            sql.Append(@", 0");

            sql.Append(@", '', '', ''");
            sql.AppendLine();
            sql.AppendLine(@"FROM zydesk_usr");
            // Custom users join usr_extended by zydesk_usr.id, independent of isDB17OrGreater.
            sql.AppendLine(@"left join usr_extended ue on zydesk_usr.id = ue.usr_id");
            sql.AppendLine(@"left join zydesk_usr_alternative zua on zydesk_usr.dn = zua.usr_dn");
            sql.AppendLine(@"left join usr_custom uc on zydesk_usr.id = uc.usr_id");
            sql.AppendFormat(@"WHERE dn = N'{0}'", Statement.Escape(usr_dn));
            return new Statement(sql.ToString());
        }

        /// <summary>
        /// Erstellt ein Statement zur Selektion der UsrBases eines Benutzerprofiles.
        /// </summary>
        /// <param name="usr_dn">Der Benutzer welcher geparst werden soll.</param>
        /// <param name="profile_id">Das Profile über die UsrBases.</param>
        /// <param name="isadmin">ist profile_id Adm?</param>
        /// <returns>Das Statement.</returns>
        public Statement SelectUserBasesFromProfile(string usr_dn, int profile_id, bool isadmin)
        {
            // One batch: look up @zid, fill and index #profile_dns from the profile function,
            // select a three-part union in ParseBaseUser's 30-column layout, commit, and drop the
            // temp table. The parts are workset users in the profile, custom users in the profile
            // or owned by usr_dn with showforme = 0, and custom groups owned by @zid.
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(@"SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sql.AppendLine(@"BEGIN TRANSACTION;");
            sql.AppendLine();
            sql.AppendLine("DECLARE @zid VARCHAR(32)");
            // TOP(1) picks a single user_id even if several zydesk_user rows share usr_dn, and
            // yields NULL if none does.
            sql.AppendFormat("SET @zid = (SELECT TOP(1) user_id FROM zydesk_user WHERE usr_dn = N'{0}')", Statement.Escape(usr_dn));
            sql.AppendLine();
            // A NULL @zid is replaced by '', so the closing group_owner = @zid test matches owners
            // stored as '' rather than matching nothing.
            sql.AppendLine("IF @zid IS NULL SET @zid = ''");
            sql.AppendLine();
            
            sql.AppendLine("CREATE TABLE #profile_dns");
            sql.AppendLine("(");
            sql.AppendLine("     dn NVARCHAR(256) COLLATE DATABASE_DEFAULT");
            sql.AppendLine(")");
            // isadmin is mapped to 0 when true and 1 when false, and is sent for both trailing
            // arguments. With profile 5 and an admin, the call reads (N'<dn>', 5, 0, 0).
            // CreateInProfileGroup always passes 1, 1 instead.
            sql.AppendFormat("INSERT INTO #profile_dns SELECT dn FROM [dbo].[zydesk_profile_usr_dns_get_ext](N'{0}', {1}, {2}, {2}) ",
                Statement.Escape(usr_dn), profile_id, isadmin ? 0 : 1);
            // The index serves the repeated "dn IN (SELECT dn FROM #profile_dns)" lookups below.
            sql.AppendLine("CREATE INDEX IX_profile_dns ON #profile_dns (dn)");
            
            sql.AppendFormat(@"SELECT usr_workset.usr_id, dn, usr_workset.display_name");
            sql.Append(@", smtp_address, system_name, orig_system_name, usr_type_name, orgdn, orgdispname, department, office, company");
            sql.Append(@", ue.keywordImport, zua.akeywords");
            sql.Append(@", home_phonenumber, office_phonenumber, pager_phonenumber, mobile_phonenumber, fax_phonenumber, short_phonenumber, lync_phonenumber");
            sql.Append(@", title, ue.manager");

            sql.Append(@", ue.description");
            sql.Append(@", uc.custom01");
            sql.Append(@", phoneType");
            sql.Append(@", usr_workset.routingPriority");

            sql.Append(@",usr_workset.alias, usr_workset.initials, usr_workset.nt_domain");
            sql.AppendLine();
            sql.AppendLine(@"FROM usr_workset");
            sql.AppendLine(@"LEFT OUTER JOIN ( select uw.dn as orgdn, uw.display_name as orgdispname, uw2.dn as usrdn from member_workset mw");
            sql.AppendLine("left join usr_workset uw on mw.group_id = uw.usr_id");
            sql.AppendLine("left join usr_workset uw2 on mw.usr_id = uw2.usr_id");
            sql.AppendLine("where uw.usr_type_name = 'OrganizationGroup' AND uw2.usr_type_name != 'OrganizationGroup' AND uw2.dn ");
            // The org subquery is limited to profile dns, not to a single user as in
            // SelectUserBaseFromDn.
            sql.AppendLine("IN (SELECT dn FROM #profile_dns");
            sql.AppendLine(@") ) AS org ON org.usrdn = dn ");
            if (isDB17OrGreater)
            {
                sql.AppendLine(@"left join usr_extended ue on usr_workset.usrExtendedID = ue.usr_id");
            }
            else
            {
                sql.AppendLine(@"left join usr_extended ue on usr_workset.usr_id = ue.usr_id");
            }
            sql.AppendLine(@"left join zydesk_usr_alternative zua on usr_workset.dn = zua.usr_dn");
            sql.AppendLine(@"left join usr_custom uc on usr_workset.usr_id = uc.usr_id");

            sql.AppendLine(@"WHERE dn IN (SELECT dn FROM #profile_dns)");
            sql.AppendLine(@"UNION");

            sql.AppendFormat(@"SELECT 0, dn, displayname");
            sql.Append(@", smtpaddress, 'Custom', 'Custom', 'Person', '', '', department, office, company");
            sql.Append(@", ue.keywordImport, zua.akeywords");
            sql.Append(@", homephonenumber, officephonenumber, pagerphonenumber, mobilephonenumber, faxphonenumber, short_phonenumber, lync_phonenumber");
            sql.Append(@", title, ue.manager");

            sql.Append(@", ue.description");
            sql.Append(@", uc.custom01");
            sql.Append(@", 'none'");
            sql.Append(@", 0");

            sql.Append(@", '', '', ''");
            sql.AppendLine();
            sql.AppendLine(@"FROM zydesk_usr");
            sql.AppendLine(@"left join usr_extended ue on zydesk_usr.id = ue.usr_id");
            sql.AppendLine(@"left join zydesk_usr_alternative zua on zydesk_usr.dn = zua.usr_dn");
            sql.AppendLine(@"left join usr_custom uc on zydesk_usr.id = uc.usr_id");
            sql.AppendLine("WHERE dn IN (SELECT dn FROM #profile_dns)");
            // Adds custom users owned by usr_dn with showforme = 0 even when the profile function
            // did not return their dn.
            sql.AppendFormat("OR dn IN (SELECT dn FROM zydesk_usr WHERE owner_dn = N'{0}' AND showforme = 0)",
                Statement.Escape(usr_dn));
            sql.AppendLine();

            sql.AppendLine(@"UNION");
            // Custom groups appear as user rows: group_dn and group_name take the dn and display
            // name positions. System and original system names are the SyncName.CustomGroup text,
            // and the type is the ZyCustomGroup text, both converted by ParseBaseUser's EnumMap
            // lookups.
            sql.AppendFormat("SELECT 0, group_dn, group_name, '', N'{0}', N'{0}', '{1}', '', '', '' ,''",
                SyncName.CustomGroup, Lib.Net.Mail.UsrTypeName.ZyCustomGroup);
            // The remaining 19 positions, company through nt_domain, are filled with constants so
            // this part also has 30 columns.
            sql.Append(@", ''");
            sql.Append(@", '', ''");
            sql.Append(@", '', '', '', '', '', '', ''");
            sql.Append(@", '', ''");
            sql.Append(@", ''");
            sql.Append(@", ''");
            sql.Append(@", 'none'");
            sql.Append(@", 0");

            sql.Append(@", '', '', ''");
            sql.AppendLine();
            sql.AppendLine(@"FROM zydesk_group");
            sql.AppendLine(@"WHERE group_owner = @zid;");
            
            sql.AppendLine();
            sql.AppendLine(@"COMMIT TRANSACTION;");

            sql.AppendLine();
            // Runs after the commit, so the temp table is removed at the end of the batch rather
            // than at the end of the session.
            sql.AppendLine(@"DROP TABLE #profile_dns");
            return new Statement(sql.ToString());
        }

        /// <summary>
        /// Builds a 40-column union matching ParseProxyValues: usr_workset rows with alternative,
        /// extended, mail, ocs, organisation and import-keyword data, plus zydesk_usr rows padded
        /// with constants.
        /// </summary>
        public Statement SelectUserProxyValuesFromDn(List<string> dns, List<string> manually)
        {
            StringBuilder dnList = new StringBuilder();
            for (int i = 0; i < dns.Count; i++)
            {
                // Every item starts with ", ", and each IN list below opens with N'', so the list
                // stays valid when empty. For ["a"] it reads "IN (N'', N'a')".
                dnList.AppendFormat(@", N'{0}'", Statement.Escape(dns[i]));
            }

            StringBuilder extracol_sb = new StringBuilder();
            for (int i = 0; i < manually.Count; i++)
            {
                // Entries of manually are appended to the same dnList, so they are matched exactly
                // like entries of dns.
                dnList.AppendFormat(@", N'{0}'", Statement.Escape(manually[i]));
            }


            StringBuilder query = new StringBuilder();
            query.AppendLine("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            query.AppendLine("BEGIN TRANSACTION;");
            // Column positions here are the indexes ParseProxyValues reads: 0 to 23 dn to pbx_id,
            // 24 to 27 alternative data, 28 description, 29 and 30 org, 31 import keywords, 32
            // info, 33 to 36 phone and sip values, and 37 to 39 display name, smtp address and
            // routingPriority.
            query.AppendLine(
            "SELECT u.dn, u.alias, city, u.company, u.country, u.department, u.fax_phonenumber, u.home_phonenumber, u.initials, u.mobile_phonenumber, u.name, u.nt_account, u.nt_domain, u.office, u.office_phonenumber, u.pager_phonenumber, u.postal_code, u.state_province, u.street_address, u.surname, u.title, xu.mail_server, xu.mail_file, u.pbx_id, a.usr_dn, a.atext, a.akeywords, a.ausr_dn, x.description, org.orgdispname, org.orgdn, impkeywords.impkeywords, x.info, u.short_phonenumber, u.lync_phonenumber, ocs.sip_uri, ocs.exchVMEnabled, u.display_name, u.smtp_address, u.routingPriority" + extracol_sb.ToString() +
            "\n FROM usr_workset u");
            // With the flag set, ocs_usr joins on its own key column of usr_workset instead of
            // usr_id.
            if (isDB17OrGreater)
            {
                query.AppendLine("LEFT JOIN dbo.ocs_usr ocs ON ocs.usr_id = u.usrLyncID");
            }
            else
            {
                query.AppendLine("LEFT JOIN dbo.ocs_usr ocs ON ocs.usr_id = u.usr_id");
            }
            query.AppendLine(" LEFT OUTER JOIN zydesk_usr_alternative a ON u.dn = a.usr_dn");

            // Same flag, choosing the usr_extended join key.
            if (isDB17OrGreater)
            {
                query.AppendLine("LEFT OUTER JOIN usr_extended x ON u.usrExtendedID = x.usr_id");
            }
            else
            {
                query.AppendLine("LEFT OUTER JOIN usr_extended x ON u.usr_id = x.usr_id");
            }
            
            // Supplies mail_server and mail_file at positions 21 and 22, which stay NULL for users
            // without an xdom_usr row.
            query.AppendLine("LEFT JOIN xdom_usr xu ON u.usr_id = xu.usr_id");

            // Organisation lookup restricted to the same dn list, as in the user-base queries.
            query.AppendLine("LEFT OUTER JOIN ( select uw.dn as orgdn, uw.display_name as orgdispname, uw2.dn as usrdn from member_workset mw");
            query.AppendLine("left join usr_workset uw on mw.group_id = uw.usr_id");
            query.AppendLine("left join usr_workset uw2 on mw.usr_id = uw2.usr_id");
            query.AppendLine("where uw.usr_type_name = 'OrganizationGroup' AND uw2.usr_type_name != 'OrganizationGroup' AND uw2.dn ");
            query.AppendLine("IN (N''" + dnList.ToString() + ")");
            query.AppendLine(" ) AS org ON org.usrdn = dn ");
            // Import keywords per dn. The usr_extended join here is on usr_id, independent of
            // isDB17OrGreater.
            query.AppendLine("LEFT OUTER JOIN ( SELECT keywordImport as impkeywords, uw.usr_id as importid, uw.dn as impdn FROM usr_extended ue");
            query.AppendLine("left join usr_workset uw on ue.usr_id = uw.usr_id");
            query.AppendLine("where uw.dn ");
            query.AppendLine("IN (N''" + dnList.ToString() + ")");
            query.AppendLine(" ) AS impkeywords ON impkeywords.impdn = dn ");

            query.Append(@"WHERE dn IN (N''" + dnList.ToString() + ")");
            query.AppendLine();
            // Custom half: positions with no source in zydesk_usr are '' or 0. Its exchVMEnabled
            // slot is 0, which BoolFromReader reads as false.
            query.AppendLine("UNION SELECT u.dn, u.alias, city, u.company, u.country, u.department, u.faxphonenumber, u.homephonenumber, u.initials, u.mobilephonenumber, u.name, u.ntaccount, u.ntdomain, u.office, u.officephonenumber, u.pagerphonenumber, u.postalcode, u.stateprovince, u.streetaddress, u.surname, u.title, '', '', u.pbx_id, a.usr_dn, a.atext, a.akeywords, a.ausr_dn, '', '', '', '', '', u.short_phonenumber, u.lync_phonenumber, '', 0, '', '', ''" + extracol_sb.ToString());
            query.AppendLine("FROM zydesk_usr u");
            query.AppendLine("LEFT OUTER JOIN zydesk_usr_alternative a ON u.dn = a.usr_dn");
            query.AppendLine("WHERE dn");
            query.AppendLine("IN (N''" + dnList.ToString() + ");");
            query.AppendLine();
            query.AppendLine("COMMIT TRANSACTION;");

            return new Statement(query.ToString());
        }

        /// <summary>
        /// One row per Person in usr_workset plus every zydesk_usr row, with ten columns each.
        /// </summary>
        public Statement SelectAllUserPhoneNumberValues()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("SELECT");
            sql.AppendLine("  display_name,");
            sql.AppendLine("  CASE");
            // A vtm_user number takes priority. NULL or "" falls back to the user's own office
            // number: a NULL vtm value with office "123" gives "123", and vtm "456" gives "456".
            sql.AppendLine("    WHEN v.telephone_number IS NULL OR v.telephone_number = '' THEN u.office_phonenumber");
            sql.AppendLine("    ELSE v.telephone_number");
            sql.AppendLine("  END AS office_phonenumber,");
            sql.AppendLine("  u.mobile_phonenumber,");
            sql.AppendLine("  u.home_phonenumber,");
            sql.AppendLine("  u.city,");
            sql.AppendLine("  u.company,");
            sql.AppendLine("  u.street_address,");
            sql.AppendLine("  u.title,");
            sql.AppendLine("  u.department,");
            sql.AppendLine("  u.dn");
            sql.AppendLine("FROM usr_workset u");
            sql.AppendLine("LEFT OUTER JOIN vtm_user v ON u.pbx_id = v.user_id");
            sql.AppendLine("WHERE u.usr_type_name = 'Person'");
            sql.AppendLine("UNION");
            sql.AppendLine("SELECT zu.displayname,");
            sql.AppendLine("CASE");
            sql.AppendLine("    WHEN v.telephone_number IS NULL OR v.telephone_number = '' THEN zu.officephonenumber");
            sql.AppendLine("ELSE v.telephone_number");
            sql.AppendLine("END AS office_phonenumber, zu.mobilephonenumber, zu.homephonenumber, zu.city, zu.company, zu.streetaddress, zu.title, zu.department, zu.dn");
            sql.AppendLine("FROM zydesk_usr zu");
            sql.AppendLine("LEFT OUTER JOIN vtm_user v on zu.pbx_id = v.user_id");
            return new Statement(sql);
        }

        /// <summary>
        /// Interne Hilfsmethode.
        /// Erstellt einen Ausschnittstatement - WHERE <code>clause</code> - um direkt in die WHERE clause eingefügt werden zu können.
        /// </summary>
        /// <param name="usr_dn">Die DN des anfragenden Benutzers.</param>
        /// <param name="profile_id">Die ProfileID.</param>
        /// <param name="colidentifier">Der Tabellenalias der dn-Spalte, oder leer.</param>
        /// <returns></returns>
        private string CreateInProfileGroup(string usr_dn, int profile_id, string colidentifier)
        {
            // For colidentifier "u", usr_dn "x" and profile 5, the result is "u.dn IN (SELECT dn
            // FROM [dbo].[zydesk_profile_usr_dns_get_ext](N'x',5, 1, 1)) ". The trailing space
            // lets callers append text directly.
            if (!string.IsNullOrEmpty(colidentifier))
            {
                return string.Format(
                @"{0}.dn IN (SELECT dn FROM [dbo].[zydesk_profile_usr_dns_get_ext](N'{1}',{2}, 1, 1)) ",
                    colidentifier, EscapeO(usr_dn), profile_id);
            }
            else
            {
                return string.Format(
                @"dn IN (SELECT dn FROM [dbo].[zydesk_profile_usr_dns_get_ext](N'{0}',{1}, 1, 1)) ",
                    EscapeO(usr_dn), profile_id);
            }
        }

        #region FTP
        /// <summary>
        /// HuntGroup rows in ParseHuntGroup layout, limited to the profile.
        /// </summary>
        public Statement SelectHuntGroups(string usr_dn, int profile_id)
        {
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'HuntGroup' AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }
        /// <summary>
        /// Adds the O=/OU= substring filter on dn_o before the profile clause.
        /// </summary>
        public Statement SelectHuntGroups(string usr_dn, int profile_id, string dn_o)
        {
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'HuntGroup' AND (u.dn LIKE N'%O=" +
                EscapeO(dn_o) + "%' OR u.dn LIKE N'%OU=" + EscapeO(dn_o) + "%') " +
                "AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }

        /// <summary>
        /// Counts HuntGroup rows in the profile.
        /// </summary>
        public Statement SelectHuntGroupsCount(string usr_dn, int profile_id)
        {
            return new Statement("SELECT COUNT(*) FROM usr_workset u " +
                "WHERE u.usr_type_name = 'HuntGroup' AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }
        /// <summary>
        /// Queues are selected by type alone, with no profile clause.
        /// </summary>
        public Statement SelectQueues(string usr_dn, int profile_id)
        {
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'ZyCallQueue'");
        }
        /// <summary>
        /// Queue rows filtered only by the dn_o substring match.
        /// </summary>
        public Statement SelectQueues(string usr_dn, int profile_id, string dn_o)
        {
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'ZyCallQueue' AND (u.dn LIKE N'%O=" +
                EscapeO(dn_o) + "%' OR u.dn LIKE N'%OU=" + EscapeO(dn_o) + "%')");
        }

        /// <summary>
        /// Counts all ZyCallQueue rows.
        /// </summary>
        public Statement SelectQueuesCount(string usr_dn, int profile_id)
        {
            return new Statement("SELECT COUNT(*) FROM usr_workset u " +
                "WHERE u.usr_type_name = 'ZyCallQueue'");
        }

        #endregion

        #region DirectBroker

        /// <summary>
        /// Returns seven columns for every non-organisation member of any OrganizationGroup. This
        /// layout is not the 30-column one ParseBaseUser expects.
        /// </summary>
        public Statement SelectUsersFromOrganizationGroup()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(@"SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            sql.AppendLine(@"BEGIN TRANSACTION;");
            sql.AppendLine(@"SELECT usr_id, dn, display_name, smtp_address, system_name, orig_system_name, usr_type_name");
            sql.AppendLine(@"FROM dbo.usr_workset");
            sql.AppendLine(@"WHERE dn IN ( ");
            sql.AppendLine(@"SELECT uw2.dn as usrdn from member_workset mw");
            sql.AppendLine(@"left join usr_workset uw on mw.group_id = uw.usr_id");
            sql.AppendLine(@"left join usr_workset uw2 on mw.usr_id = uw2.usr_id");
            sql.AppendLine(@"WHERE uw.usr_type_name = 'OrganizationGroup' AND uw2.usr_type_name != 'OrganizationGroup')");
            sql.AppendLine(@"COMMIT TRANSACTION;");

            return new Statement(sql.ToString());
        }

        /// <summary>
        /// OrganizationGroup rows in ParseOrganization layout, limited to the profile.
        /// </summary>
        public Statement SelectOrganization(string usr_dn, int profile_id)
        {
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'OrganizationGroup' AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }
        /// <summary>
        /// Adds the O=/OU= substring filter on dn_o before the profile clause.
        /// </summary>
        public Statement SelectOrganization(string usr_dn, int profile_id, string dn_o)
        {
            return new Statement("SELECT u.usr_id, u.dn, u.display_name FROM usr_workset u " +
                "WHERE u.usr_type_name = 'OrganizationGroup' AND (u.dn LIKE N'%O=" +
                EscapeO(dn_o) + "%' OR u.dn LIKE N'%OU=" + EscapeO(dn_o) + "%') " +
                "AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }

        /// <summary>
        /// Counts OrganizationGroup rows in the profile.
        /// </summary>
        public Statement SelectOrganizationCount(string usr_dn, int profile_id)
        {
            return new Statement("SELECT COUNT(*) FROM usr_workset u " +
                "WHERE u.usr_type_name = 'OrganizationGroup' AND " + CreateInProfileGroup(usr_dn, profile_id, "u"));
        }
        #endregion

        #endregion 
    }
}
