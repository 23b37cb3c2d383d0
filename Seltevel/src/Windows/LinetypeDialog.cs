using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Teigha.DatabaseServices;


namespace Seltevel.Windows
{
	public sealed partial class LinetypeDialog
	{

		#region Constructor
		/// <summary>
		/// By default ByBlock/ByLayer entries are offered and no linetype is preselected.
		/// </summary>
		public LinetypeDialog()
		{
			// Initialize our member variables 
			mIncludeByBlockByLayer = true;
			// ObjectId.Null is the default meaning no linetype is preselected; assigning it again
			// later restores that state.
			mLinetype = ObjectId.Null;
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Property used in dialog to show which linetype will be preselected
		/// This property is initialized to be ObjectId.Null
		/// </summary>
		public ObjectId Linetype
		{
			// The value is returned exactly as stored, with no check that it refers to a linetype.
			get
			{
				return mLinetype;
			}
			set
			{
				mLinetype = value;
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

		#endregion Public methods
		#region Data members
		// Data members for our 2 initialized properties
		ObjectId mLinetype;
		bool mIncludeByBlockByLayer;
		#endregion Data members

	}
}
