/*
 * Implements the object node of the JSON tree: a string-keyed map of child nodes with keyed and
 * positional access, removal, enumeration, and compact, indented and binary output. Writes turn a
 * null value into a JSONNull, so the map never holds null. A read of a missing key returns a
 * JSONLazyCreator made from this object and the key, not null, and it does not add an entry.
 * Positional access walks the dictionary's enumeration order on every call.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Umeng {
    public class JSONObject : JSONNode, IEnumerable {
        private Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

        public override JSONNodeType Tag { get { return JSONNodeType.Object; } }
        public override bool IsObject { get { return true; } }

        public override JSONNode this[string aKey] {
            get {
                if (m_Dict.ContainsKey(aKey))
                    return m_Dict[aKey];
                else
                    return new JSONLazyCreator(this, aKey);
            }
            set {
                if (value == null)
                    value = new JSONNull();

                if (m_Dict.ContainsKey(aKey))
                    m_Dict[aKey] = value;
                else
                    m_Dict.Add(aKey, value);
            }
        }

        public override JSONNode this[int aIndex] {
            get {
                if (aIndex < 0 || aIndex >= m_Dict.Count)
                    return null;
                return m_Dict.ElementAt(aIndex).Value;
            }
            set {
                if (value == null)
                    value = new JSONNull();

                // An out-of-range index is ignored, so assigning past the end never appends; the
                // key at that position keeps its place and only its value changes.
                if (aIndex < 0 || aIndex >= m_Dict.Count)
                    return;

                string key = m_Dict.ElementAt(aIndex).Key;
                m_Dict[key] = value;
            }
        }

        public override int Count {
            get { return m_Dict.Count; }
        }

        public override void Add(string aKey, JSONNode aItem) {
            if (aItem == null)
                aItem = new JSONNull();

            // A null or empty key stores the item under a fresh GUID string, so keyless adds never
            // collide or overwrite; a named key replaces any existing value.
            if (!string.IsNullOrEmpty(aKey)) {
                if (m_Dict.ContainsKey(aKey))
                    m_Dict[aKey] = aItem;
                else
                    m_Dict.Add(aKey, aItem);
            } else
                m_Dict.Add(Guid.NewGuid().ToString(), aItem);
        }

        public override JSONNode Remove(string aKey) {
            if (!m_Dict.ContainsKey(aKey))
                return null;
            JSONNode tmp = m_Dict[aKey];
            m_Dict.Remove(aKey);
            return tmp;
        }

        public override JSONNode Remove(int aIndex) {
            if (aIndex < 0 || aIndex >= m_Dict.Count)
                return null;
            var item = m_Dict.ElementAt(aIndex);
            m_Dict.Remove(item.Key);
            return item.Value;
        }

        public override JSONNode Remove(JSONNode aNode) {
            try {
                // Matches the first entry whose value is == to aNode; when none matches, First
                // throws and the catch turns that into null, as it does for any exception raised
                // here.
                var item = m_Dict.Where(k => k.Value == aNode).First();
                m_Dict.Remove(item.Key);
                return aNode;
            } catch {
                return null;
            }
        }

        public override IEnumerable<JSONNode> Children {
            get {
                foreach (KeyValuePair<string, JSONNode> N in m_Dict)
                    yield return N.Value;
            }
        }

        public IEnumerator GetEnumerator() {
            foreach (KeyValuePair<string, JSONNode> N in m_Dict)
                yield return N;
        }

        public override string ToString() {
            string tmp = "{";
            foreach (KeyValuePair<string, JSONNode> N in m_Dict) {
                // The length test works as an is-first flag: before any entry tmp is just "{"
                // (length 1), and after one entry it holds at least the quotes and colon, so ", "
                // goes only between entries, e.g. {"a":…, "b":…}.
                if (tmp.Length > 2)
                    tmp += ", ";
                tmp += "\"" + Escape(N.Key) + "\":" + N.Value.ToString();
            }
            tmp += "}";
            return tmp;
        }

        internal override string ToString(string aIndent, string aPrefix) {
            string tmp = "{ ";
            foreach (KeyValuePair<string, JSONNode> N in m_Dict) {
                // Same first-entry test against the "{ " opening (length 2); each entry starts a
                // new line at aPrefix+aIndent and renders its value with that as its prefix, so
                // each nesting level adds one aIndent.
                if (tmp.Length > 3)
                    tmp += ", ";
                tmp += "\n" + aPrefix + aIndent + "\"" + Escape(N.Key) + "\" : ";
                tmp += N.Value.ToString(aIndent, aPrefix + aIndent);
            }
            tmp += "\n" + aPrefix + "}";
            return tmp;
        }

        public override void Serialize(BinaryWriter aWriter) {
            // Layout: tag byte 2, the entry count as a 4-byte int, then for each key its
            // length-prefixed string followed by the child's own serialized bytes.
            aWriter.Write((byte)2);
            aWriter.Write(m_Dict.Count);
            foreach (string K in m_Dict.Keys) {
                aWriter.Write(K);
                m_Dict[K].Serialize(aWriter);
            }
        }
    }
}
