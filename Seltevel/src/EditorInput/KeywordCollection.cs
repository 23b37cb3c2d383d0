using System;
using System.Collections;
using System.Text;

namespace Seltevel.EditorInput
{
    /// <summary>
    /// The keywords of a prompt, in the order added. Default names the global name of the keyword
    /// that an empty reply picks.
    /// </summary>
    public sealed class KeywordCollection : IEnumerable
    {
        private ArrayList m_kwords = new ArrayList();
        private string m_default;
        private bool m_isReadOnly;

        public KeywordCollection()
        {
        }

        /// <summary>
        /// Read-only collection from a native keyword list: the local names, then "_" and the
        /// global names in the same order; without "_" the local names serve as global names.
        /// </summary>
        internal unsafe KeywordCollection(char* pKwords)
        {
            string[] parts = new string(pKwords).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int sep = Array.IndexOf(parts, "_");
            int count = sep < 0 ? parts.Length : sep;
            for (int i = 0; i < count; i++)
            {
                string global = (sep >= 0 && sep + 1 + i < parts.Length) ? parts[sep + 1 + i] : parts[i];
                Add(global, parts[i], parts[i], true, true);
            }
            foreach (Keyword kw in m_kwords)
                kw.IsReadOnly = true;
            m_isReadOnly = true;
        }

        public void Add(string globalName, string localName, string displayName, bool visible, bool enabled)
        {
            if (m_isReadOnly)
                throw new InvalidOperationException();
            Keyword kw = new Keyword(this);
            kw.GlobalName = globalName;
            kw.LocalName = localName;
            kw.DisplayName = displayName;
            kw.Visible = visible;
            kw.Enabled = enabled;
            m_kwords.Add(kw);
        }

        public void Add(string globalAndLocalName)
        {
            Add(globalAndLocalName, globalAndLocalName, globalAndLocalName, true, true);
        }

        public int Count
        {
            get { return m_kwords.Count; }
        }

        public Keyword this[int index]
        {
            get { return (Keyword)m_kwords[index]; }
        }

        /// <summary>
        /// The global name of the default keyword, or null.
        /// </summary>
        public string Default
        {
            get { return m_default; }
            set
            {
                if (m_isReadOnly)
                    throw new InvalidOperationException();
                m_default = value;
            }
        }

        internal Keyword GetDefaultKeyword()
        {
            if (m_default == null)
                return null;
            foreach (Keyword kw in m_kwords)
            {
                if (kw.GlobalName == m_default)
                    return kw;
            }
            return null;
        }

        /// <summary>
        /// The visible keywords as "[One/Two]", followed by the default keyword as " &lt;One&gt;"
        /// unless a default value is shown in its place; null when no keyword is visible.
        /// </summary>
        public string GetDisplayString(bool showNoDefault)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Keyword kw in m_kwords)
            {
                if (!kw.Visible)
                    continue;
                sb.Append(sb.Length == 0 ? "[" : "/");
                sb.Append(kw.DisplayName);
            }
            if (sb.Length == 0)
                return null;
            sb.Append("]");
            Keyword def = GetDefaultKeyword();
            if (!showNoDefault && def != null)
                sb.AppendFormat(" <{0}>", def.DisplayName);
            return sb.ToString();
        }

        /// <summary>
        /// The enabled keywords as the native keyword list: local names, "_", global names.
        /// </summary>
        internal string GetNativeList()
        {
            StringBuilder locals = new StringBuilder();
            StringBuilder globals = new StringBuilder();
            foreach (Keyword kw in m_kwords)
            {
                if (!kw.Enabled)
                    continue;
                locals.Append(kw.LocalName).Append(' ');
                globals.Append(' ').Append(kw.GlobalName);
            }
            if (locals.Length == 0)
                return null;
            return locals.Append('_').Append(globals).ToString();
        }

        public IEnumerator GetEnumerator()
        {
            return m_kwords.GetEnumerator();
        }
    }
}
