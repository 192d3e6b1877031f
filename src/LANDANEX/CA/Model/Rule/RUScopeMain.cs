/*
 * Holds a scope rule's IDs, name and remark along with its list of RUScopeItem entries, exposed as
 * plain get/set properties over private fields.
 */
using System.Collections.Generic;

namespace LANDANEX.CA.Model.Rule
{
    public class RUScopeMain
    {
        private int scopeRuleID;

        public int ScopeRuleID
        {
            get { return scopeRuleID; }
            set { scopeRuleID = value; }
        }
        private int dataSourceTypeID;

        public int DataSourceTypeID
        {
            get { return dataSourceTypeID; }
            set { dataSourceTypeID = value; }
        }
        private string scopeRuleName;

        public string ScopeRuleName
        {
            get { return scopeRuleName; }
            set { scopeRuleName = value; }
        }
        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private List<RUScopeItem> scopeItems;
        public List<RUScopeItem> ScopeItems
        {
            get { return scopeItems; }
            // Stores the caller's list reference, so later changes to that list show through
            // ScopeItems; assigning null replaces the constructor's empty list.
            set { scopeItems = value; }
        }
        public RUScopeMain()
        {
            // Starts with an empty list so callers can add items without a null check, while the
            // IDs start at 0 and the strings at null.
            this.scopeItems = new List<RUScopeItem>();
        }
    }
}
