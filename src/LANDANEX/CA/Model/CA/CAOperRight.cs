/*
 * Plain data holder for an operation right. It ties an AC function id, a button id and a manager
 * id to its own id and keeps the creation date as a string, using get/set properties with no
 * checks.
 */
namespace  LANDANEX.CA.Model.CA
{
     public class CAOperRight
    {
        private int operRightID;
        private int acFuncID;
        private int buttonID;
        private int managerID;
        private string createDate;

        public int OperRightID
        {
            get { return this.operRightID; }
            set { this.operRightID = value; }
        }

        public int ACFuncID
        {
            get { return this.acFuncID; }
            set { this.acFuncID = value; }
        }

        public int ButtonID
        {
            get { return this.buttonID; }
            set { this.buttonID = value; }
        }

        public int ManagerID
        {
            get { return this.managerID; }
            set { this.managerID = value; }
        }

        public string CreateDate
        {
            get { return this.createDate; }
            set { this.createDate = value; }
        }



    }
}
