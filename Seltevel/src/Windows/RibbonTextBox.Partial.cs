using System.CodeDom.Compiler;
using System.Windows;
using Teigha.Runtime;
using Teigha.Core;

namespace Seltevel.Windows
{
    public partial class RibbonTextBox
    {
        string m_textValue;

        /// <summary>
        /// Gets or sets the text typed in the box.
        /// </summary>
        public string TextValue
        {
            get { return m_textValue; }
            set { m_textValue = value; NotifyPropertyChanged("TextValue"); }
        }
    }
}
