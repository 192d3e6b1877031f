/*
 * Holds one department record as nine settable properties, each backed by its own private field,
 * with no validation or logic between them.
 */
namespace LANDANEX.CA.Model.SuperDepContrast
{
    /// <summary>
    /// Carries the same item fields as CAAccount, named in upper case and exposed as properties,
    /// but without CAAccount's accountType.
    /// </summary>
    public class SuperDepContrastDTO
    {
        private int m_itemid;
        /// <summary>
        /// ITEMID
        /// </summary>
        public int ITEMID
        {
            set { m_itemid = value; }
            get { return m_itemid; }
        }
        private string m_elementcode;
        /// <summary>
        /// ELEMENTCODE
        /// </summary>
        public string ELEMENTCODE
        {
            set { m_elementcode = value; }
            get { return m_elementcode; }
        }
        private string m_itemcode;
        /// <summary>
        /// ITEMCODE
        /// </summary>
        public string ITEMCODE
        {
            set { m_itemcode = value; }
            get { return m_itemcode; }
        }
        private string m_itemname;
        /// <summary>
        /// ITEMNAME
        /// </summary>
        public string ITEMNAME
        {
            set { m_itemname = value; }
            get { return m_itemname; }
        }
        private string m_shortname;
        /// <summary>
        /// SHORTNAME
        /// </summary>
        public string SHORTNAME
        {
            set { m_shortname = value; }
            get { return m_shortname; }
        }
        private string m_wholename;
        /// <summary>
        /// WHOLENAME
        /// </summary>
        public string WHOLENAME
        {
            set { m_wholename = value; }
            get { return m_wholename; }
        }
        /// <summary>
        /// LEVELNO and ISLEAF are plain ints, and the class puts no range on them, so any value set
        /// is returned unchanged.
        /// </summary>
        private int m_levelno;
        /// <summary>
        /// LEVELNO
        /// </summary>
        public int LEVELNO
        {
            set { m_levelno = value; }
            get { return m_levelno; }
        }
        private int m_isleaf;
        /// <summary>
        /// ISLEAF
        /// </summary>
        public int ISLEAF
        {
            set { m_isleaf = value; }
            get { return m_isleaf; }
        }
        /// <summary>
        /// Unset string properties read as null and unset int properties as 0, because none of the
        /// fields is given an initial value.
        /// </summary>
        private string m_superitemcode;
        /// <summary>
        /// SUPERITEMCODE
        /// </summary>
        public string SUPERITEMCODE
        {
            set { m_superitemcode = value; }
            get { return m_superitemcode; }
        }
    }
}
