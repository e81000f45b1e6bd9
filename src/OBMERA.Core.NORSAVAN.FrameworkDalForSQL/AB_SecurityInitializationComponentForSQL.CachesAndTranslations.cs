/*
 * Reads assembly extension records for one reference ID and type through ap_AssemblyExtensionDal,
 * and replaces the name and description on framework entities with a culture-specific record
 * fetched through an MExtDALForSQL instance. Two static cache collections are shared by every
 * instance, one with a two-second and one with a one-minute sliding expiration. The auth entity
 * list and the MExt data access object belong to each instance. A nested holder groups command bar
 * elements, commands and command bars in observable collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Initialization;
using OBMERA.Core.NORSAVAN.Caching;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.MExtDataAccessLayer;
using NORSAVAN.MExtDataEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
	/// <summary>
	/// This class is the database interaction layer used by the Security Initialization Service for
	/// querying the NORSAVAN FrameWork database.
	/// </summary>
	public partial class AB_SecurityInitializationComponentForSQL : AB_SecurityInitializationComponentBase
	{
	    #region Private & Protected Fields
	
	    private bool _enableFullSecurity = true;
		private static AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();
	    /// <summary>
	    /// Static, so all instances and subclasses share these caches; an entry not read for two
	    /// seconds expires.
	    /// </summary>
	    protected static AB_ConfiguredCacheCollection ap_ShortExpirationCaches =
	        new AB_ConfiguredCacheCollection {ap_DefaultSlidingExpiration = new TimeSpan(0, 0, seconds: 2)};

	
	    /// <summary>
	    /// Same sharing as the short caches, but an entry expires after one minute without access.
	    /// </summary>
	    protected static AB_ConfiguredCacheCollection ap_MediumExpirationCaches =
	        new AB_ConfiguredCacheCollection {ap_DefaultSlidingExpiration = new TimeSpan(0, 1, 0)};


	    protected List<FrameworkAuthEntity> ap_FrameworkAuthEntitiesCollection =
	        new List<FrameworkAuthEntity>();
        
		private MExtDALForSQL _MExtDAL = new MExtDALForSQL();

		/// <summary>
		/// No translation lookup is made for this culture, because am_SetMultilingualNameAndDesc
		/// returns before querying when asked for it.
		/// </summary>
		private string _DefaultCulture
		{
			get { return "en-US"; }
		}
		
		#endregion
	
		#region Public Methods

		#region Framework Assembly Extension

		public override AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyRecords(AB_SelectAssemblyExtensionInputArgs InputArgs)
		{
			AB_AssemblyExtensionEntity selectEntity = new AB_AssemblyExtensionEntity {
				ReferenceID = InputArgs.ap_ReferenceID,
				ReferenceType = InputArgs.ap_ReferenceType
			};
			//so db server can set datetime fields;
			ap_AssemblyExtensionDal.am_GetCurrentDbDateAndTime();

			// The same entity supplies both the search values and, through am_BuildDefaultQuery,
			// the select clause.
			AB_SelectReturnArgs<AB_AssemblyExtensionEntity> returnArgs = ap_AssemblyExtensionDal
				.am_Select(new AB_SelectInputArgs<AB_AssemblyExtensionEntity>(
					"FWAS",
					AB_SearchMethods.EntityBased,
					selectEntity, 
					selectEntity
						.am_BuildDefaultQuery(AB_BuildQueryOptions.SelectClause),
					int.MaxValue,
					true
				)) as AB_SelectReturnArgs<AB_AssemblyExtensionEntity>;

			// Messages, return code and record set are copied unchanged into the service-specific
			// return type.
			return new AB_SelectAssemblyExtensionReturnArgs(returnArgs.ap_Messages, returnArgs.ap_ReturnCode, returnArgs.ap_RecordSet);
		}
		
		#endregion

		#endregion

		#region Protected Methods

		/// <summary>
		/// Copies the Description and Name of one matching MExt record onto the entity by
		/// reflection. For "fr-FR" with a match, both values are set; for "en-US", null or empty,
		/// no query runs; a non-OK code, zero records or a null property leaves values unchanged.
		/// </summary>
		protected void am_SetMultilingualNameAndDesc(PropertyInfo descriptionProperty, PropertyInfo nameProperty,
			AB_BusinessObjectEntityBase entityToSetPropsOn, string referenceType, string referenceKey, string culture)
		{
			if (string.IsNullOrEmpty(culture) || culture == _DefaultCulture)
				return;

			AB_SelectInputArgs<MExtEntity> selectArgs = new AB_SelectInputArgs<MExtEntity>(new MExtEntity {
				ReferenceType = referenceType,
				ReferenceKey = referenceKey,
				Culture = culture
			}, (string)null, (string)null, (string)null);

			AB_SelectReturnArgs<MExtEntity> returnArgs = _MExtDAL.am_Select(selectArgs) as AB_SelectReturnArgs<MExtEntity>;

			if (returnArgs.ap_ReturnCode == "OK" && returnArgs.ap_RecordCount > 0)
			{
				// If several records match, only the first is used.
				MExtEntity extension = (MExtEntity)returnArgs.ap_OutputRecords[0];

				if (descriptionProperty != null)
					descriptionProperty.SetValue(entityToSetPropsOn, extension.Description, null);

				if (nameProperty != null)
					nameProperty.SetValue(entityToSetPropsOn, extension.Name, null);
			}
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// The three collections are null until a caller assigns them.
		/// </summary>
		public class CommandBarElementCache
		{
			public ObservableCollection<AB_CommandBarElementEntity> CommandBarElements { get; set; }

			public ObservableCollection<AB_CommandEntity> Commands { get; set; }

			public ObservableCollection<AB_CommandBarEntity> CommandBars { get; set; }
		}

		#endregion
	}
}
