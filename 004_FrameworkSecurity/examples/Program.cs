/*
 * Sets up a role, a user, a business object and two permission rows, prints what authentication
 * and the permission checks report, then deletes the user, role and business object.
 */
using System;
using System.Threading;
using Framework.Security.Library;
using Framework.Security.Permission;

namespace Framework.Security.Example
{
    /// <summary>
    /// Creates a role and a user holding it, lets the role read and add Users, then authenticates
    /// the user and asks User.CanRead/CanAdd/CanModify/CanDelete. Removes what it made at the end.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Role role = new Role { RoleName = "Clerks" };
            role.Save();
            User user = new User { UserName = "clerk", Password = new Rijndael().Encrypt("clerk-password") };
            user.Save();
            // Runs after both Save calls, which must have filled UserId and RoleId for the link
            // row.
            new UserRole { UserId = user.UserId, RoleId = role.RoleId }.Save();

            // The name is the type name "User", the same type whose CanRead and related checks are
            // printed below.
            BusinessObject users = new BusinessObject { BusinessObjectName = typeof(User).Name };
            users.Save();
            foreach (PemissionManager.Permissions permission in new[] { PemissionManager.Permissions.Get, PemissionManager.Permissions.Add })
            {
                new BusinessObjecpermissionRole { BusinessObjectId = users.BusinessObjectId, RoleId = role.RoleId, PermissionId = (int)permission }.Save();
            }

            Console.WriteLine("Wrong password accepted: {0}", Authentication.AuthenticateUser("clerk", "guess"));
            // Arguments are evaluated left to right, so IsInRole reads the current principal after
            // this AuthenticateUser call.
            Console.WriteLine("Authenticated: {0}, in role Clerks: {1}", Authentication.AuthenticateUser("clerk", "clerk-password"), Thread.CurrentPrincipal.IsInRole("Clerks"));
            Console.WriteLine("CanRead {0}, CanAdd {1}, CanModify {2}, CanDelete {3}", User.CanRead(), User.CanAdd(), User.CanModify(), User.CanDelete());

            new User(user.UserId).Remove();
            new Role(role.RoleId).Remove();
            // Loading by key also loads the object's permission-role list, so Remove deletes those
            // rows before the object row.
            new BusinessObject(users.BusinessObjectId).Remove();
        }
    }
}
