/*
 * Runs Framework.Security against FrameworkSecurity. Rijndael encrypts the passwords stored on
 * users. AuthenticateUser checks a name and password and sets Thread.CurrentPrincipal, and the
 * permission checks on User compare that principal's roles with the business object permission
 * links. Roles, users, permissions, business objects and their links are saved, loaded by key with
 * their link lists, changed, fetched through filters, sorted and removed. Names carry a random
 * suffix so runs sharing the database do not collide.
 */
using System;
using System.Threading;
using Framework.Security;
using Framework.Security.Library;
using Framework.Security.Permission;
using Xunit;

namespace Framework.Security.Tests
{
    using Permission = Framework.Security.Library.Permission;

    // Against FrameworkSecurity (004_FrameworkSecurity/db) through the SQL Server stand-in.
    public class SecurityTests
    {
        /// <summary>
        /// Appends the first 12 hex characters of a new GUID, so a filter on the name matches only
        /// this test's row.
        /// </summary>
        static string Unique(string name) { return name + " " + Guid.NewGuid().ToString("N").Substring(0, 12); }

        static Role NewRole(string name)
        {
            Role role = new Role { RoleName = Unique(name) };
            // Saving at once gives the role its RoleId, which the links need.
            role.Save();
            return role;
        }

        static User NewUser(string password, params Role[] roles)
        {
            // Password holds the encrypted bytes, while AuthenticateUser is later called with the
            // plain text.
            User user = new User { UserName = Unique("user"), Password = new Rijndael().Encrypt(password) };
            user.Save();
            foreach (Role role in roles)
            {
                // A link needs both keys, so the user is saved before any UserRole.
                new UserRole { UserId = user.UserId, RoleId = role.RoleId }.Save();
            }
            return user;
        }

        static void AssertSorted(System.Collections.IList items, int sign)
        {
            for (int i = 1; i < items.Count; i++)
            {
                // A sign of 1 checks ascending order and -1 descending. For example, CompareTo of
                // 5 then 3 is positive, so that pair passes only with -1.
                Assert.True(sign * ((IComparable)items[i - 1]).CompareTo(items[i]) <= 0);
            }
        }

        [Fact]
        public void Rijndael_RoundTripWithTheConfiguredKey()
        {
            Rijndael rijndael = new Rijndael();
            byte[] secret = rijndael.Encrypt("pa55 word");
            // The same key and text give the same bytes, and a one-letter change gives different
            // bytes.
            Assert.Equal(secret, new Rijndael().Encrypt("pa55 word"));
            Assert.NotEqual(secret, rijndael.Encrypt("pa55 wore"));
            Assert.Equal("pa55 word", rijndael.Decrypt(secret));
            Array.Resize(ref secret, secret.Length + 6); // as read back from a padded binary column
            // Decrypt still returns the text when six zero bytes trail the cipher text.
            Assert.Equal("pa55 word", rijndael.Decrypt(secret));
        }

        [Fact]
        public void AuthenticateUser_PutsTheUserAndRolesIntoThePrincipal()
        {
            Role role = NewRole("Clerks");
            User user = NewUser("s3cret", role, NewRole("Auditors"));
            Assert.True(Authentication.AuthenticateUser(user.UserName, "s3cret"));
            // On success the current thread's principal carries the user's name and every one of
            // the user's roles.
            Assert.Equal(user.UserName, Thread.CurrentPrincipal.Identity.Name);
            Assert.True(Thread.CurrentPrincipal.IsInRole(role.RoleName));
        }

        [Fact]
        public void AuthenticateUser_RejectsWrongPasswordAndUnknownUser()
        {
            User user = NewUser("s3cret");
            // The password check is case-sensitive, so "S3cret" fails.
            Assert.False(Authentication.AuthenticateUser(user.UserName, "S3cret"));
            Assert.False(Authentication.AuthenticateUser(Unique("nobody"), "s3cret"));
        }

