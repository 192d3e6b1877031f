/*
 * Holds the fixed Chinese texts shown by the UI: the window title, prompts named INFO_ and errors
 * named ERROR_. Each is a read-only property that returns a literal. The leading digits after the
 * prefix group the messages by topic.
 */
namespace LANDANEX.CA.UI
{
    /// <summary>
    /// 界面提示信息：窗体标题及各窗体显示的提示(INFO_)和错误(ERROR_)信息。
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// The window title, meaning system security management.
        /// </summary>
        public static string AppTitle { get { return "系统安全管理"; } }

        /// <summary>
        /// 11xxx prompts concern user classes: an unsaved change, a missing choice before delete,
        /// parent, child or edit, and save confirmations.
        /// </summary>
        public static string INFO_11001 { get { return "当前用户类别已修改，是否保存？"; } }
        public static string INFO_11002 { get { return "请选择要删除的用户类别！"; } }
        public static string INFO_11003 { get { return "保存成功！"; } }
        public static string INFO_11004 { get { return "请选择上级用户类别！"; } }
        public static string INFO_11005 { get { return "请先选择用户类别，再添加子类别！"; } }
        public static string INFO_11006 { get { return "请选择要修改的用户类别！"; } }
        public static string INFO_11008 { get { return "用户信息保存成功！"; } }
        /// <summary>
        /// 13xxx prompts belong to function permissions: a user, not a user class, must be picked,
        /// and save, delete and copy are confirmed.
        /// </summary>
        public static string INFO_13001 { get { return "请选择用户，不能选择用户类别！"; } }
        public static string INFO_13002 { get { return "功能权限保存成功！"; } }
        public static string INFO_13003 { get { return "删除成功！"; } }
        public static string INFO_13004 { get { return "权限复制完成！"; } }
        /// <summary>
        /// 14xxx prompts belong to data permissions, and 14002 asks for a menu rather than a
        /// subsystem or account node.
        /// </summary>
        public static string INFO_14001 { get { return "数据权限保存成功！"; } }
        public static string INFO_14002 { get { return "请选择菜单，不能选择子系统或账户！"; } }
        public static string INFO_14003 { get { return "数据权限删除成功！"; } }
        /// <summary>
        /// 15001 confirms saving the control granularity, and 16001 confirms a rule copy.
        /// </summary>
        public static string INFO_15001 { get { return "控制粒度保存成功！"; } }
        public static string INFO_16001 { get { return "规则复制完成！"; } }

        /// <summary>
        /// 11xxx errors are general failures to process, display, switch node, add, save or delete,
        /// and 12xxx cover adding, editing and deleting users.
        /// </summary>
        public static string ERROR_11001 { get { return "数据处理出错！"; } }
        public static string ERROR_11002 { get { return "显示所选信息出错！"; } }
        public static string ERROR_11003 { get { return "切换节点出错！"; } }
        public static string ERROR_11004 { get { return "添加出错！"; } }
        public static string ERROR_11005 { get { return "保存出错！"; } }
        public static string ERROR_11006 { get { return "删除出错！"; } }
        public static string ERROR_12001 { get { return "新增用户出错！"; } }
        public static string ERROR_12002 { get { return "修改用户出错！"; } }
        public static string ERROR_12003 { get { return "删除用户出错！"; } }
        /// <summary>
        /// 13xxx errors cover permission operations, node selection and menu tree loading, 14001
        /// data-permission save or delete, and 15xxx reading and saving granularity.
        /// </summary>
        public static string ERROR_13001 { get { return "操作失败！"; } }
        public static string ERROR_13002 { get { return "选择节点出错！"; } }
        public static string ERROR_13003 { get { return "删除权限出错！"; } }
        public static string ERROR_13004 { get { return "保存权限出错！"; } }
        public static string ERROR_13005 { get { return "加载菜单树出错！"; } }
        public static string ERROR_13006 { get { return "复制出错！"; } }
        public static string ERROR_14001 { get { return "保存或删除数据权限出错！"; } }
        public static string ERROR_15001 { get { return "读取控制粒度出错！"; } }
        public static string ERROR_15002 { get { return "保存控制粒度出错！"; } }
    }
}
