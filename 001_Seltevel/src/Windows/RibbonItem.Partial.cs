using System;
using System.Runtime.InteropServices;
using Seltevel.Private.Windows;

namespace Seltevel.Windows
{
    public partial class RibbonItem
    {
        string m_text;
        string m_id;
        object m_toolTip;
        string m_imagePath;

        /// <summary>
        /// Makes a new native item; the host keeps this wrapper for it. Each item class has one
        /// such constructor, so Clone can make the same kind.
        /// </summary>
        public RibbonItem()
            : this(NativeMethods.CreateRibbonItem(typeof(RibbonItem)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }

        /// <summary>
        /// Wraps a native item, giving the wrapper the host already keeps for it.
        /// </summary>
        internal static unsafe RibbonItem FromUnmanaged(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
                return null;
            return NonZeroWrapper.wrapNonZero((AcRibbonItem*)unmanagedPointer.ToPointer(), autoDelete) as RibbonItem;
        }

        /// <summary>
        /// Clears the managed state before the wrapper is used.
        /// </summary>
        private void ctorCleanup()
        {
            m_text = null;
            m_id = null;
            m_toolTip = null;
            m_imagePath = null;
            m_imageSource = null;
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; NotifyPropertyChanged(TextPropertyName); }
        }

        public string Id
        {
            get { return m_id; }
            set { m_id = value; NotifyPropertyChanged(IdPropertyName); }
        }

        public object ToolTip
        {
            get { return m_toolTip; }
            set { m_toolTip = value; NotifyPropertyChanged(ToolTipPropertyName); }
        }

        /// <summary>
        /// Gets or sets the path of the small image; setting it loads the image from there.
        /// </summary>
        public string ImagePath
        {
            get { return m_imagePath; }
            set
            {
                m_imagePath = value;
                m_imageSource = string.IsNullOrEmpty(value) ? null : new RibbonImageSource(new Uri(value, UriKind.RelativeOrAbsolute), null);
                NotifyPropertyChanged(ImagePathPropertyName, ImagePropertyName);
            }
        }

        private static unsafe bool getVisible(AcRibbonItem* item) { return NativeMethods.IsRibbonItemVisible(item); }
        private static unsafe void setVisible(AcRibbonItem* item, bool value) { NativeMethods.SetRibbonItemVisible(item, value); }
        private static unsafe double getWidth(AcRibbonItem* item) { return NativeMethods.GetRibbonItemWidth(item); }
        private static unsafe void setWidth(AcRibbonItem* item, double value) { NativeMethods.SetRibbonItemWidth(item, value); }
        private static unsafe bool getIsEnabled(AcRibbonItem* item) { return NativeMethods.IsRibbonItemEnabled(item); }
        private static unsafe void setIsEnabled(AcRibbonItem* item, bool value) { NativeMethods.SetRibbonItemEnabled(item, value); }
    }

    public partial class RibbonCommandItem
    {
        public RibbonCommandItem() : this(NativeMethods.CreateRibbonItem(typeof(RibbonCommandItem)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }
    }

    /// <summary>
    /// Represents a button on the ribbon.
    /// </summary>
    public partial class RibbonButton : RibbonCommandItem
    {
        private protected RibbonButton(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public RibbonButton() : this(NativeMethods.CreateRibbonItem(typeof(RibbonButton)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }
    }

    /// <summary>
    /// Represents a list of items on the ribbon with a current item and a drop-down.
    /// </summary>
    public partial class RibbonList : RibbonCommandItem
    {
        private protected RibbonList(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public event EventHandler DropDownOpened;
        public event EventHandler DropDownClosed;
        public event EventHandler CurrentChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_DropDownOpened(object value0, EventArgs value1)
        {
            EventHandler handler = DropDownOpened;
            if (handler != null)
                handler(value0, value1);
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_DropDownClosed(object value0, EventArgs value1)
        {
            EventHandler handler = DropDownClosed;
            if (handler != null)
                handler(value0, value1);
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_CurrentChanged(object value0, EventArgs value1)
        {
            EventHandler handler = CurrentChanged;
            if (handler != null)
                handler(value0, value1);
        }
    }

    public partial class RibbonCombo
    {
        public RibbonCombo() : this(NativeMethods.CreateRibbonItem(typeof(RibbonCombo)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }
    }

    public partial class RibbonListButton
    {
        public RibbonListButton() : this(NativeMethods.CreateRibbonItem(typeof(RibbonListButton)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }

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

    public partial class RibbonSplitButton
    {
        public RibbonSplitButton() : this(NativeMethods.CreateRibbonItem(typeof(RibbonSplitButton)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }
    }

    public partial class RibbonTextBox
    {
        string m_textValue;

        public RibbonTextBox() : this(NativeMethods.CreateRibbonItem(typeof(RibbonTextBox)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }

        /// <summary>
        /// Gets or sets the text typed in the box.
        /// </summary>
        public string TextValue
        {
            get { return m_textValue; }
            set { m_textValue = value; NotifyPropertyChanged("TextValue"); }
        }
    }

    public partial class RibbonRowBreak
    {
        public RibbonRowBreak() : this(NativeMethods.CreateRibbonItem(typeof(RibbonRowBreak)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }
    }

    public partial class RibbonPanelBreak
    {
        public RibbonPanelBreak() : this(NativeMethods.CreateRibbonItem(typeof(RibbonPanelBreak)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }
    }

    public partial class RibbonRowPanel
    {
        public RibbonRowPanel() : this(NativeMethods.CreateRibbonItem(typeof(RibbonRowPanel)), true)
        {
            NativeMethods.RibbonItemHooks(this);
        }
    }
}
