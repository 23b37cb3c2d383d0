/*
 * Wraps a native ribbon item in managed objects and exposes its state as properties that raise
 * change notifications. Visibility, enablement and width are read and written straight through the
 * native object, while ShowImage, ShowText and Size are all derived from one native button style.
 * Images are kept on the managed side in a RibbonImageSource. Each setter that raises a
 * notification calls NotifyPropertyChanged, which runs the OnPropertyChanged hook before the
 * PropertyChanged event. RibbonCommandItem adds an ICommand handler and a parameter, and the two
 * event-args classes carry an item or an old/new value pair.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Seltevel.Windows;
using Seltevel.Private.Windows;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Seltevel.Windows
{
    /// <summary>
    /// Provides an item control for use in RibbonItem.
    /// </summary>
    public partial class RibbonItem : Teigha.Runtime.DisposableWrapper, ICloneable, INotifyPropertyChanged
    {
        #region Private Members

        // Cached property names used for change notifications.
        static readonly string IdPropertyName = "Id";
        /// <summary>
        /// Names passed to NotifyPropertyChanged; some setters below pass string literals instead.
        /// </summary>
        static readonly string TextPropertyName = "Text";
        static readonly string ToolTipPropertyName = "ToolTip";
        static readonly string IsVisiblePropertyName = "IsVisible";
        static readonly string ImagePathPropertyName = "ImagePath";
        static readonly string ImagePropertyName = "Image";
        static readonly string LargeImagePropertyName = "LargeImage";
        static readonly string ShowImagePropertyName = "ShowImage";
        static readonly string ShowTextPropertyName = "ShowText";
        static readonly string ItemPropertyName = "Name";
        static readonly string SizePropertyName = "Size";
        
        #endregion
        
        #region Protected Members

        /// <summary>
        /// Backing field for IsInitialized; it is set false first in the constructor and then true
        /// once construction finishes.
        /// </summary>
        protected bool m_IsInitialized;
        /// <summary>
        /// Created lazily by the first Image or LargeImage set, so both getters return null until
        /// then.
        /// </summary>
        protected RibbonImageSource m_imageSource;

        #endregion

        private protected RibbonItem(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
            // Stays false if any step in the try throws, and the finally block then releases the
            // wrapper.
            bool complete = false;
            try
            {
                m_IsInitialized = false;

                ctorCleanup();
                // Setting true raises the Initialized event through NotifyInitialized.
                IsInitialized = true;
                // Keeps the wrapper reachable until the native setup above has completed.
                GC.KeepAlive(this);
                complete = true;
            }
            finally
            {
                if (!complete)
                    base.Dispose(true);
            }
        }


        #region ICloneable Operations

        /// <summary>
        /// The managed properties are copied through their setters, so each one raises its own
        /// notification. ShowImage and ShowText change the native style as a side effect, so the
        /// style is copied last to leave the exact source style in place.
        /// </summary>
        public virtual unsafe void CopyFrom(RibbonItem source)
        {
            Text = source.Text;
            Id = source.Id;
            ToolTip = source.ToolTip;
            ImagePath = source.ImagePath;
            Image = source.Image;
            LargeImage = source.LargeImage;
            ShowImage = source.ShowImage;
            ShowText = source.ShowText;
            // Example: if the source is largeWithHorizontalText, the ShowImage and ShowText steps
            // above leave this item in some other style, and setStyle then restores
            // largeWithHorizontalText.
            AcRibbonItem* pThis = GetImpObj();
            var button = source.GetImpObj();
            AcRibbonUtils.RibbonButtonStyle style = AcRibbonUtilsMethods.getStyle(button);
            AcRibbonUtilsMethods.setStyle(pThis, style);
            GC.KeepAlive(this);
        }

        public RibbonItem Clone()
        {
            // The explicit ICloneable.Clone builds the copy; the cast only changes the static
            // type.
            return ((ICloneable)this).Clone() as RibbonItem;
        }

        private void SafeExecuteCommand()
        {
            // Runs the native command for this item; Dispose calls it before releasing the
            // wrapper.
            RibbonItemMethods.executeCommand(this);
            GC.KeepAlive(this);
        }

        #endregion

        #region Internal Operations

        internal unsafe AcRibbonItem* GetImpObj()
        {
            // Reinterprets the wrapped handle as the native item type; it is valid only while the
            // wrapper holds its unmanaged object.
            return (AcRibbonItem*)UnmanagedObject.ToPointer();
        }
        #endregion

        #region Protected Operations/Overrides

        protected override void DeleteUnmanagedObject()
        {
        }
        #endregion

        #region Public Events
        /// <summary>
        /// RibbonItem Initialized Event
        /// </summary>
        /// <remarks>OnInitialized Method calls the InitializedEvent handler.</remarks>
        public event System.EventHandler Initialized;

        #endregion    
        #region Protected Event Handlers
        /// <summary>
        /// Overridable hook that runs before the PropertyChanged event is raised; it does nothing
        /// here.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
        }

        #region InitializedEvent handler

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_Initialized(object value0, System.EventArgs value1)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot null it out.
            System.EventHandler handler = Initialized;
            if (handler != null)
                handler(value0, value1);
        }
        #endregion
        #region PropertyChangedEvent handler

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Same local-copy pattern as raise_Initialized; it is virtual, so derived classes can
            // change how PropertyChanged is raised.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(value0, value1);
        }
        #endregion 

        #endregion

        #region Internal Event Notifications

        internal void NotifyInitialized()
        {
            raise_Initialized(this, new System.EventArgs());
        }

        /// <summary>
        /// Raises two notifications in order, first for propertyName and then for propertyName2.
        /// </summary>
        internal void NotifyPropertyChanged(string propertyName, string propertyName2)
        {
            NotifyPropertyChanged(propertyName);
            NotifyPropertyChanged(propertyName2);
        }

        internal void NotifyPropertyChanged(string propertyName)
        {
            // The hook runs first, so an override of OnPropertyChanged sees the change before any
            // event subscriber does.
            OnPropertyChanged(propertyName);
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        object ICloneable.Clone()
        {
            // Creates an instance of the runtime type, which must have a public parameterless
            // constructor or Activator throws MissingMethodException. CopyFrom then fills the new
            // instance, including its native style.
            RibbonItem retVal = (RibbonItem) Activator.CreateInstance(GetType());
            retVal.CopyFrom(this);
            return retVal;
        }

        #region Public Properties
        
        /// <summary>
        /// Gets or sets a value indicating whether item is visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if the item is visible; otherwise, <c>false</c>.
        /// </value>
        public unsafe bool IsVisible
        {
            // The bool is marshaled as a single byte across the interop boundary.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Read from the native object on every access and not cached.
                bool visible = getVisible(GetImpObj());
                GC.KeepAlive(this);
                return visible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The notification is raised for every set, even when the value does not change.
                setVisible(GetImpObj(), value);
                NotifyPropertyChanged(IsVisiblePropertyName);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this item is initialized.
        /// </summary>
        /// <value>
        /// This item is <see langword="true"/> if this item is
        /// initialized; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsInitialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_IsInitialized; }
            [param: MarshalAs(UnmanagedType.U1)]
            internal set
            {
                // Only a true value raises Initialized; setting false just stores it.
                m_IsInitialized = value;
                if (value)
                    NotifyInitialized();
            }
        }

        /// <summary>
        /// Gets the image source.
        /// </summary>
        /// <value>The image source.</value>
        public ImageSource Image
        {
            get 
            {
                // Reading the field once into a local avoids a second field read between the null
                // check and the use.
                RibbonImageSource theSource = m_imageSource;
                if (theSource == null)
                    return null;
                return theSource.Image;
            }
            set
            {
                // The first Image or LargeImage set creates the shared RibbonImageSource that both
                // properties use.
                if (m_imageSource == null)
                    m_imageSource = new RibbonImageSource();
                m_imageSource.Image = value;
                NotifyPropertyChanged(ImagePropertyName);
            }
        }

        /// <summary>
        /// Gets the large image source.
        /// </summary>
        /// <value>The image source.</value>
        public ImageSource LargeImage
        {
            get 
            {
                RibbonImageSource theSource = m_imageSource;
                if (theSource == null)
                    return null;
                return theSource.LargeImage;
            }
            set
            {
                if (m_imageSource == null)
                    m_imageSource = new RibbonImageSource();
                m_imageSource.LargeImage = value;
                NotifyPropertyChanged(LargeImagePropertyName);
            }
        }
        
        /// <summary>
        /// Gets or sets the rendered width of the button.
        /// </summary>
        /// <value>The button width.</value>
        public unsafe double Width
        {
            get
            {
                // Width is a native value only; unlike most setters here, the setter raises no
                // change notification.
                double width = getWidth(GetImpObj());
                GC.KeepAlive(this);
                return width;
            }
            set
            {
                setWidth(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="RibbonItem"/> is enabled.
        /// </summary>
        /// <value>
        /// This item is <see langword="true"/> if enabled; otherwise, <see langword="false"/>.
        /// </value>
        public unsafe bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool isEnabled = getIsEnabled(GetImpObj());
                GC.KeepAlive(this);
                return isEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The literal "IsEnabled" is the notified property name, as no cached constant
                // exists for it.
                setIsEnabled(GetImpObj(), value);
                NotifyPropertyChanged("IsEnabled");
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sets the display image.
        /// </summary>
        /// <value>
        /// This item is <see langword="true"/> if the image is displayed; otherwise, <see langword="false"/>.
        /// </value>
        public unsafe bool ShowImage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                // Any style other than textOnly counts as showing an image.
                if (AcRibbonUtilsMethods.getStyle(GetImpObj()) != AcRibbonUtils.RibbonButtonStyle.textOnly)
                {
                    GC.KeepAlive(this);
                    return true;
                }

                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value)
                {
                    // Setting true changes nothing and raises nothing if an image is already
                    // shown.
                    if (AcRibbonUtilsMethods.getStyle(GetImpObj()) != AcRibbonUtils.RibbonButtonStyle.textOnly)
                        return; //Already true

                    // Moving from textOnly always lands on smallWithText, whatever size the item
                    // had before.
                    AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.smallWithText);
                }
                else          
                {
                    if (AcRibbonUtilsMethods.getStyle(GetImpObj()) == AcRibbonUtils.RibbonButtonStyle.textOnly)
                    {
                        GC.KeepAlive(this);
                        return; //Already false
                    }

                    // Example: largeWithText becomes textOnly here, and Size then reports Standard
                    // because textOnly is a standard-size style.
                    AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.textOnly);
                }

                NotifyPropertyChanged("ShowImage");
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sets the display text.
        /// </summary>
        /// <value>
        /// This item is <see langword="true"/> if the text is displayed; otherwise, <see langword="false"/>.
        /// </value>
        public unsafe bool ShowText
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {
                // Four styles count as showing text; smallWithoutText, largeWithoutText and any
                // other value read as false.
                AcRibbonUtils.RibbonButtonStyle style = AcRibbonUtilsMethods.getStyle(GetImpObj());
                if (style != AcRibbonUtils.RibbonButtonStyle.largeWithHorizontalText
                    && style != AcRibbonUtils.RibbonButtonStyle.largeWithText
                    && style != AcRibbonUtils.RibbonButtonStyle.smallWithText
                    && style != AcRibbonUtils.RibbonButtonStyle.textOnly)
                {
                    GC.KeepAlive(this);
                    return false;
                }

                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value)
                {
                    AcRibbonUtils.RibbonButtonStyle style = AcRibbonUtilsMethods.getStyle(GetImpObj());
                    // Only the two without-text styles have a with-text partner here; every other
                    // style is treated as already showing text, with no change and no
                    // notification.
                    if (style == AcRibbonUtils.RibbonButtonStyle.smallWithoutText)
                        AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.smallWithText);
                    else if (style == AcRibbonUtils.RibbonButtonStyle.largeWithoutText)
                        AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.largeWithText);
                    else
                        return; //Already true
                }
                else
                {
                    AcRibbonUtils.RibbonButtonStyle style = AcRibbonUtilsMethods.getStyle(GetImpObj());
                    // Both large text styles map to largeWithoutText, so largeWithHorizontalText
                    // is not restored by a later ShowText = true, which gives largeWithText.
                    if (style == AcRibbonUtils.RibbonButtonStyle.largeWithHorizontalText
                        || style == AcRibbonUtils.RibbonButtonStyle.largeWithText)
                        AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.largeWithoutText);
                    else if (style == AcRibbonUtils.RibbonButtonStyle.smallWithText)
                        AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.smallWithoutText);
                    else
                    {
                        // This branch covers textOnly as well, which is left unchanged, so
                        // ShowText still reads true after setting it to false.
                        GC.KeepAlive(this);
                        return; // Already false;
                    }
                }

                NotifyPropertyChanged("ShowText");
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the item size.
        /// </summary>
        /// <value>The item sizes</value>
        public unsafe RibbonItemSize Size
        {
            get
            {
                // Size has no native field of its own and is derived from the button style.
                switch (AcRibbonUtilsMethods.getStyle(GetImpObj()))
                {
                    case AcRibbonUtils.RibbonButtonStyle.largeWithHorizontalText:
                    case AcRibbonUtils.RibbonButtonStyle.largeWithText: 
                    case AcRibbonUtils.RibbonButtonStyle.largeWithoutText: 
                        { GC.KeepAlive(this); return RibbonItemSize.Large; }
                    case AcRibbonUtils.RibbonButtonStyle.smallWithText: 
                    case AcRibbonUtils.RibbonButtonStyle.smallWithoutText: 
                    case AcRibbonUtils.RibbonButtonStyle.textOnly: 
                        { GC.KeepAlive(this); return RibbonItemSize.Standard; }
                    // Styles outside the listed six are reported as Standard.
                    default:
                        { GC.KeepAlive(this); return RibbonItemSize.Standard; }
                }
            }
            set
            {
                // Setting the current size is a no-op with no notification.
                if (value != Size)
                {
                    if (value == RibbonItemSize.Large)
                    {
                        // ShowText is read before the style changes, so text visibility survives
                        // the resize. Example: textOnly set to Large gives largeWithText, which
                        // also turns the image back on.
                        if (ShowText)
                            AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.largeWithText);
                        else
                            AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.largeWithoutText);
                    }
                    else
                    {
                        // Example: largeWithoutText set to Standard gives smallWithoutText.
                        if (ShowText)
                            AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.smallWithText);
                        else
                            AcRibbonUtilsMethods.setStyle(GetImpObj(), AcRibbonUtils.RibbonButtonStyle.smallWithoutText);
                    }
                    NotifyPropertyChanged(SizePropertyName);
                    GC.KeepAlive(this);
                }
            }
        }

        #endregion

        #region PropertyChanged

        /// <summary>
        /// Virtual field-like event; raise_PropertyChanged invokes it after OnPropertyChanged.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Lets the method's exception handling also cover corrupted-state exceptions from native
        /// code on .NET Framework.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finalizer path (disposing false) skips the command and only releases through the
            // base class.
            if (!disposing)
            {
                base.Dispose(false);
            }
            else
            {
                try
                {
                    // When disposing explicitly, the native command runs first, and the finally
                    // block releases the wrapper even if the command throws.
                    SafeExecuteCommand();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Provides data for the item event.
    /// </summary>
    public class RibbonItemEventArgs : EventArgs
    {
        #region Private Fields

        /// <summary>
        /// The item is not validated and can be replaced later through Item.
        /// </summary>
        private RibbonItem mRibbonItem;
        #endregion

        #region Constructors

        internal RibbonItemEventArgs(RibbonItem item)
        {
            // The reference is stored as given, including null.
            mRibbonItem = item;
        }
        #endregion

        #region Public Properties

        public RibbonItem Item
        {
            get { return mRibbonItem; }
            // Public setter, so a handler can change the item seen by later handlers of the same
            // event.
            set { mRibbonItem = value; }
        }
        #endregion
    }

    /// <summary>
    /// Holds data for the <see cref="RibbonItem.PropertyChanged"></see> event.
    /// </summary>
    public class RibbonPropertyChangedEventArgs : EventArgs
    {
        #region Private Fields
        private Object mNewValue;
        private Object mOldValue;
        #endregion

        #region Public

        /// <summary>
        /// Construction delegates to Init, which can also reassign both values on an existing
        /// instance.
        /// </summary>
        internal RibbonPropertyChangedEventArgs(Object oldValue, Object newValue)
        {
            Init(oldValue, newValue);
        }
        #endregion

        #region Public Properties

        public Object NewValue
        {
            get
            {
                return mNewValue;
            }
        }

        public Object OldValue
        {
            get
            {
                return mOldValue;
            }
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// Both values are stored as given without comparison; equal or null values are kept as
        /// they are.
        /// </summary>
        internal void Init(Object oldValue, Object newValue)
        {
            mOldValue = oldValue;
            mNewValue = newValue;
        }
        #endregion
    }

    /// <summary>
    /// Provides support for command invocation through an <see cref="System.Windows.Input.ICommand"/>.
    /// </summary>
    public class RibbonCommandItem : RibbonItem
    {
        #region Members

        /// <summary>
        /// No member shown assigns this field, so CommandHandler returns null unless a derived
        /// class sets it.
        /// </summary>
        protected System.Windows.Input.ICommand m_commandHandler = null;
        /// <summary>
        /// The stored value is never passed to the command; ExecuteCommand passes the item itself.
        /// </summary>
        protected Object m_commandParam = null;
        private System.ValueType m_commandHandlerDelegate;

        #endregion

        /// <summary>
        /// Adds no setup of its own; construction, including the Initialized notification, happens
        /// in RibbonItem.
        /// </summary>
        private protected RibbonCommandItem(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        #region ICloneable Operations
        public override void CopyFrom(RibbonItem source)
        {
            // The base copy runs first, including the native style; the parameter is copied only
            // when the source is also a RibbonCommandItem, and CommandHandler is never copied.
            base.CopyFrom(source);
            RibbonCommandItem rcmd = source as RibbonCommandItem;
            if (rcmd != null)
                CommandParameter = rcmd.CommandParameter;
        }
        #endregion

        #region Private Operations

        /// <summary>
        /// Has the same signature as ExecuteCommand, so that method can be bound to it.
        /// </summary>
        private unsafe delegate void CommandHandlerDelegate(AcRibbonItem* sender, void* param);

        private static unsafe void ExecuteCommand(AcRibbonItem* sender, void* param)
        {
            // The native sender is turned into a managed object, and the command runs only when
            // that object is a RibbonCommandItem with a handler whose CanExecute accepts it. The
            // item, not CommandParameter, is what Execute receives.
            RibbonCommandItem cmd = NonZeroWrapper.wrapNonZero(sender, false) as RibbonCommandItem;
            if (cmd != null && cmd.CommandHandler != null && cmd.CommandHandler.CanExecute(cmd))
                cmd.CommandHandler.Execute(cmd);
        }
        #endregion
        #region Internal Operations

        /// <summary>
        /// Returns the same handle as RibbonItem.GetImpObj, typed as the command item; calls
        /// through a RibbonItem-typed reference still get the base version.
        /// </summary>
        internal unsafe AcRibbonCommandItem* GetImpObj()
        {
            return (AcRibbonCommandItem*)UnmanagedObject.ToPointer();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets interface for the a CommandManager's ICommand to handle "Command" style
        /// user-interactions.
        /// </summary>
        /// <value>The command manager.</value>
        public virtual System.Windows.Input.ICommand CommandHandler
        {
            // Read-only here; a derived class can override it to supply a handler.
            get { return m_commandHandler; }
        }

        /// <summary>
        /// Get items command parameter
        /// </summary>
        /// <value>The command parameter</value>
        public virtual System.Object CommandParameter
        {
            get { return m_commandParam; }
            set
            {
                // Every set raises the notification, even if the same value is assigned again.
                m_commandParam = value;
                NotifyPropertyChanged("CommandParameter");
            }
        }

        #endregion
    }
}
