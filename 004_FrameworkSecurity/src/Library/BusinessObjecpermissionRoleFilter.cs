/*
 * Carries the four optional criteria that BusinessObjecpermissionRoleList.Fetch sends to its
 * select procedure, each as a parameter named after its column.
 */
using System;

using Framework.Data;


namespace Framework.Security.Library
{
    /// <summary>
    /// A custom class to be used in filtering the collection class by passing the columns
    /// and the values to be filtered upon
    /// </summary>
    public class BusinessObjecpermissionRoleFilter
    {
    #region Instance Members
        
        /// <summary>
        /// Every criterion starts null. Fetch sends it even when it is left unset, so the caller
        /// sets only the ones it needs.
        /// </summary>
        private Nullable<System.Int32> _businessobjectpermissionroleid= null;
        private Nullable<System.Int32> _roleid= null;
        private Nullable<System.Int32> _permissionid= null;
        private Nullable<System.Int32> _businessobjectid= null;
        #endregion
        #region Custom Properties
        public Nullable<System.Int32> BusinessObjectPermissionRoleId { get { return _businessobjectpermissionroleid; } set { _businessobjectpermissionroleid = value; } }
        public Nullable<System.Int32> RoleId { get { return _roleid; } set { _roleid = value; } }
        public Nullable<System.Int32> PermissionId { get { return _permissionid; } set { _permissionid = value; } }
        public Nullable<System.Int32> BusinessObjectId { get { return _businessobjectid; } set { _businessobjectid = value; } }
#endregion
    }
}
