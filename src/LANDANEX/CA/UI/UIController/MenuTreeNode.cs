/*
 * Extends a tree node to carry the menu it represents, the operation buttons for that menu and its
 * data source configuration. The menu is fixed by the constructor and can only be read afterwards.
 * The constructor also pre-creates an empty button list and a new RUDataSourceType, so neither
 * starts as null.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using LANDANEX.Framework.DTO;
using LANDANEX.CA.Model.Rule;

namespace LANDANEX.CA.UI.UIController
{
    /// <summary>
    /// 菜单树结点
    /// </summary>
    class MenuTreeNode : UltraTreeNode
    {
        /// <summary>
        /// 管理菜单DO
        /// </summary>
        private PubMenu menu;

        /// <summary>
        /// 操作图标
        /// </summary>
        private List<PubButton> pubButton;

        /// <summary>
        /// 数据源配置
        /// </summary>
        private RUDataSourceType ruDataSourceType;

        /// <summary>
        /// 管理菜单DO
        /// </summary>
        public PubMenu Menu
        {
            get
            {
                return this.menu;
            }
        }

        /// <summary>
        /// 操作图标
        /// </summary>
        public List<PubButton> PubButton
        {
            get { return pubButton; }
            set { pubButton = value; }
        }

        /// <summary>
        /// 数据源配置
        /// </summary>
        public RUDataSourceType RuDataSourceType
        {
            get { return ruDataSourceType; }
            set { ruDataSourceType = value; }
        }
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="menu">管理菜单DO</param>
        public MenuTreeNode(PubMenu menu)
        {
            // The menu argument is stored as given; a null menu is not rejected here.
            this.menu = menu;

            this.pubButton = new List<PubButton>();
            this.ruDataSourceType = new RUDataSourceType();
        }
    }
}
