using System;

namespace Seltevel.EditorInput
{
    /// <summary>
    /// Splits "Message [One/Two] &lt;One&gt;: " into the message and its keywords. The bracket
    /// items are the local and display names; globalKwords gives the global names, one a word in
    /// the same order, or the local names serve. A "&lt;name&gt;" after the brackets marks the
    /// default keyword.
    /// </summary>
    internal sealed class PromptParser
    {
        private string m_prompt = "";
        private KeywordCollection m_kwords;

        public void Parse(string promptAndKwords, string globalKwords)
        {
            if (promptAndKwords == null)
                return;
            int open = promptAndKwords.IndexOf('[');
            int close = open < 0 ? -1 : promptAndKwords.IndexOf(']', open);
            if (close < 0)
            {
                m_prompt = promptAndKwords;
                return;
            }
            m_prompt = promptAndKwords.Substring(0, open).TrimEnd();
            string[] locals = promptAndKwords.Substring(open + 1, close - open - 1).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string[] globals = string.IsNullOrEmpty(globalKwords) ? locals : globalKwords.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (globals.Length != locals.Length)
                throw new ArgumentException("The global keywords do not match the keywords of the prompt");
            m_kwords = new KeywordCollection();
            for (int i = 0; i < locals.Length; i++)
                m_kwords.Add(globals[i].Trim(), locals[i].Trim(), locals[i].Trim(), true, true);
            string rest = promptAndKwords.Substring(close + 1);
            int lt = rest.IndexOf('<');
            int gt = lt < 0 ? -1 : rest.IndexOf('>', lt);
            if (gt > 0)
            {
                string def = rest.Substring(lt + 1, gt - lt - 1).Trim();
                for (int i = 0; i < locals.Length; i++)
                {
                    if (string.Equals(locals[i].Trim(), def, StringComparison.OrdinalIgnoreCase))
                        m_kwords.Default = globals[i].Trim();
                }
            }
        }

        public string Prompt
        {
            get { return m_prompt; }
        }

        public KeywordCollection Kwords
        {
            get { return m_kwords; }
        }
    }
}
