/*
 * A tree task pane that shows folder and record entries from the framework view model, either as
 * the user's favorites or as public folders, depending on ap_IsFavorites. The first load starts an
 * asynchronous select, and its completion handler builds the root nodes on the UI thread. Folder
 * nodes then load their children lazily through a synchronous service call when they are expanded.
 * Drag-and-drop, new-folder, rename, remove and open actions change the visual tree and persist
 * changes through the same _FrameworkViewModel instance. ap_FavsFolderID is set from the favorites
 * load result and serves as the parent ID for anything placed at the tree root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Interactivity;
using System.Windows.Threading;

using OBMERA.Core.WPF.Base.Properties;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Controls;


namespace OBMERA.Core.WPF.Base
	{
	/// <summary>
	/// Interaction logic for AB_FavoritesTaskPane.xaml
	/// </summary>
	public partial class AB_FavoritesTaskPane : AB_TaskPanePresenter
		{
		#region Constructor(s)

		public AB_FavoritesTaskPane()
			{
			// The handlers are attached before InitializeComponent. This works because field
			// initializers have already created _FrameworkViewModel and both marker entities by
			// the time the constructor body runs.
			_FrameworkViewModel.ae_SelectFoldersCompleted += _FoldersFavsBP_ae_SelectFoldersFavsCompleted;
			_FrameworkViewModel.ae_SelectFavoritesCompleted += _FrameworkViewModel_ae_SelectFavoritesCompleted;
			
			_FrameworkViewModel.ae_PermDeleteFolderFavCompleted += _FoldersFavsBP_ae_PermDeleteAsyncCompleted;
			_LoadingEntity.Title = DescriptionResource.Loading;
			_NoRecordsEntity.Title = DescriptionResource.NoRecordsFound;

			InitializeComponent();

			// The drag source behavior is attached to every pane, but dropping onto the tree root
			// is enabled only when ap_IsFavorites is true at this point in construction. Folder
			// nodes accept drops on their own through _LoadTreeViewItems and _BtnNewFolder_Click.
			AB_ItemsControlDragDropBehavior mBehavior = new AB_ItemsControlDragDropBehavior();
			mBehavior.ap_ItemType = typeof(TreeViewItem);
			mBehavior.ap_Tag = "MainTreeView";
			Interaction.GetBehaviors(MainTreeView).Add(mBehavior);
			if (ap_IsFavorites)
				{
				MainTreeView.AllowDrop = true;
				MainTreeView.Drop += _Drop;
				}
			}

		#endregion

		#region Method(s)

		public override void am_LoadInitialTaskPaneData()
			{
			// The _HasLoaded flag means repeated initial-load requests fetch data only once. A
			// refresh calls am_Load directly and skips this guard.
			if (!_HasLoaded)
				{
				_HasLoaded = true;
				am_Load();
				}
			}

		/// <summary>
		/// This is the parent ID used for drops on the tree root and for new folders. It is
		/// assigned only in the favorites completion handler, so in folders mode it keeps its
		/// default of 0, which matches the root ParentFolderID that am_Load selects.
		/// </summary>
		protected int ap_FavsFolderID;

		void _FoldersFavsBP_ae_PermDeleteAsyncCompleted(object sender, AB_PermDeleteCompletedEventArgs e)
			{
			}

		protected virtual void am_Load()
			{
			AB_FoldersFavoritesEntity mSelectEntity = new AB_FoldersFavoritesEntity();
			mSelectEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
			mSelectEntity.ParentFolderID = 0;

			if (ap_IsFavorites)
				{
				// The favorites branch does not pass mSelectEntity. Results arrive in
				// _FrameworkViewModel_ae_SelectFavoritesCompleted.
				_FrameworkViewModel.am_SelectFavoritesAsync();
				}
			else
				{
				mSelectEntity.UserName = "*PUBLIC";
				// Folders mode asks for public root-level entries (ParentFolderID 0) with no
				// practical record limit. Results arrive in
				// _FoldersFavsBP_ae_SelectFoldersFavsCompleted.
				_FrameworkViewModel.am_SelectFoldersAsync(new AB_SelectInputArgs<AB_FoldersFavoritesEntity>("FWFLV01_LOAD", AB_SearchMethods.FilterByAllFields, mSelectEntity, Int32.MaxValue));
				}
			}

		void _FrameworkViewModel_ae_SelectFavoritesCompleted(object sender, AB_SelectFavoritesCompletedEventArgs e)
			{
			// The completion can be raised off the UI thread. In that case the handler re-invokes
			// itself on the dispatcher and returns, so the tree is only touched on the UI thread.
			if (!Dispatcher.CheckAccess())
				{
				Dispatcher.Invoke(new EventHandler<AB_SelectFavoritesCompletedEventArgs>(_FrameworkViewModel_ae_SelectFavoritesCompleted), new object[] { sender, e });
				return;
				}
			ap_FavsFolderID = e.ParentFolderFavID;
			_LoadTreeViewItems(e.SelectReturnArgs.ap_OutputRecords, MainTreeView);
			}

		
		private void _FoldersFavsBP_ae_SelectFoldersFavsCompleted(System.Collections.IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
			{
			if (!Dispatcher.CheckAccess())
				{
				Dispatcher.Invoke(new AB_FrameworkBusinessObjectProcessBase.ad_SelectCompletedDelegate(_FoldersFavsBP_ae_SelectFoldersFavsCompleted), DispatcherPriority.Loaded, new object[] { EntityRecords, SelectReturnArgs });
				return;
				}
			_LoadTreeViewItems(EntityRecords, MainTreeView);
			}

		private void _LoadTreeViewItems(System.Collections.IList EntityRecords, ItemsControl AddTo)
			{
			// A null or empty list adds nothing to the tree, so an empty result leaves the root
			// blank instead of showing the no-records marker.
			if (EntityRecords == null || EntityRecords.Count == 0)
				return;

			am_AddTaskPaneEntities(EntityRecords);

			// This moves folders ahead of records while keeping the original order inside each
			// group, and it changes the caller's list in place. For example, [R1, F1, R2, F2]
			// collects [F2, F1] in the backward scan. Moving F2 to the front gives [F2, R1, F1,
			// R2], and then moving F1 gives [F1, F2, R1, R2].
			List<AB_FoldersFavoritesEntity> mFolders = new List<AB_FoldersFavoritesEntity>();

			for (int i = EntityRecords.Count - 1; i >= 0; i--)
				{
				AB_FoldersFavoritesEntity mEntity = EntityRecords[i] as AB_FoldersFavoritesEntity;
				if (mEntity.FolderType == "FOLDER")
					mFolders.Add(mEntity);
				}
			foreach (AB_FoldersFavoritesEntity mFolderEntity in mFolders)
				{
				EntityRecords.Remove(mFolderEntity);
				EntityRecords.Insert(0, mFolderEntity);
				}

			foreach (AB_FoldersFavoritesEntity mEntity in EntityRecords)
				{
				TreeViewItem mItem = new TreeViewItem();
				mItem.DataContext = mEntity;
				if (mEntity.FolderType == "FOLDER")
					{
					// A folder gets a single placeholder child bound to _LoadingEntity so that it
					// shows an expander. _TreeViewItem_Expanded treats that placeholder as the
					// signal to fetch the real children.
					TreeViewItem mLoadingNode = new TreeViewItem();
					mLoadingNode.DataContext = _LoadingEntity;
					mItem.AllowDrop = true;
					mItem.Drop += _Drop;
					mItem.Header = new AB_FolderVisualization();

					(mItem.Header as AB_FolderVisualization).ae_FolderNameChanged += _FolderVisualization_ae_FolderNameChanged;

					mItem.Items.Add(mLoadingNode);
					mItem.IsExpanded = false;
					mItem.Expanded += _TreeViewItem_Expanded;
					mItem.Collapsed += _TreeViewItem_Collapsed;
					(mItem.DataContext as AB_FoldersFavoritesEntity).FolderImage = "/OBMERA.Core.WPF.Base;component/Images/FolderClosed.png";
					}
				else
					{
					// If the module image lookup fails for any reason, the exception is swallowed
					// and the node is still added, just without an image.
					try
						{
						mEntity.Image = AB_FrameworkViewModel.am_GetModuleEntity(mEntity.ModuleNumber.Value).Image;
						}
					catch
						{
						}

					mItem.Style = this.Resources["AB_NodeTreeViewItemStyle"] as System.Windows.Style;
					mItem.AllowDrop = false;
					mItem.Header = mEntity.Title;
					}

				if (AddTo != null)
					{
					if (AddTo.Items == null)
						AddTo.ItemsSource = new ObservableCollection<TreeViewItem>();

					AddTo.Items.Add(mItem);
					}
				}
			}

		void _Drop(object sender, DragEventArgs e)
			{
			// Nothing happens when the target has AllowDrop off or the drag reports no effect.
			if (sender is UIElement && !(sender as UIElement).AllowDrop || e.Effects == DragDropEffects.None)
				return;
			TreeViewItem mDraggedTreeViewItem;
			TreeViewItem mParentFolder;
			AB_DragDropDataObject mDraggedEntities;
			mParentFolder = null;
			// A payload from outside this tree creates one new RECORD entry for each dragged
			// entity. The parent is the target folder's FolderID, or ap_FavsFolderID when the drop
			// lands on the tree itself.
			if (e.Data.GetDataPresent(typeof(AB_DragDropDataObject)))
				{
				Object obj = e.Data.GetData(typeof(AB_DragDropDataObject));
				mDraggedEntities = obj as AB_DragDropDataObject;
				foreach (AB_BusinessObjectEntityBase mModuleEntity in mDraggedEntities.ap_DraggedEntities)
					{
					AB_FoldersFavoritesEntity mFolderFavEntity = new AB_FoldersFavoritesEntity();
					if (sender is TreeViewItem)
						{
						mParentFolder = sender as TreeViewItem;
						mFolderFavEntity.ParentFolderID = (mParentFolder.DataContext as AB_FoldersFavoritesEntity).FolderID;
						}
					else if (sender is TreeView)
						{
						mFolderFavEntity.ParentFolderID = ap_FavsFolderID;
						}
					if (ap_IsFavorites)
						mFolderFavEntity.UserName = AB_DataPropertyController.ap_Username.ToUpper();
					else
						mFolderFavEntity.UserName = "*PUBLIC";
					mFolderFavEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
					mFolderFavEntity.ModuleNumber = mDraggedEntities.ap_ModuleEntity.ModuleNumber;
					mFolderFavEntity.ApplicationNumber = mDraggedEntities.ap_ModuleEntity.ApplicationNumber;
					mFolderFavEntity.FileObjectName = mModuleEntity.ap_UniqueName;
					mFolderFavEntity.FileObjectKey = mModuleEntity.ap_UniqueKey;
					mFolderFavEntity.Title = mModuleEntity.am_GetTitle(AB_BusinessObjectEntityBase.am_ConvertRecordModeToTitleMode(AB_RecordMode.NoRecordSelected), mDraggedEntities.ap_ModuleEntity.ModuleName);
					mFolderFavEntity.FolderType = "RECORD";
					mFolderFavEntity.Image = AB_FrameworkViewModel.am_GetModuleEntity(mFolderFavEntity.ModuleNumber.Value).Image;
					// A type name longer than 256 characters is stored as the short type name.
					// BtnOpenItem_Click relies on the comma in an assembly-qualified name to tell
					// the two forms apart.
					if (mDraggedEntities.ap_DetailType.AssemblyQualifiedName.Length <= 256)
						mFolderFavEntity.DetailType = mDraggedEntities.ap_DetailType.AssemblyQualifiedName;
					else
						mFolderFavEntity.DetailType = mDraggedEntities.ap_DetailType.Name;

					// The insert runs synchronously. A node is added under the drop target only
					// when the return code is "OK", and it is built from the entity the service
					// returns.
					AB_InsertReturnArgs mRetArgs = _FrameworkViewModel.am_InsertFoldersFavsService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(mFolderFavEntity));
					if (mRetArgs.ap_ReturnCode == "OK")
						{
						List<AB_FoldersFavoritesEntity> mRecords = new List<AB_FoldersFavoritesEntity>();
						mRecords.Add(mRetArgs.ap_OutputEntity as AB_FoldersFavoritesEntity);
						ItemsControl mItem = sender as ItemsControl;
						_LoadTreeViewItems(mRecords, mItem);
						}
					}
				e.Handled = true;
				}
			else if (e.Data.GetDataPresent(typeof(TreeViewItem)))
				{
				mDraggedTreeViewItem = e.Data.GetData(typeof(TreeViewItem)) as TreeViewItem;
				AB_FoldersFavoritesEntity mFolderFavEntity = mDraggedTreeViewItem.DataContext as AB_FoldersFavoritesEntity;
				var mOldParentFolderID = mFolderFavEntity.ParentFolderID;
				if (sender is TreeView)
					{
					mFolderFavEntity.ParentFolderID = ap_FavsFolderID;
					}
				else if (sender is TreeViewItem)
					{
					mParentFolder = sender as TreeViewItem;
					mFolderFavEntity.ParentFolderID = (((sender as TreeViewItem).DataContext) as AB_FoldersFavoritesEntity).FolderID;
					}

				// The move is refused when the dragged node is the target or one of the target's
				// ancestors, because that would put a folder inside itself. It is also refused
				// when the target is already the node's direct parent. Only an accepted move is
				// persisted through the update service.
				if (!IsAncestor(mDraggedTreeViewItem, (sender as ItemsControl)) && !IsImmediateParent(sender as ItemsControl, mDraggedTreeViewItem))
					{
					(mDraggedTreeViewItem.Parent as ItemsControl).Items.Remove(mDraggedTreeViewItem);
					(sender as ItemsControl).Items.Add(mDraggedTreeViewItem);
					_FrameworkViewModel.am_UpdateFoldersFavsService(new AB_UpdateInputArgs<AB_FoldersFavoritesEntity>(mFolderFavEntity));
					}
				else
					{
					mFolderFavEntity.ParentFolderID = mOldParentFolderID;
					}
				e.Handled = true;
				}
			else e.Effects = DragDropEffects.None;
			// The target folder is expanded so the dropped item can be seen. If the loading
			// placeholder is still its first child, the expand handler reloads the folder's
			// children from the service.
			if (mParentFolder != null && mParentFolder.IsExpanded == false)
				{
				mParentFolder.IsExpanded = true;
				}
			}

		/// <summary>
		/// This walks upward from child through Parent links for as long as they are ItemsControls,
		/// and returns true if parent is reached, including when child and parent are the same
		/// control.
		/// </summary>
		private bool IsAncestor(ItemsControl parent, ItemsControl child)
			{
			if (child.Parent is ItemsControl)
				return child.Equals(parent) || IsAncestor(parent, (ItemsControl)child.Parent);
			return child.Equals(parent);
			}

		/// <summary>
		/// This returns true only when child is parent itself or parent is child's direct
		/// ItemsControl parent.
		/// </summary>
		private bool IsImmediateParent(ItemsControl parent, ItemsControl child)
			{
			if (child.Parent is ItemsControl)
				return child.Equals(parent) || parent.Equals((ItemsControl)child.Parent);
			return child.Equals(parent);
			}

		private void _TreeViewItem_Expanded(object sender, RoutedEventArgs e)
			{
			// Expanded is a routed event that bubbles, so the ancestors' handlers also fire. Using
			// e.Source makes every call act on the node that was actually expanded.
			TreeViewItem mItem = e.Source as TreeViewItem;
			if (mItem == null || mItem.DataContext == null)
				return;
			(mItem.DataContext as AB_FoldersFavoritesEntity).FolderImage = "/OBMERA.Core.WPF.Base;component/Images/Folder.png";
			AB_FoldersFavoritesEntity mSelectEntity = new AB_FoldersFavoritesEntity();
			mSelectEntity.ParentFolderID = (mItem.DataContext as AB_FoldersFavoritesEntity).FolderID;
			// Children are fetched only when the first child is the loading placeholder or the
			// no-records marker. Folders that already have loaded children are not fetched again.
			if (mItem.Items.Count > 0 && ((mItem.Items[0] as TreeViewItem).DataContext.Equals(_LoadingEntity) || (mItem.Items[0] as TreeViewItem).DataContext.Equals(_NoRecordsEntity)))
				{
				AB_SelectReturnArgs<AB_FoldersFavoritesEntity> mSelectReturnArgs = _FrameworkViewModel.am_SelectFoldersFavsService(new AB_SelectInputArgs<AB_FoldersFavoritesEntity>("FWFLV02", AB_SearchMethods.FilterByAllFields, mSelectEntity, Int32.MaxValue));

				mItem.Items.Clear();
				if (mSelectReturnArgs.ap_RecordCount > 0)
					{
					_LoadTreeViewItems(mSelectReturnArgs.ap_OutputRecords, mItem);
					}
				else
					{
					// With zero results, the folder gets one child bound to _NoRecordsEntity. That
					// entity's FolderType is never set here, so it takes the record branch of
					// _LoadTreeViewItems, and its image lookup falls into the swallowed catch.
					ObservableCollection<AB_FoldersFavoritesEntity> mRecords = new ObservableCollection<AB_FoldersFavoritesEntity>();
					mRecords.Add(_NoRecordsEntity);
					_LoadTreeViewItems(mRecords, mItem);
					}
				}
			}
		private void _TreeViewItem_Collapsed(object sender, RoutedEventArgs e)
			{
			TreeViewItem mItem = e.Source as TreeViewItem;
			(mItem.DataContext as AB_FoldersFavoritesEntity).FolderImage = "/OBMERA.Core.WPF.Base;component/Images/FolderClosed.png";
			}


		protected override void am_SetParentProperties()
			{
			ap_Title = DescriptionResource.Favorites;
			ap_ImageFileName = "VB_FAV.png";
			ap_PreferredHeightIfDockedToTopOrBottom = 200;
			ap_PreferredWidthIfDockedToLeftOrRight = 250;
			}
		#endregion

		#region UI related code

		protected bool ap_IsFavorites = true;
		protected AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();
		private bool _HasLoaded = false;
		/// <summary>
		/// These two marker instances are told apart from real entries by Equals in
		/// _TreeViewItem_Expanded. Their titles are set in the constructor.
		/// </summary>
		private AB_FoldersFavoritesEntity _LoadingEntity = new AB_FoldersFavoritesEntity();
		private AB_FoldersFavoritesEntity _NoRecordsEntity = new AB_FoldersFavoritesEntity();

		private void _BtnNewFolder_Click(object sender, RoutedEventArgs e)
			{
			// The new folder exists only in the tree at first. It is saved when its name change
			// event fires in _FolderVisualization_ae_FolderNameChanged. Until then it sits at the
			// root with ParentFolderID set to ap_FavsFolderID.
			TreeViewItem mFolderNode = new TreeViewItem();
			mFolderNode.Expanded += _TreeViewItem_Expanded;
			mFolderNode.Collapsed += _TreeViewItem_Collapsed;
			mFolderNode.Drop += _Drop;
			mFolderNode.IsExpanded = false;
			TreeViewItem mLoadingNode = new TreeViewItem();
			mLoadingNode.DataContext = _LoadingEntity;
			mFolderNode.Items.Add(mLoadingNode);
			mFolderNode.AllowDrop = true;
			AB_FoldersFavoritesEntity mEntity = new AB_FoldersFavoritesEntity();
			mEntity.FolderName = "New Folder";
			mEntity.ParentFolderID = ap_FavsFolderID;
			mEntity.FolderType = "FOLDER";
			mEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
			if (ap_IsFavorites)
				mEntity.UserName = AB_DataPropertyController.ap_Username.ToUpper();
			else
				mEntity.UserName = "*PUBLIC";
			mFolderNode.Header = new AB_FolderVisualization();
			mFolderNode.DataContext = mEntity;

			(mFolderNode.Header as AB_FolderVisualization).ae_FolderNameChanged += _FolderVisualization_ae_FolderNameChanged;
			(mFolderNode.Header as AB_FolderVisualization).ap_SetFocusOnLoad = true;

			(mFolderNode.DataContext as AB_FoldersFavoritesEntity).FolderImage = "/OBMERA.Core.WPF.Base;component/Images/FolderClosed.png";
			MainTreeView.Items.Add(mFolderNode);
			}

		void _FolderVisualization_ae_FolderNameChanged(object sender, AB_FolderChangedEventArgs e)
			{
			// The header control inherits its DataContext from the tree item, so sender's
			// DataContext is the folder entity.
			AB_FoldersFavoritesEntity mEntity = (sender as FrameworkElement).DataContext as AB_FoldersFavoritesEntity;
			if (mEntity.ap_IsFromDB)
				{
				_FrameworkViewModel.am_UpdateFoldersFavsService(new AB_UpdateInputArgs<AB_FoldersFavoritesEntity>(mEntity));
				}
			else
				{
				// After a first-time insert, the tree item's DataContext is replaced with the
				// entity the service returns, so later renames and drops use that entity instead
				// of the unsaved one.
				AB_InsertReturnArgs mRetArgs = _FrameworkViewModel.am_InsertFoldersFavsService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(mEntity));
				if ((sender as AB_FolderVisualization).Parent is TreeViewItem)
					{
					((sender as AB_FolderVisualization).Parent as TreeViewItem).DataContext = mRetArgs.ap_OutputEntity;
					}
				}
			}

		private void BtnRemoveEntry_Click(object sender, RoutedEventArgs e)
			{
			if (MainTreeView.SelectedItem != null)
				{
				AB_FoldersFavoritesEntity mEntity = (MainTreeView.SelectedItem as TreeViewItem).DataContext as AB_FoldersFavoritesEntity;
				// The delete request is asynchronous and its completion handler has an empty body.
				// The node is removed from its parent right away, without waiting for the result.
				_FrameworkViewModel.am_PermDeleteFoldersFavsEntityServiceAync(new AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity>(mEntity));

				var selectedItem = MainTreeView.SelectedItem;
				(((TreeViewItem)selectedItem).Parent as ItemsControl).Items.Remove(selectedItem);
				}
			}

		private void BtnOpenItem_Click(object sender, RoutedEventArgs e)
			{
			if (MainTreeView.SelectedItem == null)
				return;

			AB_FoldersFavoritesEntity mSelectedEntity = (MainTreeView.SelectedItem as TreeViewItem).DataContext as AB_FoldersFavoritesEntity;
			// Only RECORD entries can be opened. Folders and the marker entries are ignored.
			if (mSelectedEntity == null || mSelectedEntity.FolderType != "RECORD")
				return;
			AB_ModuleEntity mModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(mSelectedEntity.ModuleNumber.Value);
			if (mModuleEntity != null)
				{
				AB_BusinessObjectEntityBase mKeys = AB_BusinessObjectEntityBase.am_CreateUniqueKeyHolder(mSelectedEntity.FileObjectName, mSelectedEntity.FileObjectKey);
				if (!String.IsNullOrEmpty(mSelectedEntity.DetailType))
					{
					// A comma marks an assembly-qualified name. That name is resolved with
					// Type.GetType, and a message is shown if it cannot be found. A name without a
					// comma is passed to the detail controller as a string.
					if (mSelectedEntity.DetailType.Contains(','))
						{
						Type mDetailType = Type.GetType(mSelectedEntity.DetailType);
						if (mDetailType == null)
							{
							MessageBox.Show(DescriptionResource.UnabletofindDetail + " " + mSelectedEntity.DetailType);
							return;
							}
						AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(mModuleEntity), mDetailType, mKeys, AB_Command.OpenCommand);
						}
					else
						AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(mModuleEntity), mSelectedEntity.DetailType, mKeys, AB_Command.OpenCommand);
					}
				}
			}

		void MainTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
			{
			BtnOpenItem_Click(sender, e);
			}

		private void BtnRefresh_Click(object sender, RoutedEventArgs e)
			{
			// Clearing the root and calling am_Load directly reloads from the service even after
			// _HasLoaded is set.
			MainTreeView.Items.Clear();
			am_Load();
			}
		#endregion

		}
	}
