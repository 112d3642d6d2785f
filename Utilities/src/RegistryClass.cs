using System;
using System.Security.AccessControl;

namespace Utilities
{
    public static class RegistryClass
    {
        #region Registry Grant

        // U - Registry - Create
        public static void GrantRegCreate()
        {
            string un = "Everyone";
            RegistrySecurity rs = new RegistrySecurity();

            RegistryAccessRule rule = new RegistryAccessRule(un,
            RegistryRights.CreateSubKey, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);

            rs.AddAccessRule(rule);
        }

        // U - Registry - Read
        public static void GrantRegQuery()
        {
            string un = "Users";
            RegistrySecurity rs = new RegistrySecurity();

            RegistryAccessRule rule = new RegistryAccessRule(un,
            RegistryRights.QueryValues, InheritanceFlags.ContainerInherit,
            PropagationFlags.None, AccessControlType.Allow);

            rs.AddAccessRule(rule);
        }

        public static void GrantRegFullControl()
        {
            string un = "Everyone";
            RegistrySecurity rs = new RegistrySecurity();
            RegistryAccessRule rule = new RegistryAccessRule(un,
            RegistryRights.FullControl, InheritanceFlags.ContainerInherit,
            PropagationFlags.InheritOnly, AccessControlType.Allow);
            rs.ResetAccessRule(rule);
        }

        // For the user:
        public static void GrantRegRead()
        {
            string user = Environment.UserDomainName + "\\" + Environment.UserName;
            RegistrySecurity rs = new RegistrySecurity();

            RegistryAccessRule rule = new RegistryAccessRule(user,
            RegistryRights.ExecuteKey, InheritanceFlags.ContainerInherit,
            PropagationFlags.None, AccessControlType.Allow);

            rs.AddAccessRule(rule);
        }
        #endregion
    }
}
