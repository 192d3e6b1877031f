using System.Collections.Generic;

namespace LANDANEX.Framework.DTO
{
    /// <summary>A menu of T_PUBMENU; AcctID and PubButton are filled by the menu tree for one account.</summary>
    public class PubMenu
    {
        public int MenuID { get; set; }
        public int ApptypeID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int ParentID { get; set; }
        public int AcctID { get; set; }
        public List<PubButton> PubButton { get; set; } = new List<PubButton>();
    }

    /// <summary>A tool button of a menu (T_PUBTOOLBUTTON).</summary>
    public class PubButton
    {
        public int ButtonID { get; set; }
        public int MenuID { get; set; }
        public string Name { get; set; }
        public string WholeName { get; set; }
        public int ButtonOrder { get; set; }
    }
}
