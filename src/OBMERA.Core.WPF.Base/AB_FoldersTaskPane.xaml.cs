/*
 * A variant of the favorites pane that shows public folders: it turns off ap_IsFavorites and gives
 * the pane its own title and image.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Interactivity;

using OBMERA.Core.WPF.Base.Properties;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Encryption;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.WPF.Controls;

namespace OBMERA.Core.WPF.Base
	{
	public class AB_FoldersTaskPane : AB_FavoritesTaskPane
		{
		#region Constructor(s)

		public AB_FoldersTaskPane()
			{
			InitializeComponent();
			}
		#endregion

		#region Property Accessor(s)

		#endregion

		#region Method(s)

		protected override void am_SetParentProperties()
			{
			// Clearing ap_IsFavorites makes loads select "*PUBLIC" root entries and tags new
			// folders and drops as public instead of with the current user's name.
			ap_IsFavorites = false;
			ap_Title = DescriptionResource.Folders;
			ap_ImageFileName = "Folders.png";
			ap_PreferredHeightIfDockedToTopOrBottom = 200;
			ap_PreferredWidthIfDockedToLeftOrRight = 250;
			}

		#endregion
		}
	}
