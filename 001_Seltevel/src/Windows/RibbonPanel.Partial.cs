using System.Windows;
using Seltevel.Private.Windows;

namespace Seltevel.Windows
{
    public partial class RibbonPanel
    {
    }
}
