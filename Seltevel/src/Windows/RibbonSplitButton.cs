/*
 * Wraps a native split button. It adds the Behavior setting, translating between the native and
 * managed behavior enums in both directions. CopyFrom layers Behavior on top of the base copy. The
 * obsolete CurrentItem overloads route through the inherited Current property.
 */
using System;
using System.Linq;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a RibbonSplitButton.
    /// Inherits from <see cref="RibbonListButton"/>.
    /// </summary>
    public partial class RibbonSplitButton : RibbonListButton
    {
        private protected RibbonSplitButton(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// The base properties are copied first. Behavior is copied only when the source is also a
        /// RibbonSplitButton; any other RibbonItem source leaves Behavior unchanged.
        /// </summary>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);

            RibbonSplitButton sbtn = source as RibbonSplitButton;
            if (sbtn != null)
            {
                this.Behavior = sbtn.Behavior;
            }
        }

        /// <summary>
        /// Use Current property instead.
        /// </summary>
        [Obsolete("CurrentItem() method is deprecated; use Current property instead.")]
        public RibbonButton CurrentItem()
        {
            // Throws InvalidCastException if the current item is not a RibbonButton, and returns
            // null if Current is null.
            return (RibbonButton)Current;
        }

        /// <summary>
        /// Use Current property instead.
        /// </summary>
        [Obsolete("CurrentItem() method is deprecated; use Current property instead.")]
        public void CurrentItem(int count)
        {
            // count is used as an index into Items, and the item at that position becomes Current.
            this.Current = this.Items[count];
        }

        internal unsafe AcRibbonSplitButton* GetImpObj()
        {
            return (AcRibbonSplitButton*)(UnmanagedObject.ToPointer());
        }

        /// <summary>
        /// Gets or sets the SplitButton behavior.
        /// </summary>
        public unsafe RibbonSplitButtonBehavior Behavior
        {
            get
            {
                // Maps each native value one to one onto the managed enum. For example,
                // kAcSplitNoFollow gives SplitNoFollow.
                AcRibbonUtils.RibbonSplitButtonBehavior opt = NativeMethods.GetSplitButtonBehavior(GetImpObj());
                RibbonSplitButtonBehavior ret;
                switch (opt)
                {
                case AcRibbonUtils.RibbonSplitButtonBehavior.kAcDropDownFollow:
                    ret = RibbonSplitButtonBehavior.DropDownFollow;
                    break;
                case AcRibbonUtils.RibbonSplitButtonBehavior.kAcDropDownNoFollow:
                    ret = RibbonSplitButtonBehavior.DropDownNoFollow;
                    break;
                case AcRibbonUtils.RibbonSplitButtonBehavior.kAcSplitFollow:
                    ret = RibbonSplitButtonBehavior.SplitFollow;
                    break;
                case AcRibbonUtils.RibbonSplitButtonBehavior.kAcSplitNoFollow:
                    ret = RibbonSplitButtonBehavior.SplitNoFollow;
                    break;
                case AcRibbonUtils.RibbonSplitButtonBehavior.kAcSplitFollowStaticText:
                    ret = RibbonSplitButtonBehavior.SplitFollowStaticText;
                    break;
                // Any native value not listed falls back to DropDownFollow.
                default:
                    ret = RibbonSplitButtonBehavior.DropDownFollow;
                    break;
                }
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                AcRibbonUtils.RibbonSplitButtonBehavior opt;
                // Mirrors the getter's mapping, so a value that is set reads back as the same
                // managed value.
                switch (value)
                {
                case RibbonSplitButtonBehavior.DropDownFollow:
                    opt = AcRibbonUtils.RibbonSplitButtonBehavior.kAcDropDownFollow;
                    break;
                case RibbonSplitButtonBehavior.DropDownNoFollow:
                    opt = AcRibbonUtils.RibbonSplitButtonBehavior.kAcDropDownNoFollow;
                    break;
                case RibbonSplitButtonBehavior.SplitFollow:
                    opt = AcRibbonUtils.RibbonSplitButtonBehavior.kAcSplitFollow;
                    break;
                case RibbonSplitButtonBehavior.SplitNoFollow:
                    opt = AcRibbonUtils.RibbonSplitButtonBehavior.kAcSplitNoFollow;
                    break;
                case RibbonSplitButtonBehavior.SplitFollowStaticText:
                    opt = AcRibbonUtils.RibbonSplitButtonBehavior.kAcSplitFollowStaticText;
                    break;
                // An undefined managed value, such as one cast from an out-of-range integer, is
                // stored natively as kAcDropDownFollow and later reads back as DropDownFollow.
                default:
                    opt = AcRibbonUtils.RibbonSplitButtonBehavior.kAcDropDownFollow;
                    break;
                }
                // Writes straight to the native object. Unlike RibbonPanel's setters, it raises no
                // property-changed notification.
                NativeMethods.SetSplitButtonBehavior(GetImpObj(), opt);
                GC.KeepAlive(this);
            }
        }
    }
}
