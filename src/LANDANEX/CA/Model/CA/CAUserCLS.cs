using System;

namespace LANDANEX.CA.Model.CA
{
    /// <summary>
    /// 用户类别 (T_CAUSERCLS): SupperID is the parent class, 0 at the top.
    /// </summary>
    [Serializable]
    public class CAUserCLS
    {
        public int UserCLSID { get; set; }
        public int SupperID { get; set; }
        public string Name { get; set; }
        public string Remark { get; set; }
    }
}
