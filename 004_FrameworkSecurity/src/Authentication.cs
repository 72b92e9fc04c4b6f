/*
 * Signs a user in and checks that user's rights on business objects. AuthenticateUser looks for a
 * stored user with the given name and the encrypted password. On a single match it puts a
 * principal holding the user's role names on the current thread, and AuthorizeUser later reads
 * that principal. AuthorizeUser learns which object type and which permission to check from the
 * method that called it, so it must be called directly from a static Can method such as
 * User.CanRead, after AuthenticateUser has run on the same thread.
 */
using System;
using System.Collections.Generic;
using Framework.Security.Library;
using System.Security.Principal;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Framework.Security.Permission;

namespace Framework.Security
{
    public class Authentication
    {
        public static bool AuthenticateUser(string UserName, string Password)
        {
            ICryptography rijdal = new Rijndael();

            UserList userList = new UserList();
            UserFilter userFilter = new UserFilter();
            userFilter.UserName = UserName;
            userFilter.Password = rijdal.Encrypt(Password);
            // Exactly one match is needed. No match or several matches return false and leave the
            // thread's principal as it was.
            if (userList.Fetch(userFilter).Count == 1)
            {
                GenericIdentity genericIdentity = new GenericIdentity(UserName);
                UserRoleFilter userRoleFilter = new UserRoleFilter();
                userRoleFilter.UserId = userList[0].UserId;
                UserRoleList userRoles = new UserRoleList();
                userRoles.Fetch(userRoleFilter);
                List<string> roles = new List<string>();
                foreach (UserRole userRole in userRoles)
                {
                    // Each Role is built from its id to get its name, so every role of the user
                    // costs one more lookup.
                    roles.Add(new Role(userRole.RoleId).RoleName);
                }
                GenericPrincipal genericPrincipal = new GenericPrincipal(genericIdentity, roles.ToArray());
                Thread.CurrentPrincipal = genericPrincipal;
                return true;
            }
            else
                return false;

        }
        
        public static bool AuthorizeUser()
        {
            StackTrace st = new StackTrace();
            // Frame 1 is the caller: User.CanRead gives the name Read and the type User.
            // Enum.Parse throws for a name that has no Permissions member.
            string methodName = Regex.Replace(st.GetFrame(1).GetMethod().Name, "^Can", "");
            Type objectType = st.GetFrame(1).GetMethod().ReflectedType;
            PemissionManager.Permissions Per = (PemissionManager.Permissions)Enum.Parse(typeof(PemissionManager.Permissions), methodName);
            string[] roles = PemissionManager.GetRoles(objectType, Per);
            // Null means the type has no business object row. An empty array falls through the
            // loop below and also returns false.
            if (roles == null) return false;
            IPrincipal principal = Thread.CurrentPrincipal;
            foreach(string role in roles )
            if (principal.IsInRole(role))
            {
                return true;
            }
            return false;
        }
    }
}
