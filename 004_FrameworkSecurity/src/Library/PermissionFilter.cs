/*
 * Holds optional search values for a permission lookup; PermissionList.Fetch passes both to the
 * select procedure as parameters, nulls included.
 */
namespace Framework.Security.Library {
    public class PermissionFilter {

        #region Variables

        private int? _permissionid;
        private string _permissionname;

        #endregion


        public int? PermissionId {
            get { return _permissionid; }
            set { _permissionid = value; }
        }
        public string PermissionName {
            get { return _permissionname; }
            set { _permissionname = value; }
        }
    }
}
