using System.CodeDom.Compiler;
using System.Windows;
using Teigha.Runtime;
using Teigha.Core;

namespace Seltevel.Windows
{
    public partial class RibbonTextBox
    {
    }
}
