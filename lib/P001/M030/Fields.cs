/*
 * Holds one column pairing: the edit item copies the chosen goods row's Source column into the
 * detail row's Target column, in the order the pairings are listed.
 */
using System;

namespace P001.M030
{
    /// <summary>
    /// 商品编码选择的栏位对应:选中商品的来源栏位写入明细行的目标栏位
    /// </summary>
    public class Fields
    {
        ///<summary>目标栏位(明细行的栏位名)</summary>
        public string Target { get; private set; }

        ///<summary>来源栏位(商品列表中的栏位名)</summary>
        public string Source { get; private set; }

        ///<summary>建立栏位对应</summary>
        ///<param name="target">目标栏位</param>
        ///<param name="source">来源栏位</param>
        public Fields(string target, string source)
        {
            Target = target;
            Source = source;
        }
    }
}
