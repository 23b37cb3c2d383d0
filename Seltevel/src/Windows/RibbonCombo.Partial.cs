using System.CodeDom.Compiler;
using System.Windows;
using Teigha.Runtime;
using Teigha.Core;
using Seltevel.Runtime;

namespace Seltevel.Windows
{
    public partial class RibbonCombo
    {
    }
}
