// Stand-in for the old managed Win32 security wrapper library (Microsoft.Win32.Security):
// only what Reg.CreateDir (TalvoVik/src/MainMed.cs) uses. On Windows the ACEs are applied to
// the directory through System.Security.AccessControl; Windows ACLs do not exist on Linux, where
// GetFileSecurity throws PlatformNotSupportedException (Mono), which CreateDir catches and logs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Microsoft.Win32.Security
{
    [Flags]
    public enum AccessType : uint
    {
        FILE_WRITE_EA = 0x10,
        FILE_WRITE_ATTRIBUTES = 0x100,
        DELETE = 0x10000,
        WRITE_DAC = 0x40000,
        WRITE_OWNER = 0x80000,
        GENERIC_EXECUTE = 0x20000000,
        GENERIC_WRITE = 0x40000000,
        GENERIC_READ = 0x80000000
    }

    [Flags]
    public enum AceFlags
    {
        OBJECT_INHERIT_ACE = 0x1,
        CONTAINER_INHERIT_ACE = 0x2
    }

    public enum SECURITY_INFORMATION
    {
        DACL_SECURITY_INFORMATION = 0x4
    }

    /// <summary>An account, looked up when the ACL is applied.</summary>
    public class Sid
    {
        internal readonly NTAccount Account;
        public Sid(string accountName) { Account = new NTAccount(accountName); }
    }

    public abstract class AceAccess
    {
        internal Sid Sid;
        internal AccessType Access;
        internal AceFlags Flags;
        internal AccessControlType Type;
    }

    public class AceAccessAllowed : AceAccess
    {
        public AceAccessAllowed(Sid sid, AccessType access, AceFlags flags) { Sid = sid; Access = access; Flags = flags; Type = AccessControlType.Allow; }
    }

    public class AceAccessDenied : AceAccess
    {
        public AceAccessDenied(Sid sid, AccessType access) { Sid = sid; Access = access; Type = AccessControlType.Deny; }
    }

    /// <summary>The entries added to a file's access list.</summary>
    public class Dacl
    {
        internal readonly List<AceAccess> Aces = new List<AceAccess>();
        public void AddAce(AceAccess ace) { Aces.Add(ace); }
    }

    /// <summary>The access list of a directory (only the DACL is handled).</summary>
    public class SecurityDescriptor
    {
        private readonly DirectorySecurity security;
        private Dacl dacl = new Dacl();

        private SecurityDescriptor(DirectorySecurity security) { this.security = security; }

        public static SecurityDescriptor GetFileSecurity(string path, SECURITY_INFORMATION info)
        {
            return new SecurityDescriptor(Directory.GetAccessControl(path, AccessControlSections.Access));
        }

        public Dacl Dacl { get { return dacl; } }

        public void SetDacl(Dacl dacl) { this.dacl = dacl; }

        public void SetFileSecurity(string path, SECURITY_INFORMATION info)
        {
            foreach (AceAccess ace in dacl.Aces)
            {
                InheritanceFlags inherit = InheritanceFlags.None;
                if ((ace.Flags & AceFlags.OBJECT_INHERIT_ACE) != 0) inherit |= InheritanceFlags.ObjectInherit;
                if ((ace.Flags & AceFlags.CONTAINER_INHERIT_ACE) != 0) inherit |= InheritanceFlags.ContainerInherit;
                // AccessRuleFactory takes the raw mask, GENERIC_* bits included
                security.AddAccessRule((FileSystemAccessRule)security.AccessRuleFactory(ace.Sid.Account, unchecked((int)ace.Access), false, inherit, PropagationFlags.None, ace.Type));
            }
            Directory.SetAccessControl(path, security);
        }
    }
}
