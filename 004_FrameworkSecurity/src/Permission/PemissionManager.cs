/*
 * Finds the role names that may perform a permission on a business object type. It reads the
 * grants from the database and keeps each result in CacheManager. GetRoles is the only public
 * entry: it picks a cached getter by permission, and on a cache miss that getter loads the roles
 * through GetBusinessObjectRolesFromDb and stores them. A business object is matched by the short
 * name of its type, so the cache key is that name plus the permission word, such as UserAddRoles.
 */
using System;
using System.Collections.Generic;
using Framework.Cache;
using Framework.Security.Library;
using System.Security.Principal;

namespace Framework.Security.Permission
{
    public class PemissionManager
    {
        // Read is Get under the name that AuthorizeUser takes from CanRead.
        public enum Permissions : int { Get = 1, Add, Modify, Delete, Read = Get };

        private static string[] GetBusinessObjectRolesFromDb(Type ObjectType, Permissions Permission)
        {
            BusinessObjectList businessObjectList = new BusinessObjectList();
            BusinessObjectFilter businessObjectFilter = new BusinessObjectFilter();
            // Matches by Type.Name alone, without the namespace. Only the first matching row is
            // used.
            businessObjectFilter.BusinessObjectName = ObjectType.Name;

            businessObjectList = businessObjectList.Fetch(businessObjectFilter);
            if (businessObjectList.Count > 0)
            {
                // Reloads the object by its id and walks its permission-role list.
                BusinessObject businessObject = new BusinessObject(businessObjectList[0].BusinessObjectId);
                List<string> roles = new List<string>();
                foreach (BusinessObjecpermissionRole businessObjectpermissionRole in businessObject.businessobjecpermissionroleList)
                {
                    // PermissionId.Value throws if a row's permission is null. Read and Get both
                    // compare as 1.
                    if (((int)Permission) == businessObjectpermissionRole.PermissionId.Value)
                    {
                        roles.Add(new Role(businessObjectpermissionRole.RoleId).RoleName);
                    }
                }
                // Returns an empty array, not null, when the object exists but no role holds this
                // permission.
                return roles.ToArray();
            }
            else
                return null;
        }
        private static string[] GetReadRolesFromDb(Type ObjectType)
        {

            return GetBusinessObjectRolesFromDb(ObjectType, Permissions.Get);
        }

        private static string[] GetAddRolesFromDb(Type ObjectType)
        {
            return GetBusinessObjectRolesFromDb(ObjectType, Permissions.Add);
        }

        private static string[] GetModifyRolesFromDb(Type ObjectType)
        {
            return GetBusinessObjectRolesFromDb(ObjectType, Permissions.Modify);
        }

        private static string[] GetDeleteRolesFromDb(Type ObjectType)
        {
            return GetBusinessObjectRolesFromDb(ObjectType, Permissions.Delete);
        }

        private static string[] GetReadRoles(Type ObjectType)
        {

            string[] roles = (string[])CacheManager.Get(ObjectType.Name + "ReadRoles");
            // A null from the cache counts as a miss. Unknown types yield null, so they are looked
            // up again on every call, while an empty array stays cached.
            if (roles == null)
            {
                roles = GetBusinessObjectRolesFromDb(ObjectType, Permissions.Get);
                CacheManager.Add((ObjectType.Name + "ReadRoles"), roles);
            }
            return roles;
        }

        private static string[] GetAddRoles(Type ObjectType)
        {
            string[] roles = (string[])CacheManager.Get(ObjectType.Name + "AddRoles");
            if (roles == null)
            {
                roles = GetBusinessObjectRolesFromDb(ObjectType, Permissions.Add);
                CacheManager.Add((ObjectType.Name + "AddRoles"), roles);
            }
            return roles;
        }

        private static string[] GetModifyRoles(Type ObjectType)
        {
            string[] roles = (string[])CacheManager.Get(ObjectType.Name + "ModifyRoles");
            if (roles == null)
            {
                roles = GetBusinessObjectRolesFromDb(ObjectType, Permissions.Modify);
                CacheManager.Add((ObjectType.Name + "ModifyRoles"), roles);
            }
            return roles;
        }

        private static string[] GetDeleteRoles(Type ObjectType)
        {
            string[] roles = (string[])CacheManager.Get(ObjectType.Name + "DeleteRoles");
            if (roles == null)
            {
                roles = GetBusinessObjectRolesFromDb(ObjectType, Permissions.Delete);
                CacheManager.Add((ObjectType.Name + "DeleteRoles"), roles);
            }
            return roles;
        }

        /// <summary>
        /// Read has the same value as Get, so it takes the Get branch.
        /// </summary>
        public static string[] GetRoles(Type ObjectType, Permissions Permission)
        {
            switch (Permission)
            {
                case Permissions.Add:
                    return GetAddRoles(ObjectType);

                case Permissions.Delete:
                    return GetDeleteRoles(ObjectType);

                case Permissions.Get:
                    return GetReadRoles(ObjectType);

                case Permissions.Modify:
                    return GetModifyRoles(ObjectType);

                // Only values outside 1 to 4, such as a cast from 9, reach here.
                default:
                    throw new Exception("Invalid Permission");

            }
        }
    }
}
