/*
 * Writes a readable, tab-indented dump of Jce values into a shared StringBuilder. Display picks
 * the format from the value's runtime type. Nested structs, maps and lists are printed by new
 * displayers one or two levels deeper, so the indentation follows the nesting depth.
 */
using System;
using System.Collections;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// 把 Jce 结构按字段名缩进输出, 用于日志
    /// </summary>
    public class JceDisplayer
    {
        private StringBuilder sb;
        private int _level = 0;

        public JceDisplayer(StringBuilder sb, int level)
        {
            this.sb = sb;
            this._level = level;
        }

        private void ps(string fieldName)
        {
            sb.Append('\t', _level);
            if (fieldName != null)
            {
                sb.Append(fieldName).Append(": ");
            }
        }

        /// <summary>
        /// The type arguments do not change the output, and both generic overloads forward to the
        /// non-generic Display.
        /// </summary>
        public JceDisplayer Display<T>(object o, string fieldName)
        {
            return Display(o, fieldName);
        }

        public JceDisplayer Display<K, V>(object o, string fieldName)
        {
            return Display(o, fieldName);
        }

        public JceDisplayer Display(object o, string fieldName)
        {
            ps(fieldName);
            switch (o)
            {
                case null:
                    sb.Append("null\n");
                    break;
                case string s:
                    sb.Append(s).Append('\n');
                    break;
                case bool b:
                    sb.Append(b ? 'T' : 'F').Append('\n');
                    break;
                case JceStruct st:
                    sb.Append("{\n");
                    st.Display(sb, _level + 1);
                    ps(null);
                    sb.Append("}\n");
                    break;
                // IDictionary must be tested before ICollection, since a dictionary is also a
                // collection and would otherwise print as a list. Example: field m holding {1:
                // "a"} at level 0 prints "m: 1, {", then 1 indented by one tab, then a indented by
                // two tabs, then "}".
                case IDictionary map:
                    sb.Append(map.Count).Append(", {\n");
                    foreach (DictionaryEntry e in map)
                    {
                        new JceDisplayer(sb, _level + 1).Display(e.Key, null);
                        new JceDisplayer(sb, _level + 2).Display(e.Value, null);
                    }
                    ps(null);
                    sb.Append("}\n");
                    break;
                case ICollection list:
                    sb.Append(list.Count).Append(", [\n");
                    foreach (object e in list)
                    {
                        new JceDisplayer(sb, _level + 1).Display(e, null);
                    }
                    ps(null);
                    sb.Append("]\n");
                    break;
                default:
                    sb.Append(o).Append('\n');
                    break;
            }
            return this;
        }
    }
}
