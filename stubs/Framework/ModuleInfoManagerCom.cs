// Stand-in for the licence library ModuleInfoManagerCom: this build holds no licence, so decrypting it always refuses; not the real product.
using System;
using System.Collections.Generic;

namespace ModuleInfoManagerCom
{
    /// <summary>The licence holder's information.</summary>
    public class InfoLicense
    {
    }

    /// <summary>A licensed module.</summary>
    public struct ModuleInfo
    {
        public string szModuleName;
    }

    /// <summary>The licensed modules, read from the encrypted licence.</summary>
    public class CModuleInfoClass
    {
        readonly List<ModuleInfo> _modules = new List<ModuleInfo>();

        /// <summary>Always refuses: there is no licence here.</summary>
        public void Decrypt(string keyLockNumber, string moduleCountEnc)
        {
            throw new UnauthorizedAccessException("No licence: this build cannot create menus in licensed modules.");
        }

        public int ModuleCount => _modules.Count;

        /// <summary>Copies the licensed modules into list.</summary>
        public void GetModuleList(ref Array list)
        {
            _modules.ToArray().CopyTo(list, 0);
        }
    }
}
