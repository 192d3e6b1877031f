/*
 * Carries the control, field and match type of a change to its handlers, and lets a handler stop
 * the change by setting Cancel to true.
 */
using System;

using LANDANEX.CA.Model.Rule;

namespace LANDANEX.CA.UI.Control
{    
    /// <summary>
    /// 匹配类型判断
    /// </summary>
    public class RuFieldOrMatchTypeChangedEventArgs : EventArgs
    {
        private DataRightDomainCtrl dataRightDomainCtrl;

        private RUField ruField;

        private RUMatchType ruMatchType;

        /// <summary>
        /// Starts false in the constructor. The other three values are fixed at construction and
        /// have no setters, so Cancel is the only value a handler can change.
        /// </summary>
        private bool cancel;

        /// <summary>
        /// 数据源
        /// </summary>
        public DataRightDomainCtrl DataRightDomainCtrl
        {
            get { return dataRightDomainCtrl; }
        }

        /// <summary>
        /// 表头
        /// </summary>         
        public RUField RuField
        {
            get { return ruField; }
        }

        /// <summary>
        /// 匹配类型
        /// </summary>        
        public RUMatchType RuMatchType
        {
            get { return ruMatchType; }
        }

        /// <summary>
        /// 判断继续执行还返回上级
        /// </summary>         
        public bool Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                cancel = value;
            }
        }

        /// <summary>
        /// Default Construction.
        /// </summary>
        public RuFieldOrMatchTypeChangedEventArgs(DataRightDomainCtrl dataRightDomainCtrl, RUField ruField, RUMatchType ruMatchType)
        {
            this.dataRightDomainCtrl = dataRightDomainCtrl;
            this.ruField = ruField;
            this.ruMatchType = ruMatchType;
            cancel = false;
        }
    }
}