        [Fact]
        public void AuthorizeUser_GrantsOnlyThePermissionsOfTheUsersRoles()
        {
            // Business objects named User left by an earlier run would be found first.
            foreach (BusinessObject old in new BusinessObjectList().Fetch(new BusinessObjectFilter { BusinessObjectName = "User" }).ToArray())
            {
                new BusinessObject(old.BusinessObjectId).Remove();
            }
            BusinessObject users = new BusinessObject { BusinessObjectName = "User" };
            users.Save();
            Role readers = NewRole("Readers");
            // Readers get Get and Add only, so CanModify and CanDelete must stay false.
            foreach (PemissionManager.Permissions permission in new[] { PemissionManager.Permissions.Get, PemissionManager.Permissions.Add })
            {
                // PermissionId is the enum value, so the enum and the Permission rows share ids.
                new BusinessObjecpermissionRole { BusinessObjectId = users.BusinessObjectId, RoleId = readers.RoleId, PermissionId = (int)permission }.Save();
            }

            Assert.True(Authentication.AuthenticateUser(NewUser("pw", readers).UserName, "pw"));
            // These checks read the principal set by the last AuthenticateUser, so they depend on
            // the order of the calls.
            Assert.True(User.CanRead());
            Assert.True(User.CanAdd());
            Assert.False(User.CanModify());
            Assert.False(User.CanDelete());

            // A user whose role has no links gets nothing, even though a permitted user signed in
            // on this thread before.
            Assert.True(Authentication.AuthenticateUser(NewUser("pw", NewRole("Others")).UserName, "pw"));
            Assert.False(User.CanRead());
            Assert.False(User.CanAdd());
        }

        [Fact]
        public void RoleUserUserRole_CreateLoadChangeListSortRemove()
        {
            Role first = NewRole("First"), second = NewRole("Second");
            User user = NewUser("pw", first);

            Role loaded = new Role(first.RoleId);
            // Loading by key fills userroleList with the role's links.
            Assert.Equal(user.UserId, loaded.userroleList[0].UserId);
            loaded.RoleName = Unique("Renamed");
            loaded.Save();
            Assert.Equal(loaded.RoleName, new Role(first.RoleId).RoleName);
            Assert.Equal(second.RoleId, Assert.Single(new RoleList().Fetch(new RoleFilter { RoleName = second.RoleName }).ToArray()).RoleId);

            RoleList roles = new RoleList().Fetch(new RoleFilter());
            // Sorting twice gives descending order first and then ascending, so each Sort flips
            // the direction.
            roles.Sort();
            AssertSorted(roles, -1);
            roles.Sort();
            AssertSorted(roles, 1);

            User reloaded = new User(user.UserId);
            // The user has exactly one link, which is loaded by its own key so it can be changed.
            UserRole link = new UserRole(Assert.Single(reloaded.userroleList.ToArray()).UserRoleId);
            link.RoleId = second.RoleId;
            link.Save();
            Assert.Equal(second.RoleId, new UserRoleList().Fetch(new UserRoleFilter { UserId = user.UserId })[0].RoleId);
            reloaded.UserName = Unique("renamed");
            reloaded.Save();
            Assert.True(Authentication.AuthenticateUser(reloaded.UserName, "pw"));
            // Renaming the user keeps the stored password, which still decrypts to "pw".
            Assert.Equal("pw", new Rijndael().Decrypt(new User(user.UserId).Password));
            Assert.Equal(user.UserId, Assert.Single(new UserList().Fetch(new UserFilter { UserName = reloaded.UserName }).ToArray()).UserId);

            // Removing a role also removes its UserRole links, which leaves the user with none.
            new Role(second.RoleId).Remove();
            Assert.Empty(new RoleList().Fetch(new RoleFilter { RoleId = second.RoleId }));
            Assert.Empty(new UserRoleList().Fetch(new UserRoleFilter { UserId = user.UserId }));
            new User(user.UserId).Remove();
            Assert.Empty(new UserList().Fetch(new UserFilter { UserId = user.UserId }));
        }

