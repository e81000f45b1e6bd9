/*
 * Shows a system together with its applications and modules as a checkable tree, and permanently
 * deletes the system and the checked items when the user confirms. On load, a background worker
 * queries the active systems, and the applications and modules of the chosen system number. It
 * builds a tree of SystemTreeEntity nodes from them. The completion handler hands that tree to
 * treeListView and expands the top-level rows. Whether each child starts checked, and whether the
 * user may change it, depends on how many systems share it and on its number range. The delete
 * button passes the system number and the root nodes to a second worker; a null worker result
 * closes the dialog with DialogResult true, otherwise the back-end messages are shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ApplicationMViewModel;
using NORSAVAN.ModuleMViewModel;
using NORSAVAN.SystemMViewModel;

namespace WPF.SystemM
{
	/// <summary>
	/// Interaction logic for SystemDeleteTreeView.xaml
	/// </summary>
	public partial class SystemDeleteTreeView : Window
	{
		/// <summary>
		/// Defaults to 0. The constructor sets it before InitializeComponent, and Loaded passes its
		/// value to the worker as an argument.
		/// </summary>
		public static readonly DependencyProperty SystemNumberProperty = DependencyProperty.Register("SystemNumber",
			typeof(int), typeof(SystemDeleteTreeView), new UIPropertyMetadata(0));

		/// <summary>
		/// Set true when either background worker starts and false in each completion handler.
		/// </summary>
		public static readonly DependencyProperty IsWorkingProperty = DependencyProperty.Register("IsWorking",
			typeof(bool), typeof(SystemDeleteTreeView), new UIPropertyMetadata(false));

		/// <summary>
		/// Filled by LoadApplications on the UI thread via Dispatcher.Invoke, then read by
		/// LoadNormalChildren on the worker thread.
		/// </summary>
		private List<AB_ApplicationEntity> _ApplicaitonEntitiesCollection;

		private List<AB_ModuleEntity> _ModuleEntitiesCollection;
		/// <summary>
		/// All systems returned by LoadSystem; used both to pick the root and to turn system
		/// numbers into names in the _Check methods.
		/// </summary>
		private List<AB_SystemEntity> _systems;

		/// <summary>
		/// Set by node_PropertyChanged when a node reports a real checked change.
		/// </summary>
		private bool IsDirty;

		private SystemMViewModel _SystemMVM;
		private ApplicationMViewModel _ApplicationMVM;
		private ModuleMViewModel _ModuleMVM;

		/// <summary>
		/// Created on first use; the same instance serves loading, the shared-system checks and the
		/// delete.
		/// </summary>
		private SystemMViewModel ap_SystemMVM
		{
			get { return _SystemMVM ?? ( _SystemMVM = new SystemMViewModel() ); }
		}

		private ApplicationMViewModel ap_ApplicationMVM
		{
			get { return _ApplicationMVM ?? ( _ApplicationMVM = new ApplicationMViewModel() ); }
		}

		private ModuleMViewModel ap_ModuleMVM
		{
			get { return _ModuleMVM ?? ( _ModuleMVM = new ModuleMViewModel() ); }
		}

		public int SystemNumber
		{
			get { return (int) GetValue( SystemNumberProperty ); }
			set { SetValue( SystemNumberProperty, value ); }
		}

		public ObservableCollection<SystemTreeEntity> Items { get; set; }

		public bool IsWorking
		{
			get { return (bool) GetValue( IsWorkingProperty ); }
			set { SetValue( IsWorkingProperty, value ); }
		}

		public SystemDeleteTreeView( int SysNumber )
		{
			SystemNumber = SysNumber;
			InitializeComponent();
		}

		/// <summary>
		/// DataContext is the window itself, so XAML bindings resolve against its properties.
		/// SystemNumber is passed as the worker argument because the worker thread cannot call
		/// GetValue on this window.
		/// </summary>
		private void WindowControl_Loaded( object sender, RoutedEventArgs e )
		{
			DataContext = this;
			IsWorking = true;
			SpinnerWithLabel.ap_Spinner.ap_Color = Brushes.Black;
			var worker = new BackgroundWorker();
			worker.DoWork += backgroundWorker1_DoWork;
			worker.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
			worker.RunWorkerAsync( SystemNumber );
		}

		/// <summary>
		/// Runs on the worker thread. LoadSystem must come first because the _Check methods match
		/// against _systems. Only a system whose number equals the argument becomes a root; if none
		/// matches, the result is an empty collection.
		/// </summary>
		private void backgroundWorker1_DoWork( object sender, DoWorkEventArgs e )
		{
			var systemNumber = (int) e.Argument;

			LoadSystem();
			LoadApplications( systemNumber );
			LoadModules( systemNumber );

			Items = new ObservableCollection<SystemTreeEntity>();
			SystemTreeEntity parent = null;
			if ( _systems.Count > 0 )
			{
				foreach ( AB_SystemEntity sys in _systems )
				{
					if ( sys.SystemNumber == systemNumber )
					{
						// The root starts checked (IsCheckedConvert("Include") is true) at level 1
						// with no parent, and is locked so the system itself cannot be unchecked.
						parent = new SystemTreeEntity( sys.SystemNumber, sys.SystemName, sys.SystemDescription,
							sys.SystemName, "System", sys.ap_UniqueKey, 1, IsCheckedConvert( "Include" ), null, null )
						{ IsChangeable = false };
						parent.PropertyChanged += node_PropertyChanged;
						Items.Add( parent );
						LoadChildren( parent, systemNumber );
						NotifyPropChanged( "Items" );
					}
				}
			}

			e.Result = Items;
		}

		private void backgroundWorker1_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// If DoWork threw, e.Error is set and ItemsSource is left unchanged.
			if ( treeListView != null )
			{
				var copyItems = e.Error == null ? e.Result as ObservableCollection<SystemTreeEntity> : null;
				if ( copyItems != null )
				{
					treeListView.ItemsSource = copyItems;
					// Forces container generation so ContainerFromItem below returns TreeViewItems
					// instead of null; without it no row would expand.
					treeListView.UpdateLayout();
				}

				// Only top-level containers are expanded; deeper levels keep their default state.
				foreach ( TreeViewItem item in
					treeListView.Items.Cast<object>()
						.Select(
							item => treeListView.ItemContainerGenerator.ContainerFromItem( item ) as TreeViewItem ) )
				{
					if ( item != null ) item.IsExpanded = true;
				}
			}
			IsWorking = false;
		}

		/// <summary>
		/// Fetches up to 999 system records. Dispatcher.Invoke blocks the worker until _systems is
		/// assigned on the UI thread, so later steps see the list.
		/// </summary>
		private void LoadSystem()
		{
			var systemEntityQry = new AB_SystemEntity { ActiveFlag = "A" };
			AB_SelectReturnArgs<AB_SystemEntity> sysRetArgs =
				(AB_SelectReturnArgs<AB_SystemEntity>) ap_SystemMVM.am_Select( new AB_SelectInputArgs<AB_SystemEntity>( "FWSY", AB_SearchMethods.Query,
					systemEntityQry, systemEntityQry.am_BuildDefaultQuery( AB_BuildQueryOptions.IgnoreActiveFlag ),
					999, true ) );

			this.Dispatcher.Invoke( (Action) ( () =>
			{
				_systems = new List<AB_SystemEntity>( sysRetArgs.ap_RecordSet );
			} ) );
		}

		/// <summary>
		/// Queries active applications of the given system with no practical record limit
		/// (int.MaxValue).
		/// </summary>
		private void LoadApplications( int systemNumber )
		{
			var appEntityQry = new AB_ApplicationEntity { ActiveFlag = "A", SystemNumber = systemNumber };

			var adras = ap_ApplicationMVM.am_Select(
				new AB_SelectInputArgs<AB_ApplicationEntity>( "FWAPV01SY", AB_SearchMethods.Query, appEntityQry,
					appEntityQry.am_BuildDefaultQuery(), int.MaxValue, true ) ) as AB_SelectReturnArgs<AB_ApplicationEntity>;

			this.Dispatcher.Invoke(
				(Action) ( () => { _ApplicaitonEntitiesCollection = new List<AB_ApplicationEntity>( (IEnumerable<AB_ApplicationEntity>) adras.ap_OutputRecords ); } ) );
		}

		/// <summary>
		/// Queries active modules of the given system the same way as LoadApplications.
		/// </summary>
		private void LoadModules( int systemNumber )
		{
			var modEntityQry = new AB_ModuleEntity { ActiveFlag = "A", SystemNumber = systemNumber };

			var mdras = ap_ModuleMVM.am_Select(
				new AB_SelectInputArgs<AB_ModuleEntity>( "FWMDV01SY", AB_SearchMethods.Query, modEntityQry,
					modEntityQry.am_BuildDefaultQuery(), int.MaxValue, true ) ) as AB_SelectReturnArgs<AB_ModuleEntity>;

			this.Dispatcher.Invoke(
				(Action) ( () => { _ModuleEntitiesCollection = new List<AB_ModuleEntity>( (IEnumerable<AB_ModuleEntity>) mdras.ap_OutputRecords ); } ) );
		}

		/// <summary>
		/// Application and Module nodes hit no case in LoadNormalChildren, so the recursion stops
		/// at level 2 and only marks them as loaded.
		/// </summary>
		private void LoadChildren( SystemTreeEntity parent, int systemNumber )
		{
			LoadNormalChildren( parent, systemNumber );
			parent.ChildrenLoaded = true;
		}

		/// <summary>
		/// For each application and module, the node starts unchecked and locked when it belongs to
		/// more than one known system, or when the system number is below 90000000 and the item
		/// number is 90000000 or above. Otherwise it starts checked and changeable. Example: system
		/// 1200 with application 90000015 used nowhere else gives an unchecked, locked node; system
		/// 90000001 with the same application gives a checked one.
		/// </summary>
		private void LoadNormalChildren( SystemTreeEntity parent, int systemNumber )
		{
			switch ( parent.ObjectType )
			{
				case "System":
				{
					string comments = "";
					string SystemList = "";
					foreach ( AB_ApplicationEntity value in _ApplicaitonEntitiesCollection )
					{
						// Reset per item; the first name is appended to null, which C#
						// concatenates as an empty string, so names join as "A, B".
						SystemList = null;
						List<string> sysList = _CheckApplicationinOtherSystems( value );
						foreach ( string s in sysList )
						{
							if ( String.IsNullOrWhiteSpace( SystemList ) )
							{
								SystemList += s;
							}
							else
							{
								SystemList = SystemList + ", " + s;
							}
						}
						// Chooses the text shown beside the node; it uses the same tests as the
						// checked and changeable flags below.
						if ( sysList.Count > 1 )
						{
							comments = "Only Application Reference will be Deleted. Application is part of other Systems.";
						}
						else if ( systemNumber < 90000000 && value.ApplicationNumber >= 90000000 )
						{
							comments = "Only Application Reference will be Deleted. This is an Accelerator Application";
						}
						else
						{
							comments = "Reference and Application will be Deleted";
						}
						var node = new SystemTreeEntity(
							value.ApplicationNumber,
							value.ApplicationName,
							value.ApplicationDescription,
							SystemList,
							"Application",
							value.ap_UniqueKey,
							2,
							( sysList.Count > 1 || ( systemNumber < 90000000 && value.ApplicationNumber >= 90000000 ) ? false : true ),
							parent,
							comments )
						{
							// The root is always checked at this point, so OriginalIsChecked is
							// true for every child; locked, unchecked children therefore report
							// IsChanged as true.
							IsChangeable = ( sysList.Count > 1 || ( systemNumber < 90000000 && value.ApplicationNumber >= 90000000 ) ? false : true ),
							OriginalIsChecked = ( parent.IsChecked == true )
						};
						node.PropertyChanged += node_PropertyChanged;
						parent.Children.Add( node );
						LoadChildren( node, systemNumber );
					}
					// Modules follow the same rule and comment scheme as applications, attached
					// directly under the system node.
					comments = "";
					foreach ( AB_ModuleEntity value in _ModuleEntitiesCollection )
					{
						SystemList = null;
						List<string> sysList = _CheckModulesinOtherSystems( value );
						foreach ( string s in sysList )
						{
							if ( String.IsNullOrWhiteSpace( SystemList ) )
							{
								SystemList += s;
							}
							else
							{
								SystemList = SystemList + ", " + s;
							}
						}
						if ( sysList.Count > 1 )
						{
							comments = "Only Module Reference will be Deleted. Module is part of other Systems.";
						}
						else if ( systemNumber < 90000000 && value.ModuleNumber >= 90000000 )
						{
							comments = "Only Module Reference will be Deleted. This is an Accelerator Module";
						}
						else
						{
							comments = "Reference and Module will be Deleted";
						}
						var node = new SystemTreeEntity(
							value.ModuleNumber,
							value.ModuleName,
							value.ModuleDescription,
							SystemList,
							"Module",
							value.ap_UniqueKey,
							2,
							( sysList.Count > 1 || ( systemNumber < 90000000 && value.ModuleNumber >= 90000000 ) ? false : true ),
							parent,
							comments
							)
						{ IsChangeable = ( sysList.Count > 1 || ( systemNumber < 90000000 && value.ModuleNumber >= 90000000 ) ? false : true ), OriginalIsChecked = ( parent.IsChecked == true ) };
						node.PropertyChanged += node_PropertyChanged;
						parent.Children.Add( node );
						LoadChildren( node, systemNumber );
					}
				}
					break;
			}
		}

		/// <summary>
		/// Sends the application number as the input text of a "GetSystemsforApplication" request,
		/// then maps each returned system number to its name through _systems. A returned system
		/// absent from _systems adds nothing, so the count reflects only loaded systems.
		/// </summary>
		public List<string> _CheckApplicationinOtherSystems( AB_ApplicationEntity appEntity )
		{
			var systemList = new List<string>();
			var sysRootEntity = new AB_SystemEntity();
			var imputArgs = new AB_ProcessRequestInputArgs<AB_SystemEntity>( "GetSystemsforApplication", sysRootEntity, false,
				false );
			imputArgs.ap_InputXML = appEntity.ApplicationNumber.ToString();
			AB_ProcessRequestReturnArgs os = ap_SystemMVM.am_ProcessRequest( imputArgs );
			systemList.Clear();
			if ( os.ap_OutputRecords.Count > 0 )
			{
				foreach ( AB_SystemEntity sys in os.ap_OutputRecords )
				{
					foreach ( AB_SystemEntity AB_SystemEntity in _systems )
					{
						if ( sys.SystemNumber == AB_SystemEntity.SystemNumber )
						{
							systemList.Add( AB_SystemEntity.SystemName );
						}
					}
				}
			}

			return systemList;
		}

		/// <summary>
		/// Same lookup as _CheckApplicationinOtherSystems, using the "GetSystemsforModule" request
		/// and the module number.
		/// </summary>
		public List<string> _CheckModulesinOtherSystems( AB_ModuleEntity modEntity )
		{
			var systemList = new List<string>();
			var sysRootEntity = new AB_SystemEntity();
			var imputArgs = new AB_ProcessRequestInputArgs<AB_SystemEntity>( "GetSystemsforModule", sysRootEntity, false,
				false );
			imputArgs.ap_InputXML = modEntity.ModuleNumber.ToString();
			AB_ProcessRequestReturnArgs os = ap_SystemMVM.am_ProcessRequest( imputArgs );
			systemList.Clear();
			if ( os.ap_OutputRecords.Count > 0 )
			{
				foreach ( AB_SystemEntity sys in os.ap_OutputRecords )
				{
					foreach ( AB_SystemEntity AB_SystemEntity in _systems )
					{
						if ( sys.SystemNumber == AB_SystemEntity.SystemNumber )
						{
							systemList.Add( AB_SystemEntity.SystemName );
						}
					}
				}
			}

			return systemList;
		}

		/// <summary>
		/// True only for the exact text "Include".
		/// </summary>
		private static bool IsCheckedConvert( string includeExclude )
		{
			return includeExclude == "Include";
		}

		/// <summary>
		/// Any sender that is not a tree node sets IsDirty. A node sets it only when its IsChecked
		/// is not partial (null) and differs from its original value.
		/// </summary>
		private void node_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			if ( sender is SystemTreeEntity )
			{
				var s = sender as SystemTreeEntity;
				if ( s.IsChecked == null || s.IsChanged == false ) return;
			}

			IsDirty = true;
		}

		/// <summary>
		/// Raises this window's PropertyChanged only when a handler is attached.
		/// </summary>
		private void NotifyPropChanged( string name )
		{
			if ( PropertyChanged != null )
			{
				PropertyChanged( this, new PropertyChangedEventArgs( name ) );
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Reads the root nodes from the control on the UI thread before clearing ItemsSource,
		/// because the worker cannot touch controls. Clearing the source empties the tree while the
		/// spinner shows.
		/// </summary>
		private void DeleteBtn_Click( object sender, RoutedEventArgs e )
		{
			var parms = new List<object>();
			parms.Add( SystemNumber );

			if ( treeListView != null ) parms.Add( treeListView.Items.Cast<SystemTreeEntity>().ToList() );

			if ( treeListView != null ) treeListView.ItemsSource = null;
			SpinnerWithLabel.ap_LabelText = "Deleting...";
			IsWorking = true;
			var worker = new BackgroundWorker();
			worker.DoWork += backgroundWorker2_DoWork;
			worker.RunWorkerCompleted += backgroundWorker2_RunWorkerCompleted;
			worker.RunWorkerAsync( parms );
		}

		/// <summary>
		/// The system is deleted first. Applications and modules are deleted only if that call
		/// returns "OK" with no messages, and only checked direct children of each root are
		/// processed. e.Result stays null when every delete succeeds.
		/// </summary>
		private void backgroundWorker2_DoWork( object sender, DoWorkEventArgs e )
		{
			var WorkList = e.Argument as List<object>;
			if ( WorkList == null ) return;
			int systemNumber = (int) WorkList[0];
			IList<SystemTreeEntity> treeEntity = WorkList[1] as IList<SystemTreeEntity>;

			var SystemEntityDel = new AB_SystemEntity();
			SystemEntityDel.SystemNumber = systemNumber;
			var inputArgs = new AB_PermDeleteInputArgs<AB_SystemEntity>( SystemEntityDel, "", "", "" );
			AB_PermDeleteReturnArgs result = ap_SystemMVM.am_Delete( inputArgs );
			if ( result.ap_ReturnCode == "OK" && result.ap_Messages.Count == 0 )
			{
				if ( treeEntity == null ) return;
				foreach ( SystemTreeEntity item in treeEntity )
				{
					foreach ( SystemTreeEntity childItem in item.Children )
					{
						if ( childItem.ObjectType == "Application" )
						{
							if ( childItem.IsChecked == true )
							{
								var ApplicationEntityDel = new AB_ApplicationEntity();
								ApplicationEntityDel.ApplicationNumber = childItem.Id;
								var inputArgsApp = new AB_PermDeleteInputArgs<AB_ApplicationEntity>( ApplicationEntityDel, "", "", "" );
								var appResult = ap_ApplicationMVM.am_Delete( inputArgsApp );
								// Each failing child delete overwrites e.Result, so the messages
								// reported come from the last failure.
								if ( appResult.ap_ReturnCode != "OK" || appResult.ap_Messages.Count > 0 ) e.Result = appResult.ap_Messages;
							}
						}
						if ( childItem.ObjectType == "Module" )
						{
							if ( childItem.IsChecked == true )
							{
								var ModuleEntityDel = new AB_ModuleEntity();
								ModuleEntityDel.ModuleNumber = childItem.Id;
								var inputArgsApp = new AB_PermDeleteInputArgs<AB_ModuleEntity>( ModuleEntityDel, "", "", "" );
								var modResult = ap_ModuleMVM.am_Delete( inputArgsApp );
								if ( modResult.ap_ReturnCode != "OK" || modResult.ap_Messages.Count > 0 ) e.Result = modResult.ap_Messages;
							}
						}
					}
				}
			}
			else
			{
				e.Result = result.ap_Messages;
			}
		}

		/// <summary>
		/// A null result means full success: the dialog closes with DialogResult true. Otherwise
		/// the messages are joined one per line through their ToString; a result of any other type
		/// shows an empty detail. The dialog stays open with the tree cleared.
		/// </summary>
		private void backgroundWorker2_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			IsWorking = false;
			if ( e.Result == null )
			{
				DialogResult = true;
				Close();
				return;
			}
			
			//Build Error Message from back-end
			var errorMessage = "";
			var msgList = e.Result as List<AB_Message>;
			if (msgList != null)
			{
				errorMessage = String.Join("\n", msgList);
			}

			MessageBox.Show( "Error Deleting System: \n" + errorMessage , "Delete System", MessageBoxButton.OK, MessageBoxImage.Error );
		}

		/// <summary>
		/// Closes with DialogResult false without deleting anything.
		/// </summary>
		private void CancelBtn_Click( object sender, RoutedEventArgs e )
		{
			DialogResult = false;
			Close();
		}
	}
}
