using System.Windows;
using Seltevel.Private.Windows;

namespace Seltevel.Windows
{
    public partial class RibbonPanel
    {
        /// <summary>
        /// Returns the first <see cref="RibbonItem"/> of the panel's source with the identifier,
        /// searching the items inside list buttons when searchSubItems is true.
        /// </summary>
        public RibbonItem FindItem(string id, bool searchSubItems)
        {
            RibbonPanelSource source = Source;
            return source == null ? null : source.FindItem(id, searchSubItems);
        }
    }
}
