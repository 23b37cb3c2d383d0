/*
 * Collection-change event arguments that also carry an arbitrary list, stored as given and
 * returned unchanged by ResetItems.
 */
using System.Collections;
using System.Collections.Specialized;

namespace Seltevel.Windows
{
    internal class RibbonNotifyCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        private IList mResetItems;
        public IList ResetItems
        {
            get { return mResetItems; }
        }
        /// <summary>
        /// The one-argument base constructor accepts only the Reset action, and this class adds the
        /// items that plain Reset args cannot hold.
        /// </summary>
        public RibbonNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList resetItems) : base(action)
        {
            mResetItems = resetItems;
        }
    }
}
