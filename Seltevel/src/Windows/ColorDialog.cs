using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Teigha.Colors;


namespace Seltevel.Windows
{
	public sealed partial class ColorDialog
	{
		#region Constructor
		/// <summary>
		/// By default all three tabs are shown, no color is preselected, and ByBlock/ByLayer
		/// entries are offered.
		/// </summary>
		public ColorDialog()
		{
			// Initialize our member variables 
			mIncludeByBlockByLayer = true;
			mColor = null;
			mTabs = ColorTabs.ACITab | ColorTabs.TrueColorTab | ColorTabs.ColorBookTab;
		}
		#endregion

		#region Top secret stuff
		/// <summary>
		/// Replaces the whole tab set, so combine flags to show several tabs; zero selects none.
		/// </summary>
		public void SetDialogTabs(ColorTabs value)
		{
			mTabs = value;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Property used in dialog to show which color will be preselected
		/// This property is initialized to be null
		/// </summary>
		public Teigha.Colors.Color Color
		{
			get
			{
				return mColor;
			}
			set
			{
				mColor = value;
			}
		}

		/// <summary>
		/// This is where we will keep track of whether to show ByBlock/ByLayer
		/// This property will be initialized to true
		/// </summary>
		public bool IncludeByBlockByLayer
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mIncludeByBlockByLayer;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				mIncludeByBlockByLayer = value;
			}
		}

		/// <summary>
		/// Flag values are distinct bits so tabs can be combined with a bitwise OR.
		/// </summary>
		public enum ColorTabs
		{
			ACITab = 0x01,
			TrueColorTab = 0x02,
			ColorBookTab = 0x04,
		}
		#endregion Public methods

		#region Data members
		Teigha.Colors.Color mColor;
		ColorTabs mTabs;
		bool mIncludeByBlockByLayer;
		#endregion Data members
	}
}
