/*
 * Immutable record of one user's extra value, its description and the sync source it belongs to,
 * all set once by the constructor.
 */
namespace Brivevan.Cs.Mod.User
{

    #region data

    public class AdditionalUserInfo
    {
        public readonly int UsrId;
        public readonly string Value;
        public readonly string ValueDesc;
        public readonly InnerTypes.SyncName SyncName;

        public AdditionalUserInfo(int usrid, string value, string value_desc, InnerTypes.SyncName syncname)
        {
            this.UsrId = usrid;
            this.Value = value;
            this.ValueDesc = value_desc;
            this.SyncName = syncname;
        }
    }

    #endregion
}
