/*
 * A Hashtable that also records its keys in insertion order in a parallel list, so Keys, Values,
 * enumeration, Clone and CopyTo follow that order instead of hash order. Each override that adds
 * or removes entries updates both the base table and the list, so the two hold the same keys.
 * Lookups still go straight to the base table.
 */
using System;
using System.Collections;

namespace ClientUtility
{
    /// <summary>
    /// 保持加入顺序的 Hashtable(导入栏位对照 ENName -> CHName 要按样板的列序)
    /// </summary>
    public class MyHashTable : Hashtable
    {
        /// <summary>
        /// Keys in insertion order. A key reassigned through the indexer keeps its original place.
        /// </summary>
        readonly ArrayList keys = new ArrayList();

        ///<summary>加入一项(键已存在时抛出,同 Hashtable)</summary>
        public override void Add(object key, object value)
        {
            // base.Add runs first, so a duplicate key throws before the list is touched.
            base.Add(key, value);
            keys.Add(key);
        }

        ///<summary>按键取值或设值,新键排在最后</summary>
        public override object this[object key]
        {
            get { return base[key]; }
            set
            {
                // Checked before the base assignment, because afterwards the key would always
                // exist.
                if (!base.ContainsKey(key))
                    keys.Add(key);
                base[key] = value;
            }
        }

        ///<summary>移除一项</summary>
        public override void Remove(object key)
        {
            base.Remove(key);
            keys.Remove(key);
        }

        ///<summary>清空</summary>
        public override void Clear()
        {
            base.Clear();
            keys.Clear();
        }

        ///<summary>按加入顺序的键</summary>
        public override ICollection Keys
        {
            // Returns a read-only copy, so callers can neither reorder nor change the tracked
            // keys.
            get { return ArrayList.ReadOnly((ArrayList)keys.Clone()); }
        }

        ///<summary>按加入顺序的值</summary>
        public override ICollection Values
        {
            get
            {
                ArrayList values = new ArrayList();
                foreach (object key in keys)
                    values.Add(base[key]);
                return ArrayList.ReadOnly(values);
            }
        }

        ///<summary>按加入顺序枚举</summary>
        public override IDictionaryEnumerator GetEnumerator()
        {
            return new OrderedEnumerator(this);
        }

        ///<summary>复制(保持顺序)</summary>
        public override object Clone()
        {
            MyHashTable copy = new MyHashTable();
            foreach (object key in keys)
                copy.Add(key, base[key]);
            return copy;
        }

        ///<summary>按加入顺序复制到数组(DictionaryEntry)</summary>
        public override void CopyTo(Array array, int arrayIndex)
        {
            // Writes DictionaryEntry items starting at arrayIndex; the array needs room for Count
            // entries from there.
            foreach (object key in keys)
                array.SetValue(new DictionaryEntry(key, base[key]), arrayIndex++);
        }

        /// <summary>
        /// 按加入顺序的枚举器
        /// </summary>
        class OrderedEnumerator : IDictionaryEnumerator
        {
            readonly MyHashTable table;
            readonly ArrayList keys;
            int index = -1;

            ///<summary>枚举 table 当前的各项</summary>
            public OrderedEnumerator(MyHashTable table)
            {
                this.table = table;
                // The key list is snapshotted here, so adding or removing entries during a loop
                // does not break the enumeration. Values are still read live, so a key removed in
                // the meantime yields null.
                keys = (ArrayList)table.keys.Clone();
            }

            ///<summary>当前项</summary>
            public DictionaryEntry Entry
            {
                get { return new DictionaryEntry(keys[index], table[keys[index]]); }
            }

            ///<summary>当前键</summary>
            public object Key
            {
                get { return keys[index]; }
            }

            ///<summary>当前值</summary>
            public object Value
            {
                get { return table[keys[index]]; }
            }

            ///<summary>当前项</summary>
            public object Current
            {
                get { return Entry; }
            }

            ///<summary>移到下一项</summary>
            public bool MoveNext()
            {
                index++;
                return index < keys.Count;
            }

            ///<summary>回到开头</summary>
            public void Reset()
            {
                index = -1;
            }
        }
    }
}
