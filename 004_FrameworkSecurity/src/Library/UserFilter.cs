/*
 * Holds optional search values for a user lookup; UserList.Fetch sends the id, the name and the
 * password bytes to the select procedure, nulls included.
 */
namespace Framework.Security.Library {
    public class UserFilter {

        #region Variables

        private int? _userid;
        private string _username;
        private byte[] _password;

        #endregion


        public int? UserId {
            get { return _userid; }
            set { _userid = value; }
        }
        public string UserName {
            get { return _username; }
            set { _username = value; }
        }
        public byte[] Password {
            get { return _password; }
            set { _password = value; }
        }
    }
}