        [Fact]
        public void BusinessObjectPermissionLink_CreateLoadChangeListSortRemove()
        {
            BusinessObject invoice = new BusinessObject { BusinessObjectName = Unique("Invoice") };
            invoice.Save();
            Permission export = new Permission { PermissionName = Unique("Export") };
            export.Save();
            Role role = NewRole("Exporters");
            BusinessObjecpermissionRole link = new BusinessObjecpermissionRole { BusinessObjectId = invoice.BusinessObjectId, PermissionId = export.PermissionId, RoleId = role.RoleId };
            link.Save();

            BusinessObject loaded = new BusinessObject(invoice.BusinessObjectId);
            // Loading by key fills businessobjecpermissionroleList with the object's links.
            Assert.Equal(link.BusinessObjectPermissionRoleId, Assert.Single(loaded.businessobjecpermissionroleList.ToArray()).BusinessObjectPermissionRoleId);
            loaded.BusinessObjectName = Unique("Bill");
            loaded.Save();
            Assert.Equal(invoice.BusinessObjectId, Assert.Single(new BusinessObjectList().Fetch(new BusinessObjectFilter { BusinessObjectName = loaded.BusinessObjectName }).ToArray()).BusinessObjectId);
            Assert.Equal(role.RoleId, Assert.Single(new BusinessObjecpermissionRoleList().Fetch(new BusinessObjecpermissionRoleFilter { PermissionId = export.PermissionId }).ToArray()).RoleId);

            PermissionList permissions = new PermissionList().Fetch(new PermissionFilter());
            // Permission ids follow PemissionManager.Permissions, so the id of Get names the "Get"
            // row.
            Assert.Equal("Get", new Permission((int)PemissionManager.Permissions.Get).PermissionName);
            // One sort of a freshly fetched list orders it in descending order.
            permissions.Sort();
            AssertSorted(permissions, -1);

            // Removing a permission also removes its links, as the empty list for invoice shows.
            new Permission(export.PermissionId).Remove();
            Assert.Empty(new PermissionList().Fetch(new PermissionFilter { PermissionId = export.PermissionId }));
            Assert.Empty(new BusinessObjecpermissionRoleList().Fetch(new BusinessObjecpermissionRoleFilter { BusinessObjectId = invoice.BusinessObjectId }));
            new BusinessObject(invoice.BusinessObjectId).Remove();
            Assert.Empty(new BusinessObjectList().Fetch(new BusinessObjectFilter { BusinessObjectId = invoice.BusinessObjectId }));

            // Remove on objects built without their link list: by the default constructor, from a list
            Permission spare = new Permission { PermissionName = Unique("Spare") };
            spare.Save();
            spare.Remove();
            Assert.Empty(new PermissionList().Fetch(new PermissionFilter { PermissionId = spare.PermissionId }));
            BusinessObjectFilter listed = new BusinessObjectFilter { BusinessObjectName = Unique("Listed") };
            new BusinessObject { BusinessObjectName = listed.BusinessObjectName }.Save();
            new BusinessObjectList().Fetch(listed)[0].Remove();
            Assert.Empty(new BusinessObjectList().Fetch(listed));
        }

        [Fact]
        public void LoadedByKey_StartsCleanAndSavesALinkChangedThroughIt()
        {
            Role first = NewRole("First"), second = NewRole("Second");
            User user = NewUser("pw", first);
            User loaded = new User(user.UserId);
            Assert.False(loaded.IsDirty);
            Assert.False(new Role(first.RoleId).IsDirty);
            // Changing a link through the loaded user's list and saving the user stores the link,
            // as the second role's list then shows.
            loaded.userroleList[0].RoleId = second.RoleId;
            loaded.Save();
            Assert.Equal(user.UserId, Assert.Single(new Role(second.RoleId).userroleList.ToArray()).UserId);
        }

        [Fact]
        public void Lists_SortKeysAsNumbersAndRemoveTheUnsavedItemGiven()
        {
            BusinessObjecpermissionRoleList links = new BusinessObjecpermissionRoleList();
            links.Add(new BusinessObjecpermissionRole { BusinessObjectPermissionRoleId = 9 });
            links.Add(new BusinessObjecpermissionRole { BusinessObjectPermissionRoleId = 10 });
            links.Sort(); // descending first
            // Ids compare as numbers, so 10 comes before 9 in descending order; compared as text,
            // "9" would come first.
            Assert.Equal(10, links[0].BusinessObjectPermissionRoleId);
            BusinessObjecpermissionRole unsaved = new BusinessObjecpermissionRole { RoleId = 2 };
            links.Add(new BusinessObjecpermissionRole { RoleId = 1 });
            links.Add(unsaved);
            // Remove takes out the very object given, even though, like the other unsaved item, it
            // has no id.
            links.Remove(unsaved);
            // Three items remain: the two keyed items and the one with RoleId 1.
            Assert.Equal(3, links.Count);
            Assert.DoesNotContain(unsaved, links.ToArray());
        }
    }
}
