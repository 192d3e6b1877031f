/*
 * Holds one user-to-account assignment as read from or written to t_caaccount; the int fields
 * default to 0.
 */
namespace LANDANEX.CA.Model.CA
{
    public class CAAccUBnk
    {
        public int itemID = 0;		//账号编码
        public int userID = 0;		//所属用户
        public int accountTypeID = 0;		//对应科目代码
        public int accountID = 0;		//账户编码
        public string accountCode;		//科目账号
    }

}
