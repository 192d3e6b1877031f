/*
 * Holds one entry of a rule's scope definition: ids linking it to a match type, a field and a
 * scope rule, the base value and element code it works with, a data type, enum and include flags
 * stored as integers, a condition string, a sequence number, and a list of base values. Every
 * property is a plain get/set over its backing field with no checks.
 */
using System.Collections.Generic;

namespace LANDANEX.CA.Model.Rule
{
    /// <summary>
    /// 规则类型范围说明表
    /// </summary>
    /// 
    public class RUScopeItem
    {
        private int scopeItemID;
        private int matchTypeID;
        private int fieldID;
        private int scopeRuleID;
        private string baseValue;
        private string elementCode;
        private string dataType;
        private int isEnum;
        private int isInclude;
        private string condition;
        private int sequenceNo;
        /// <summary>
        /// Kept apart from the single baseValue string; this class does nothing to keep the two in
        /// step.
        /// </summary>
        private List<RUBaseValue> baseValues;

        public int ScopeItemID
        {
            get { return scopeItemID; }
            set { scopeItemID = value; }
        }

        public int MatchTypeID
        {
            get { return matchTypeID; }
            set { matchTypeID = value; }
        }

        public int FieldID
        {
            get { return fieldID; }
            set { fieldID = value; }
        }

        public int ScopeRuleID
        {
            get { return scopeRuleID; }
            set { scopeRuleID = value; }
        }

        public string BaseValue
        {
            get { return baseValue; }
            set { baseValue = value; }
        }

        public string ElementCode
        {
            get { return elementCode; }
            set { elementCode = value; }
        }

        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public int IsEnum
        {
            get { return isEnum; }
            set { isEnum = value; }
        }

        public int IsInclude
        {
            get { return isInclude; }
            set { isInclude = value; }
        }

        public string Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        public int SequenceNo
        {
            get { return sequenceNo; }
            set { sequenceNo = value; }
        }

        public List<RUBaseValue> BaseValues
        {
            get { return baseValues; }
            set { baseValues = value; }
        }

        public RUScopeItem()
        {
            // Starting with an empty list means BaseValues is non-null on a new item, so callers
            // can add to it at once; the setter can still replace it, even with null.
            baseValues = new List<RUBaseValue>();
        }      
    }
}
