/*
 * Holds optional search values for a role lookup; RoleList.Fetch passes both to the select
 * procedure, nulls included.
 */
namespace Framework.Security.Library {
    public class RoleFilter {

        #region Variables

        private int? _roleid;
        private string _rolename;

        #endregion


        public int? RoleId {
            get { return _roleid; }
            set { _roleid = value; }
        }
        public string RoleName {
            get { return _rolename; }
            set { _rolename = value; }
        }
    }
}
