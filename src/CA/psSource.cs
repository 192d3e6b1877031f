/*
 * Supplies a yes/no lookup: ERPFlag builds a new table on each call, mapping "1" to 是 and "0" to
 * 否.
 */
using EF;
using System.Collections;

namespace CA
{
    class psSource
    {
        /// <summary>
        /// 是否标记
        /// </summary>
        /// <returns></returns>
        public static Hashtable ERPFlag()
        {
            Hashtable ht = new Hashtable();           
            ht.Add("1", "是");
            ht.Add("0", "否");
            return ht;
        }
    }
}
