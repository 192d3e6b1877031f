/*
 * Shows a two-level check tree of account types and their bank accounts, checks the bank accounts
 * already assigned to userID, and on OK replaces that user's assignments with the checked bank
 * accounts. Loading runs FillCaAccountTree before SelectAccountTreeNode, because the second only
 * walks nodes the first created and casts their Tag objects. Each type node's Tag holds a
 * CAAccount and each child's Tag a CABankAccount, and SaveAcAccount reads these back to build
 * CAAccUBnk rows. The caller sets userID before the form loads, since both Load and OK read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.CA.Model.CA;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.CA.DAL.CaAccount;
using LANDANEX.DC;


namespace LANDANEX.CA.UI.Forms
{
    public partial class CAACCOUNTForm : Form
    {
        /// <summary>
        /// Creates the service from DCServiceFactory on first access and returns that same instance
        /// on every later access.
        /// </summary>
        private IDCService DCService
        {
            get
            {
                if (this.dcService == null)
                {
                    this.dcService = DCServiceFactory.GetDCService();
                }
                return this.dcService;
            }
        }

        public CAACCOUNTForm() 
        {
            InitializeComponent();
     	}

        /// <summary>
        /// Any exception from either step, such as a non-numeric item code, is shown in a message
        /// box, and the tree keeps whatever nodes were added before the failure.
        /// </summary>
        private void CAACCOUNTForm_Load(object sender, EventArgs e)
        {
            try
            {
                //填充账户TWEEN【账户类型，账户名称】
                FillCaAccountTree();
                //选择账户信息
                SelectAccountTreeNode();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message
                                     , Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 填充树状账户
        /// </summary>
        private void FillCaAccountTree()
        {            
            //取得账户类型信息
            accDAO = new OraCaAccountDAO();
            List<CAAccount> caAccs = accDAO.SelectCaAccountType();
            // One SelectBankAccount query runs per account type, so type nodes appear in the order
            // the DAO returns them, each followed by its bank accounts.
            for (int i = 0; i < caAccs.Count; i++)
            {
                TreeNode node = new TreeNode();
                // The item code is shown as an integer, so leading zeros are dropped: "01" gives
                // "[1] name", and a non-numeric code throws and stops the fill.
                int code = Convert.ToInt32(caAccs[i].itemCode);
                node.Tag = caAccs[i];
                node.Text = "[" + code + "] " + caAccs[i].itemName.ToString();
                this.trvaccount.Nodes.Add(node);
                //取得帐户信息
                List<CABankAccount> bankAcc = accDAO.SelectBankAccount(caAccs[i].accountType.ToString());
                for (int j = 0; j < bankAcc.Count; j++)
                {
                    //① 填充账户信息
                    TreeNode bakNode = new TreeNode();
                    bakNode.Tag = bankAcc[j];
                    bakNode.Text = "[" + bankAcc[j].accountNO + "] " + bankAcc[j].ItemName;
                    node.Nodes.Add(bakNode);
                    
                }
            }
        }


        /// <summary>
        /// 选择账户信息
        /// </summary>
        private void SelectAccountTreeNode()
        {
            TreeNode selNode = null;
            List<CAAccUBnk> acCaAccount = new List<CAAccUBnk>();
            CAAccUBnk caAcBak = new CAAccUBnk();
            accDAO = new OraCaAccountDAO();
            acCaAccount = accDAO.GetCaAccount(userID);
            // For each assignment, finds the type node whose CAAccount.itemID equals
            // accountTypeID, then the child whose itemID equals accountID, checks both and expands
            // the type node. The break ends only the child search, and the scan over the other
            // type nodes goes on.
            for (int i = 0; i < acCaAccount.Count; i++)
            {
                for (int j = 0; j < trvaccount.Nodes.Count; j++)
                {                    
                    selNode = trvaccount.Nodes[j];
                    CAAccount tndataVal = (CAAccount)(selNode).Tag;
                    int it = tndataVal.itemID;//computational itemID

                    // An assignment whose type or account is not in the tree is skipped without
                    // any message.
                    if (it == acCaAccount[i].accountTypeID)
                    {
                        for (int k = 0; k < selNode.Nodes.Count; k++)
                        {
                            CABankAccount bakVal = (CABankAccount)selNode.Nodes[k].Tag;
                            if (bakVal.itemID == acCaAccount[i].accountID)
                            {
                                selNode.Nodes[k].Checked = true;
                                selNode.Checked = true;
                                selNode.Expand();
                                break;
                            }
                        }
                    }
                }
            }

        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                accDAO = new OraCaAccountDAO();
                // Old assignments are deleted before the checked ones are inserted, so the saved
                // set replaces the user's previous set instead of adding to it. The form stays
                // open after the success message.
                accDAO.DeleteUserAccount(userID);
                List<CAAccUBnk> caUsrAcCol = SaveAcAccount();
                accDAO.InsertUserAccount(caUsrAcCol);
                MessageBox.Show("数据保存成功！","系统提示");
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_13001 + "\r\n\r\n" + ex.Message
                                     , Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Builds one row per checked bank-account node and reads only the child check states. A
        /// checked type node with no checked children adds nothing, because TreeView does not check
        /// children when a parent is checked. Example: type 5 with account 11 checked and account
        /// 12 unchecked gives a single row with accountTypeID 5 and accountID 11.
        /// </summary>
        private List<CAAccUBnk> SaveAcAccount()
        {
            List<CAAccUBnk> caUsrAcCol = new List<CAAccUBnk>();
            CAAccUBnk caUsrAc = null;
            TreeNode treenode = null;
            for (int i = 0; i < this.trvaccount.Nodes.Count; i++)
            {
                treenode = this.trvaccount.Nodes[i];
                CAAccount tndataVal = (CAAccount)treenode.Tag;
                if (treenode.Nodes.Count > 0)
                {
                    for (int j = 0; j < treenode.Nodes.Count; j++)
                    {
                        if (treenode.Nodes[j].Checked)
                        {
                            caUsrAc = new CAAccUBnk();
                            CABankAccount  bacvalue = (CABankAccount)treenode.Nodes[j].Tag;
                            caUsrAc.itemID = 0;                                                 //ID自动生成
                            caUsrAc.accountTypeID = tndataVal.itemID;                           //账户类型ID
                            caUsrAc.userID = userID;                                            //用户ID
                            caUsrAc.accountID = bacvalue.itemID;                                //账户ID
                            caUsrAc.accountCode = bacvalue.accountNO;                           //账户代码
                            caUsrAcCol.Add(caUsrAc);
                        }
                    }
                }
                
            }
            return caUsrAcCol;
        }
    }
}
