/*
 * Stand-in for the Umeng analytics SDK's JSON classes (not rebuilt): the node kinds other than
 * the object (src/Umeng/JSONObject.cs) - array, string, number, boolean, null - and the
 * JSONLazyCreator that an object returns for a missing key.
 */
using System.IO;
using System.Collections.Generic;
using System.Globalization;

namespace Umeng {
    /// <summary>数组节点：按位置存放子节点</summary>
    public class JSONArray : JSONNode {
        private List<JSONNode> m_List = new List<JSONNode>();

        public override JSONNodeType Tag { get { return JSONNodeType.Array; } }

        public override JSONNode this[int aIndex] {
            get {
                if (aIndex < 0 || aIndex >= m_List.Count)
                    return null;
                return m_List[aIndex];
            }
        }

        public override int Count { get { return m_List.Count; } }

        /// <summary>追加到末尾；数组不用键</summary>
        public override void Add(string aKey, JSONNode aItem) {
            m_List.Add(aItem ?? new JSONNull());
        }

        public override IEnumerable<JSONNode> Children { get { return m_List; } }

        public override string ToString() {
            List<string> items = new List<string>();
            foreach (JSONNode N in m_List)
                items.Add(N.ToString());
            return "[" + string.Join(", ", items) + "]";
        }

        internal override string ToString(string aIndent, string aPrefix) {
            List<string> items = new List<string>();
            foreach (JSONNode N in m_List)
                items.Add("\n" + aPrefix + aIndent + N.ToString(aIndent, aPrefix + aIndent));
            return "[ " + string.Join(", ", items) + "\n" + aPrefix + "]";
        }

        public override void Serialize(BinaryWriter aWriter) {
            aWriter.Write((byte)JSONNodeType.Array);
            aWriter.Write(m_List.Count);
            foreach (JSONNode N in m_List)
                N.Serialize(aWriter);
        }
    }

    /// <summary>字符串节点</summary>
    public class JSONString : JSONNode {
        private string m_Text;

        public JSONString(string aText) { m_Text = aText; }

        public override JSONNodeType Tag { get { return JSONNodeType.String; } }
        public override string Value { get { return m_Text; } }

        public override string ToString() { return "\"" + Escape(m_Text) + "\""; }

        public override void Serialize(BinaryWriter aWriter) {
            aWriter.Write((byte)JSONNodeType.String);
            aWriter.Write(m_Text);
        }
    }

    /// <summary>数字节点（以 double 保存，按不变区域性输出）</summary>
    public class JSONNumber : JSONNode {
        private double m_Number;

        public JSONNumber(double aNumber) { m_Number = aNumber; }

        public override JSONNodeType Tag { get { return JSONNodeType.Number; } }
        public override string Value { get { return m_Number.ToString(CultureInfo.InvariantCulture); } }

        public override string ToString() { return Value; }

        public override void Serialize(BinaryWriter aWriter) {
            aWriter.Write((byte)JSONNodeType.Number);
            aWriter.Write(m_Number);
        }
    }

    /// <summary>布尔节点</summary>
    public class JSONBool : JSONNode {
        private bool m_Flag;

        public JSONBool(bool aFlag) { m_Flag = aFlag; }

        public override JSONNodeType Tag { get { return JSONNodeType.Boolean; } }
        public override string Value { get { return m_Flag ? "true" : "false"; } }

        public override string ToString() { return Value; }

        public override void Serialize(BinaryWriter aWriter) {
            aWriter.Write((byte)JSONNodeType.Boolean);
            aWriter.Write(m_Flag);
        }
    }

    /// <summary>null 节点</summary>
    public class JSONNull : JSONNode {
        public override JSONNodeType Tag { get { return JSONNodeType.NullValue; } }

        public override string ToString() { return "null"; }

        public override void Serialize(BinaryWriter aWriter) {
            aWriter.Write((byte)JSONNodeType.NullValue);
        }
    }

    /// <summary>
    /// 对象中不存在的键读出的占位节点：读时如同 null；向它写入键值时，
    /// 才在原对象的该键下建一个新对象并写入其中。
    /// </summary>
    public class JSONLazyCreator : JSONNull {
        private JSONNode m_Parent;
        private string m_Key;
        private JSONObject m_Made;      // 第一次写入时建的对象

        public JSONLazyCreator(JSONNode aParent, string aKey) {
            m_Parent = aParent;
            m_Key = aKey;
        }

        public override JSONNode this[string aKey] {
            get { return m_Made != null ? m_Made[aKey] : new JSONLazyCreator(this, aKey); }
            set { Add(aKey, value); }
        }

        public override void Add(string aKey, JSONNode aItem) {
            if (m_Made == null) {
                m_Made = new JSONObject();
                m_Parent[m_Key] = m_Made;
            }
            m_Made.Add(aKey, aItem);
        }
    }
}
