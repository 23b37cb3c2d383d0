using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Teigha.DatabaseServices;


namespace Seltevel.Windows
{
	public sealed partial class LineWeightDialog
	{
		#region Constructor

		/// <summary>
		/// By default ByBlock/ByLayer entries are offered and the preselection is -3.
		/// </summary>
		public LineWeightDialog()
		{
            // Initialize our member variables 
            mIncludeByBlockByLayer = true;
			// unchecked allows the negative constant to be cast to the enum even if no member has
			// that value.
			mLineWeight = unchecked( ( LineWeight ) ( -3 ) );
		}

		#endregion

        #region Public methods
		/// <summary>
		/// Displays the LineWeight Dialog
		/// </summary>
		/// <returns>
		/// System.Windows.Forms.DialogResult.OK if the user
		/// dismissed the dialog by clicking OK,
		/// otherwise System.Windows.Forms.DialogResult.Cancel.
		/// </returns>
		public System.Windows.Forms.DialogResult ShowDialog( )
		{
			// Reading Value throws if ShowModal returns null, so a null result never maps to
			// Cancel.
			bool? result = ShowModal( );
			// Every non-OK outcome, including a false result, collapses to Cancel.
			return ( result.Value ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel );
		}


        /// <summary>
        /// Property used in dialog to show which LineWeight will be preselected
        /// This property is initialized at -3
        /// </summary>
        public LineWeight LineWeight
        {
            get
            {
                return mLineWeight;
            }
            set
            {
                mLineWeight = value;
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
		LineWeight mLineWeight;
		bool mIncludeByBlockByLayer;
		#endregion Data members

	}
}
