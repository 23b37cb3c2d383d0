namespace Seltevel.Windows
{
    public partial class RibbonListButton
    {
        /// <summary>
        /// Gets the items of the list.
        /// </summary>
        public RibbonItemCollection Items
        {
            get
            {
                if (m_items == null)
                    m_items = new RibbonItemCollection();
                return m_items;
            }
        }
    }
}
