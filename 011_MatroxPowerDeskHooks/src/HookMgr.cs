//
//
// Windows features managing. Feature to use can be enable or disable by user.
//
// Note: this component isn't responsible for hooking windows. It setups the hook helper object
//       with adequate behavior.
//
// WARNINGS ON THE DOCUMENTATION IN THE CODE: MaxView documentation apply to all feature
//                                            because classes are all the same.

using System;
using System.Collections;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace Matrox.PowerDesk.Hooks
{
	/// <summary>
	/// Windows hook feature manager provider.
	/// </summary>
	public class HookMgr 
        : System.MarshalByRefObject
        , Matrox.PowerDesk.IStartable
	{
		#region Properties
        public bool HookInstalled 
        {
            get { return mHookInstalled; }
        }

        public WndSaveRestorePos WndSaveRestorePosFeature 
        { 
            get { return mWndSaveRestorePosMgr; }
        }

        public MaxView MaxViewFeature 
        { 
            get { return mMaxViewMgr; }
        }

        public CenterDialog CenterDialogFeature 
        { 
            get { return mCenterDialogMgr; }
        }

        public OpenApplicationOnDisplay OpenApplicationOnDisplayFeature 
        { 
            get { return mOpenApplicationOnDisplayMgr; }
        }

        public WindowShade WindowShadeFeature
        {
            get { return mWindowShadeMgr; }
        }

        public SnapToWindow SnapToWindowFeature
        {
            get { return mSnapToWindowMgr; }
        }

        // False: the features' Output values are output indexes, not output positions.
        public bool UseRelativeOutputPosition
        {
            get { return false; }
        }
		#endregion

		#region Data members
        // Hook manager component
        bool mHookInstalled = false;
        // Features manager
        WndSaveRestorePos mWndSaveRestorePosMgr = null;
        MaxView mMaxViewMgr = null;
        CenterDialog mCenterDialogMgr = null;
        OpenApplicationOnDisplay mOpenApplicationOnDisplayMgr = null;
        WindowShade mWindowShadeMgr = null;
        SnapToWindow mSnapToWindowMgr = null;
		#endregion

        public HookMgr()
		{
            // Create all feature manager
            mMaxViewMgr = MaxView.CreateInstance( this );
            // Every feature constructor reads the registry immediately. UpdateHooks dereferences
            // all six fields, so it must not run until all of them are assigned.
            mWindowShadeMgr = WindowShade.CreateInstance( this );
            mCenterDialogMgr = CenterDialog.CreateInstance( this ); 
			mSnapToWindowMgr = SnapToWindow.CreateInstance( this );
            mWndSaveRestorePosMgr = WndSaveRestorePos.CreateInstance( this );		
			mOpenApplicationOnDisplayMgr = OpenApplicationOnDisplay.CreateInstance( this );	
		}

		/// <summary>
		/// Update hook installation state according to state of all feature. If at least one is activated,
		/// we setup hook else if all disabled we unregister hook.
		/// </summary>
		public void UpdateHooks()
		{
			// The hook is needed while at least one feature is enabled.
			bool setupHook = false;

            // Check if one of feature is enabled
            if  ( mWndSaveRestorePosMgr.Enabled
                || mMaxViewMgr.Enabled
                || mCenterDialogMgr.Enabled
                || mOpenApplicationOnDisplayMgr.Enabled
                || mWindowShadeMgr.Enabled
                || mSnapToWindowMgr.Enabled
                )
            {
                setupHook = true;
            }

            // Update hook installation state if required
            if  ( setupHook && ! mHookInstalled )
            {
                HookProxy.RegisterHooks();
                mHookInstalled = true;
            }
            else if ( ! setupHook && mHookInstalled )
            {
                HookProxy.UnregisterHooks();
                mHookInstalled = false;
            }
		}

        /// <summary>
        /// Process all feature to save it's state in registry
        /// </summary>
        public void SaveAllToRegistry()
        {
            // Each SaveToRegistry creates its own key under the current user hive. A failure to
            // create a key throws and stops the remaining saves.
            mMaxViewMgr.SaveToRegistry();
            mWindowShadeMgr.SaveToRegistry();
            mCenterDialogMgr.SaveToRegistry();
			mSnapToWindowMgr.SaveToRegistry();
            mWndSaveRestorePosMgr.SaveToRegistry();
			mOpenApplicationOnDisplayMgr.SaveToRegistry();
        }

        /// <summary>
        /// Process all feature to update it's state from registry
        /// </summary>
        public void RestoreAllFromRegistry()
        {
            // Each Update reads its own key independently. Enabled flags change without calling
            // UpdateHooks, so the hook state stays as it was until UpdateHooks is called.
            mMaxViewMgr.Update();
            mWindowShadeMgr.Update();
            mCenterDialogMgr.Update();
			mSnapToWindowMgr.Update();
            mWndSaveRestorePosMgr.Update();
			mOpenApplicationOnDisplayMgr.Update();
        }

        #region IStartable
        bool IStartable.Initialize()
        {
            return true;
        }

        bool IStartable.Start()
        {
            // Load desk accessory, this load subclass library. It's result of
            // library initlization
            HookProxy.LoadHooksLibrary();
            UpdateHooks();

            return true;
        }

        void IStartable.Stop()
        {
            // If we have an active hookproxy, we must unregister it.
            if  ( HookInstalled )
            {
                HookProxy.UnregisterHooks();
                mHookInstalled = false;
            }

            // Unload hook desk accessory
            HookProxy.UnloadHooksLibrary();

        }
        #endregion   
    }

    /// <summary>
    /// Class to inherit to have access to some features like state loading
    /// and caching.
    /// </summary>
    public class BasicHookFeature
	{
		#region Data members
        /// <summary>
        /// Enabled's setter calls UpdateHooks on this shared manager.
        /// </summary>
        protected static HookMgr mHookMgr = null;
        private bool mEnabled = false;
        #endregion

		#region Constants
		/// <summary>
		/// This constant is registry path that contains every window features
		/// registry information. Under it there is 3 key normally called:
		/// 
		///			- WndSaveRestorePos (but if more features, need more keys)
		///			- MaxView
		///			- CenterDialog
        ///			- OpenApplicationOnDisplay
		///			- (...)
		/// In each there's "Enabled" dword parameter that tell us if
		/// feature is enabled or not.
		/// </summary>
        protected const string HookFeaturesPath = "Software\\Matrox\\PowerDesk\\Version8\\WindowFeatures\\FeatureData";
		#endregion

		#region Public Methods
        /// <summary>
        /// Basic hook feature constructor
        /// </summary>
        protected BasicHookFeature( HookMgr hookMgr )
        {
            // Initialize component object reference (only first time)
            if  ( mHookMgr == null )
            {
                // The field is static, so every feature shares the first manager passed in, and
                // later constructions leave it unchanged. All features are created by one HookMgr
                // constructor, so they all point to it.
                mHookMgr = hookMgr;
            }

            // Update value from registry
			Update();
        }
        #endregion

        #region Properties
        public bool Enabled
        {
            get { return mEnabled; }
            set 
            {
                // Hooks are recomputed only on an actual change. Setting the same value again does
                // not touch the proxy.
                if ( mEnabled != value )
                {
                    mEnabled = value;
                    mHookMgr.UpdateHooks();
                }
            }
        }
        #endregion

		#region Protected Methods
		/// <summary>
		/// Gets the registry key that represent feature caracteristic
		/// like Enabled...
		/// 
		/// Example of path that can be returned:
		///		HKEY_CURRENT_USER\Software\Matrox\PowerDesk\Version8\WindowFeatures\FeatureData\WndSaveRestorePos
		/// where WndSaveRestorePos is feature name
		/// </summary>
		protected RegistryKey OpenHookFeatureRegistryKey()
		{
			// Reading prefers the per-user hive. The machine hive is a read-only fallback that
			// applies only when the user has no key for this feature at all, not per missing
			// value. Returns null when neither hive has the key.
			string featureName = GetFeatureName();
			string path = HookFeaturesPath + "\\" + featureName;

			// Open feature caracteristic registry key
            RegistryKey result = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( path );

            // If there is no values in current user, open machine values
            if ( result == null )
            {
				result = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( path );
            }

			return result;
		}
		#endregion

        #region Protected Methods
        /// <summary>
        /// Gets the registry key that represent feature caracteristic
        /// like Enabled...
        /// 
        /// Example of path that can be returned:
        ///		HKEY_CURRENT_USER\Software\Matrox\PowerDesk\Version8\WindowFeatures\FeatureData\WndSaveRestorePos
        /// where WndSaveRestorePos is feature name
        /// </summary>
        /// <remarks>
        /// All write need to be done in the CurrentUser hive, but reading can be done
        /// in CurrentUser and if no values are found, we can read in LocalMachine.
        /// </remarks>
        protected RegistryKey CreateHookFeatureRegistryKey()
        {
            string featureName = GetFeatureName();
            string path = HookFeaturesPath + "\\" + featureName;

            // Open feature caracteristic registry key
            RegistryKey result = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( path );

            if  ( result == null )
            {
                // CreateSubKey gives null when the key cannot be opened for writing. An exception
                // is thrown here instead, so callers never see null from this method.
                throw new System.ApplicationException( "Registry key creation or write access open failed." );
            }

            return result;
        }
        #endregion

        #region Public Methods
        /// <summary>
		/// Update this window features manager.
		/// </summary>
		public virtual bool Update()
		{
			RegistryKey featureKey = OpenHookFeatureRegistryKey();
			if ( featureKey != null )
			{
				// The cast unboxes, so the value must be stored as a DWORD. A string or QWORD
				// value under "Enabled" makes the cast throw InvalidCastException.
				int enabled		= (int) featureKey.GetValue("Enabled", 0);

				featureKey.Close();
				
                // Update enabled
                mEnabled	= (enabled == 0) ? false : true;

                return true;
			}

            return false;
		}

		/// <summary>
		/// Save this hook manager feature to registry.
		/// </summary>
		public virtual bool SaveToRegistry()
		{
			// Gets the feature key
			RegistryKey featureKey = CreateHookFeatureRegistryKey();

			// Feature key exist
			if ( featureKey != null )
			{
				int enabled = mEnabled ? 1 : 0;

				// Update features values
				featureKey.SetValue("Enabled",	enabled );

				// Ask for data to be saved in registry NOW
				featureKey.Flush();

				// Close open registry key that we don't need any more
				featureKey.Close();

				return true;
			}

            return false;
		}

		/// <summary>
		/// Gets the short name of hook manager class currently under creation.
		/// This method gets the class information and strip family name from class
		/// name and return it as string.
		/// </summary>
		protected string GetFeatureName()
		{
			// The registry key name comes from the runtime type name, so renaming a feature class
			// moves its settings to a different key. For "A.B.MaxView", LastIndexOf returns 3 and
			// the start is 4, giving "MaxView". With no dot, -1 + 1 gives 0 and the whole name is
			// returned.
			string fullClassName	= this.GetType().ToString();
			int	classNameStart		= fullClassName.LastIndexOf(".") + 1;

			return fullClassName.Substring(classNameStart);
		}
        #endregion
	}


    /// <summary>
    /// Safe Save and Restore Position of Windows
    /// </summary>
    public class WndSaveRestorePos : BasicHookFeature
    {
        /// <summary>
        /// Features are created only through HookMgr, which hands itself to the base constructor.
        /// </summary>
        internal static WndSaveRestorePos CreateInstance( HookMgr hookMgr )
        {
            return new WndSaveRestorePos( hookMgr );
        }

        #region Data members
        ArrayList mExludeList = new ArrayList();
        #endregion

        #region Protected Constructor
        /// <summary>
        /// Constructor set to protected because object is created in hook manager
        /// </summary>
        WndSaveRestorePos( HookMgr hookManager )
            : base( hookManager )
        {
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gets the list of app that are excluded from this feature.
        /// </summary>
        /// <returns>Array of string contaning the excluded app</returns>
        public string[] ApplicationExcludeList
        {
            // Returns a new array each time, so changing it does not change the exclude list.
            get { return (string[])mExludeList.ToArray(typeof(string)); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Add new window that will be ignored by feature.
        /// </summary>
        /// <param name="wndName">Window name</param>
        public void AddExcludeWindow(string wndName)
        {
            // Keeps the list free of duplicates. The comparison is case-sensitive, so "App" and
            // "app" are two entries.
            if  ( ! mExludeList.Contains( wndName ) )
            {
                mExludeList.Add( wndName );
            }
        }

        /// <summary>
        /// Remove a window from the list of window that we are ignoring.
        /// </summary>
        public void RemoveExcludeWindow(string wndName)
        {
            mExludeList.Remove( wndName );
        }

        /// <summary>
        /// Normal max view state information.
        /// </summary>
        public override bool Update()
        {
            RegistryKey featureKey = OpenHookFeatureRegistryKey();
            if ( featureKey != null )
            {
                // Open excluded keys that contains a value for each excluded window
                featureKey = featureKey.OpenSubKey("ExcludeList");

                if  ( featureKey != null )
                {
                    // Clear current exclude list
                    mExludeList.Clear();

                    string[] excludedAppName = featureKey.GetValueNames();
                    foreach ( string appName in excludedAppName )
                    {
                        AddExcludeWindow( appName );
                    }

                    featureKey.Close();
                }
            }

            // The base call is made after the feature values are read and loads Enabled. The
            // method reports true even when no key was found.
            base.Update();
            return true;
        }

        /// <summary>
        /// Save this hook manager feature to registry.
        /// </summary>
        public override bool SaveToRegistry()
        {
            // Gets the feature key
            RegistryKey featureKey = CreateHookFeatureRegistryKey();

            // Feature key exist
            if  ( featureKey != null )
            {
                // Entries are only added or overwritten here. Names already stored under
                // ExcludeList stay there.
                featureKey = featureKey.CreateSubKey("ExcludeList");

                if ( featureKey != null )
                {
                    // Update features values
                    foreach ( string appName in mExludeList )
                    {
                        // Only the name matters on reading. The boolean is written with SetValue's
                        // default kind, as a string.
                        featureKey.SetValue( appName, true );
                    }

                    // Ask for data to be saved in registry NOW
                    featureKey.Flush();

                    // Close open registry key that we don't need any more
                    featureKey.Close();
                }
            }

            base.SaveToRegistry();

            return true;
        }

        #endregion
    }

    /// <summary>
	/// Windows max view feature manager provider.
	/// </summary>
	public class MaxView : BasicHookFeature
	{	
		/// <summary>
		/// Constant that specify where apps should be maximized
		/// </summary>
		public enum MaxViewPolicy
		{
			/// <summary>
			/// The powergui windows are maximized within the display that they appear in.
			/// </summary>
			InDisplay		= 0,

			/// <summary>
			/// The powergui windows are maximized within the output that they appear in.
			/// </summary>
			InOutput		= 1,	

			/// <summary>
			/// The powergui windows are maximized within the parent from which the window 
            /// was opened.
			/// </summary>
			InParentOutput	= 2,

			// Names used by the control panel (the manual display is the chosen Display/Output).
			DisplayOnAllDisplays	= InDisplay,
			DisplayOnManualDisplay	= InOutput,
			Disabled		= 3
		};

        /// <summary>
        /// Features are created only through HookMgr, which hands itself to the base constructor.
        /// </summary>
        internal static MaxView CreateInstance( HookMgr hookMgr )
        {
            return new MaxView( hookMgr );
        }

        #region Data members
        MaxViewPolicy	    mPolicy         = MaxViewPolicy.InParentOutput;
		int					mDisplay		= 1;
		int					mOutput			= 0;
        bool                mProcessShift   = false;
        bool                mProcessControl = false;
        #endregion

        #region Protected Constructor
        /// <summary>
        /// Constructor set to protected because object is created in hook manager
        /// </summary>
        MaxView( HookMgr hookManager )
            : base( hookManager )
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the policy
        /// </summary>
        public MaxViewPolicy Policy
		{
			get { return mPolicy; }
			set { mPolicy = value; }
		}

		/// <summary>
		/// Gets or sets the monitor init state. If window is not on
        /// this monitor, it's centered on it.
        /// </summary>
        public int Display
		{
			get { return mDisplay; }
			set { mDisplay = value; }
		}

		/// <summary>
		/// Gets or sets the Monitor to set the state of
		/// </summary>
        public int Output
        {
			get { return mOutput; }
			set { mOutput = value; }
		}

        /// <summary>
        /// Specify if we process only if SHIFT key pressed
        /// </summary>
        public bool ProcessShift
        {
            get { return mProcessShift; }
            set { mProcessShift = value; }
        }

        /// <summary>
        /// Specify if we process only if CONTROL key pressed
        /// </summary>
        public bool ProcessControl
        {
            get { return mProcessControl; }
            set { mProcessControl = value; }
        }
        #endregion

		#region Public Methods
        /// <summary>
        /// Normal max view state information.
        /// </summary>
        public override bool Update()
        {
            RegistryKey featureKey = OpenHookFeatureRegistryKey();
            if ( featureKey != null )
            {
                int shift               = (int)featureKey.GetValue("ProcessShift", 0);
                int control             = (int)featureKey.GetValue("ProcessControl", 0);

				mOutput					= (int)featureKey.GetValue("Output",	0);
				mDisplay					= (int)featureKey.GetValue("Display",	1);
                // The default is a boxed enum, and a stored DWORD unboxes to this int-based enum.
                // Either way a non-DWORD value throws. Numbers outside the defined members are
                // kept as they are.
                mPolicy                 = (MaxViewPolicy)featureKey.GetValue("Policy", MaxViewPolicy.InParentOutput);

                // Any non-zero DWORD counts as true. Saving writes back only 1 or 0.
                mProcessShift           = (shift == 0) ? false : true;
                mProcessControl         = (control == 0) ? false : true;

				// A stored Display of 0 is read as 1, so after Update, Display is never 0 when the
				// key exists. Without a key, the field keeps its initial 1.
				mDisplay					= ( mDisplay == 0 ) ? 1 : mDisplay;	

                featureKey.Close();
            }

            base.Update();
            return true;
        }

		/// <summary>
		/// Save this hook manager feature to registry.
		/// </summary>
		public override bool SaveToRegistry()
		{
			// Gets the feature key
			RegistryKey featureKey = CreateHookFeatureRegistryKey();

			// Feature key exist
			if ( featureKey != null )
			{
				int shift = mProcessShift ? 1 : 0;
                int control = mProcessControl ? 1 : 0;

				// Update features values
				featureKey.SetValue("Output",		mOutput			);
				featureKey.SetValue("Display",		mDisplay		);
				// The policy is saved as its int so that the unboxing cast in Update can read it
				// back.
				featureKey.SetValue("Policy",		(int)mPolicy	);
				featureKey.SetValue("ProcessShift", shift		);
				featureKey.SetValue("ProcessControl", control	);

				// Ask for data to be saved in registry NOW
				featureKey.Flush();

				// Close open registry key that we don't need any more
				featureKey.Close();
			}

            base.SaveToRegistry();

            return true;
        }
		#endregion
	}

    public class WindowShade : BasicHookFeature
    {
        internal static WindowShade CreateInstance( HookMgr hookMgr )
        {
            return new WindowShade( hookMgr );
        }

        #region Protected Constructor
        /// <summary>
        /// Constructor set to protected because object is created in hook manager
        /// </summary>
        WindowShade( HookMgr hookManager )
            : base( hookManager )
        {
        }
        #endregion

    }


    /// <summary>
	/// Windows center dialog feature manager provider.
	/// </summary>
	public class CenterDialog : BasicHookFeature
    {
		#region Constants
		/// <summary>
		/// Where dialog must be centered
		/// </summary>
		public enum CenterDialog_Policy
		{
			/// <summary>
			/// In the window associated with dialog.
			/// </summary>
			InWindow			= 0,

			/// <summary>
			/// In output where mouse is.
			/// </summary>
			InMouseOutput		= 1,

			/// <summary>
			/// In the parent output of window associated with dialog.
			/// </summary>
            InParentOutput		= 2,

            /// <summary>
            /// In output no matter if window is under mouse or not.
            /// This is usefull when monitor has handle window positionning
            /// over all monitor.
            /// </summary>
            InOutput = 3,

            // Names used by the control panel (the last used monitor is the chosen Display/Output).
            CENTERDIALOG_POLICY_CENTER = InWindow,
            CENTERDIALOG_POLICY_ACTIVE_MONITOR = InMouseOutput,
            CENTERDIALOG_POLICY_PRIMARY_MONITOR = InParentOutput,
            CENTERDIALOG_POLICY_LAST_USED_MONITOR = InOutput,
		};

		#endregion

        internal static CenterDialog CreateInstance( HookMgr hookMgr )
        {
            return new CenterDialog( hookMgr );
        }

        #region Data members
        CenterDialog_Policy	mPolicy	= CenterDialog_Policy.InWindow;
		int					mDisplay	= 1;
		int					mOutput		= 0;
        #endregion

        #region Protected Constructor
        /// <summary>
        /// Constructor set to protected because object is created in hook manager
        /// </summary>
        CenterDialog( HookMgr hookManager )
            : base( hookManager )
        {
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gets or sets Policy about CenterDialog.
        /// </summary>
        public CenterDialog_Policy Policy
        {
            get { return mPolicy; }
            set { mPolicy	= value; }
        }

        /// <summary>
        /// Gets or sets the monitor init state. If window is not on
        /// this monitor, it's centered on it.
        /// </summary>
        public int Display
        {
            get { return mDisplay; }
            set { mDisplay	= value; }
        }

        /// <summary>
        /// Gets or sets the Monitor to set the state of
        /// </summary>
        public int Output
        {
            get { return mOutput; }
            set { mOutput	= value; }
        }
        #endregion

		#region Public Methods
		/// <summary>
		/// Normal max view state information.
		/// </summary>
		public override bool Update()
		{
			RegistryKey featureKey = OpenHookFeatureRegistryKey();
			if ( featureKey != null )
			{
				mDisplay  = (int) featureKey.GetValue("Display", 1);
				mOutput   = (int) featureKey.GetValue("Output",	0);
				// When the key exists but has no Policy value, the default is InMouseOutput. When
				// there is no key at all, the field keeps its initial InWindow.
				mPolicy	= (CenterDialog_Policy) featureKey.GetValue("Policy", 
                    CenterDialog_Policy.InMouseOutput);

				featureKey.Close();
			}

			// This runs whether or not the key was found, so Display is never 0 after Update.
			mDisplay  = ( mDisplay == 0 ) ? 1 : mDisplay;	

			base.Update();
			return true;
		}

		/// <summary>
		/// Save this hook manager feature to registry.
		/// </summary>
		public override bool SaveToRegistry()
		{
			// Gets the feature key
			RegistryKey featureKey = CreateHookFeatureRegistryKey();

			// Feature key exist
			if ( featureKey != null )
			{
				// Update features values
				featureKey.SetValue("Display",	mDisplay);
				featureKey.SetValue("Output",		mOutput);
				featureKey.SetValue("Policy",		(int) mPolicy);

				// Ask for data to be saved in registry NOW
				featureKey.Flush();

				// Close open registry key that we don't need any more
				featureKey.Close();
			}

            base.SaveToRegistry();

            return true;
        }
		#endregion
	}

	/// <summary>
	/// Windows open application on display feature manager provider.
	/// </summary>
	public class OpenApplicationOnDisplay : BasicHookFeature
	{
        internal static OpenApplicationOnDisplay CreateInstance( HookMgr hookMgr )
        {
            return new OpenApplicationOnDisplay( hookMgr );
        }

        #region Data members
        int	mDisplay	= 1;
		int	mOutput		= 0;
        #endregion

        #region Protected Constructor
        /// <summary>
        /// Constructor set to protected because object is created in hook manager
        /// </summary>
        OpenApplicationOnDisplay( HookMgr hookManager )
            : base( hookManager )
        {
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gets or sets the monitor init state. If window is not on
        /// this monitor, it's centered on it.
        /// </summary>
        public int Display
		{
			get { return mDisplay; }
			set { mDisplay	= value; }
		}

		/// <summary>
		/// Gets or sets the Monitor to set the state of
		/// </summary>
		public int Output
		{
			get { return mOutput; }
			set { mOutput	= value; }
		}
        #endregion

		#region Public Methods
		/// <summary>
		/// Normal max view state information.
		/// </summary>
		public override bool Update()
		{
			RegistryKey featureKey = OpenHookFeatureRegistryKey();
			if ( featureKey != null )
			{
				mDisplay  = (int) featureKey.GetValue("Display", 1);
				mOutput   = (int) featureKey.GetValue("Output",	0);

				featureKey.Close();
			}

			// This runs whether or not the key was found, so Display is never 0 after Update.
			mDisplay  = ( mDisplay == 0 ) ? 1 : mDisplay;	

            base.Update();
			return true;
		}

		/// <summary>
		/// Save this hook manager feature to registry.
		/// </summary>
		public override bool SaveToRegistry()
		{
			// Gets the feature key
			RegistryKey featureKey = CreateHookFeatureRegistryKey();

			// Feature key exist
			if ( featureKey != null )
			{
				// Update features values
				featureKey.SetValue("Display",	mDisplay	);
				featureKey.SetValue("Output",		mOutput		);

				// Ask for data to be saved in registry NOW
				featureKey.Flush();

				// Close open registry key that we don't need any more
				featureKey.Close();
			}

            base.SaveToRegistry();

            return true;
        }
        #endregion
    }

    public class SnapToWindow : BasicHookFeature
    {
        internal static SnapToWindow CreateInstance( HookMgr hookMgr )
        {
            return new SnapToWindow( hookMgr );
        }

        #region Data members
        int mTreshold = 10;
        #endregion

        #region Constructor
        SnapToWindow(HookMgr hookManager)
            : base( hookManager )
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the snapping threshold.
        /// </summary>
        public int Threshold
        {
            get { return mTreshold; }
            set { mTreshold = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Normal max view state information.
        /// </summary>
        public override bool Update()
        {
            RegistryKey featureKey = OpenHookFeatureRegistryKey();
            if (featureKey != null)
            {
                // The value name "Treshold" must match what SaveToRegistry writes. Changing the
                // spelling in one place alone loses stored thresholds.
                mTreshold = (int)featureKey.GetValue("Treshold", 10);

                featureKey.Close();
            }

            base.Update();
            return true;
        }

        /// <summary>
        /// Save this hook manager feature to registry.
        /// </summary>
        public override bool SaveToRegistry()
        {
            // Gets the feature key
            RegistryKey featureKey = CreateHookFeatureRegistryKey();

            // Feature key exist
            if (featureKey != null)
            {
                // Update features values
                featureKey.SetValue("Treshold", mTreshold);

                // Ask for data to be saved in registry NOW
                featureKey.Flush();

                // Close open registry key that we don't need any more
                featureKey.Close();
            }

            base.SaveToRegistry();

            return true;
        }
        #endregion
    }
}
