/*
 * Holds one read-only pair of column names: the target column in the bound row (also the ValueList
 * key) and the source column in the popup list that it is copied from.
 */
using System;

namespace P001.M010
{
    /// <summary>
    /// 查询控件的栏位对应:选中行的来源栏位写入目标栏位(绑定行的栏位与ValueList的键)
    /// </summary>
    public class Fields
    {
        ///<summary>目标栏位(绑定行的栏位名,也是ValueList的键)</summary>
        public string Target { get; private set; }

        ///<summary>来源栏位(弹出列表中的栏位名)</summary>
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
