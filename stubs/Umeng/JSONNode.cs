/*
 * Stand-in for the Umeng analytics SDK's JSON classes (not rebuilt): the node kinds and the base
 * class JSONNode that src/Umeng/JSONObject.cs derives from, with escaping and a plain text parser.
 * Compiled into the game assembly because JSONObject overrides an internal member.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

namespace Umeng {
    /// <summary>
    /// 节点种类（数值即 Serialize 写出的首字节，JSONObject 写 2）
    /// </summary>
    public enum JSONNodeType {
        Array = 1,
        Object = 2,
        String = 3,
        Number = 4,
        NullValue = 5,
        Boolean = 6
    }

    /// <summary>
    /// JSON 树的节点。容器（对象、数组）重写索引器、Count、Add、Remove、Children；
    /// 值节点（字符串、数字、布尔、null）通过 Value 给出文本值。
    /// </summary>
    public abstract class JSONNode {
        public abstract JSONNodeType Tag { get; }
        public virtual bool IsObject { get { return false; } }

        /// <summary>值节点的文本值；容器为空串</summary>
        public virtual string Value { get { return ""; } }

        public virtual JSONNode this[string aKey] {
            get { return null; }
            set { throw new InvalidOperationException("JSON " + Tag + " node has no keys"); }
        }

        public virtual JSONNode this[int aIndex] {
            get { return null; }
            set { throw new InvalidOperationException("JSON " + Tag + " node has no items"); }
        }

        public virtual int Count { get { return 0; } }

        public virtual void Add(string aKey, JSONNode aItem) {
            throw new InvalidOperationException("JSON " + Tag + " node cannot hold items");
        }

        public virtual JSONNode Remove(string aKey) { return null; }
        public virtual JSONNode Remove(int aIndex) { return null; }
        public virtual JSONNode Remove(JSONNode aNode) { return null; }

        public virtual IEnumerable<JSONNode> Children { get { yield break; } }

        /// <summary>缩进输出：aPrefix 为本层的行首，aIndent 为每层增加的缩进；值节点同紧凑输出</summary>
        internal virtual string ToString(string aIndent, string aPrefix) {
            return ToString();
        }

        public abstract void Serialize(BinaryWriter aWriter);

        /// <summary>转义字符串内容，使其可放入双引号之间</summary>
        public static string Escape(string aText) {
            StringBuilder sb = new StringBuilder(aText.Length);
            foreach (char c in aText) {
                switch (c) {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ')
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>解析 JSON 文本；格式错误时抛出 FormatException（含出错位置）</summary>
        public static JSONNode Parse(string aJSON) {
            int pos = 0;
            JSONNode node = ReadValue(aJSON, ref pos);
            SkipSpace(aJSON, ref pos);
            if (pos < aJSON.Length)
                throw Fail(aJSON, pos, "unexpected text after the value");
            return node;
        }

        private static JSONNode ReadValue(string s, ref int pos) {
            SkipSpace(s, ref pos);
            if (pos >= s.Length)
                throw Fail(s, pos, "value expected");
            char c = s[pos];
            if (c == '{') {
                JSONObject obj = new JSONObject();
                pos++;
                SkipSpace(s, ref pos);
                if (pos < s.Length && s[pos] == '}') {
                    pos++;
                    return obj;
                }
                while (true) {
                    SkipSpace(s, ref pos);
                    if (pos >= s.Length || s[pos] != '"')
                        throw Fail(s, pos, "key expected");
                    string key = ReadString(s, ref pos);
                    SkipSpace(s, ref pos);
                    if (pos >= s.Length || s[pos] != ':')
                        throw Fail(s, pos, "':' expected");
                    pos++;
                    obj[key] = ReadValue(s, ref pos);   // 用索引器而非 Add：空键 "" 也按原名保存
                    if (EndOfList(s, ref pos, '}'))
                        return obj;
                }
            }
            if (c == '[') {
                JSONArray arr = new JSONArray();
                pos++;
                SkipSpace(s, ref pos);
                if (pos < s.Length && s[pos] == ']') {
                    pos++;
                    return arr;
                }
                while (true) {
                    arr.Add(null, ReadValue(s, ref pos));
                    if (EndOfList(s, ref pos, ']'))
                        return arr;
                }
            }
            if (c == '"')
                return new JSONString(ReadString(s, ref pos));
            if (c == '-' || (c >= '0' && c <= '9')) {
                int start = pos;
                while (pos < s.Length && "+-.eE0123456789".IndexOf(s[pos]) >= 0)
                    pos++;
                double d;
                if (!double.TryParse(s.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    throw Fail(s, start, "bad number");
                return new JSONNumber(d);
            }
            if (IsWord(s, pos, "true")) { pos += 4; return new JSONBool(true); }
            if (IsWord(s, pos, "false")) { pos += 5; return new JSONBool(false); }
            if (IsWord(s, pos, "null")) { pos += 4; return new JSONNull(); }
            throw Fail(s, pos, "unexpected character '" + c + "'");
        }

        /// <summary>读完一个成员后：遇 ',' 继续（返回 false），遇结束符返回 true</summary>
        private static bool EndOfList(string s, ref int pos, char close) {
            SkipSpace(s, ref pos);
            if (pos < s.Length && s[pos] == ',') {
                pos++;
                return false;
            }
            if (pos < s.Length && s[pos] == close) {
                pos++;
                return true;
            }
            throw Fail(s, pos, "',' or '" + close + "' expected");
        }

        /// <summary>pos 指向开头的引号；读到结尾引号之后</summary>
        private static string ReadString(string s, ref int pos) {
            StringBuilder sb = new StringBuilder();
            pos++;
            while (pos < s.Length) {
                char c = s[pos++];
                if (c == '"')
                    return sb.ToString();
                if (c != '\\') {
                    sb.Append(c);
                    continue;
                }
                if (pos >= s.Length)
                    break;
                char e = s[pos++];
                switch (e) {
                    case '"': sb.Append('"'); break;
                    case '\\': sb.Append('\\'); break;
                    case '/': sb.Append('/'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        int code;
                        if (pos + 4 > s.Length || !int.TryParse(s.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                            throw Fail(s, pos, "bad \\u escape");
                        sb.Append((char)code);
                        pos += 4;
                        break;
                    default:
                        throw Fail(s, pos - 1, "bad escape '\\" + e + "'");
                }
            }
            throw Fail(s, pos, "unterminated string");
        }

        private static bool IsWord(string s, int pos, string word) {
            return string.CompareOrdinal(s, pos, word, 0, word.Length) == 0;
        }

        private static void SkipSpace(string s, ref int pos) {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
                pos++;
        }

        private static FormatException Fail(string s, int pos, string msg) {
            return new FormatException("JSON: " + msg + " at position " + pos);
        }
    }
}
