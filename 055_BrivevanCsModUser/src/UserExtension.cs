/*
 * Holds one extended-directory value for a user: the raw data string, its column id, field name
 * and type, and the user's Dn. Enabled starts true and is the only member that can change.
 */
using System.Runtime.CompilerServices;
using Brivevan.Cs.Mod.User.ExtendedDirectory;
using Brivevan.Cs.Mod.User.InnerTypes;

namespace Brivevan.Cs.Mod.User
{
    public class UserExtension
    { 
        public readonly int DataId;
        public readonly string UsrDn;
        public readonly string Data;
        public readonly int ColId;
        public readonly FieldName ColName;
        public readonly FieldType ColType;
        public bool Enabled = true;

        /// <summary>
        /// Short form for a value known only by its column id. The data id becomes 0, the Dn empty,
        /// and the name and type take their unknown members.
        /// </summary>
        public UserExtension(string data, int colid) : this(0, string.Empty, data, colid, FieldName.unknown, FieldType.Unknown) { }
        public UserExtension(int dataid, string usrdn, string data, int colid, FieldName colname, Brivevan.Cs.Mod.User.ExtendedDirectory.FieldType coltype)
        {
            this.DataId = dataid;
            this.UsrDn = usrdn;
            this.Data = data;
            this.ColId = colid;
            this.ColName = colname;
            this.ColType = coltype;
        }
    }
}
