/*
 * Builds, on each call, a fresh lookup from column-name strings to the property descriptors that
 * JA_ApplicantEducationEntity exposes, for the table held in JA_ApplicantEducationTableName. It
 * overrides am_LoadFieldMaps from AB_DataMaps and also sets the inherited ap_PrimaryTable field as
 * a side effect.
 */
using System.Collections.Generic;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataMaps
{
	public partial class JA_ApplicantEducationMaps : OBMERA.Core.NORSAVAN.Base.AB_DataMaps
	{
		public JA_ApplicantEducationMaps() { }
		/// <summary>
		/// The qualifier given here goes only to the base constructor; am_LoadFieldMaps takes its
		/// own qualifier argument and uses that one instead.
		/// </summary>
		public JA_ApplicantEducationMaps( string qualifier ) : base( qualifier ) { }
	
		/// <summary>
		/// Registers 21 pairs in an AB_DataMapsDictionary and returns that dictionary's
		/// am_ToDictionary result, so every call rebuilds the whole map.
		/// </summary>
		public override Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> am_LoadFieldMaps( string qualifier )
		{
			
            // This assignment must come before the AB_DataMapsDictionary is created, because the
            // constructor below reads ap_PrimaryTable; swapping the two steps would pass the old
            // field value.
            ap_PrimaryTable = JA_ApplicantEducationTableName;    

            OBMERA.Core.NORSAVAN.Base.AB_DataMapsDictionary propertyMap = 
				new OBMERA.Core.NORSAVAN.Base.AB_DataMapsDictionary( ap_PrimaryTable, qualifier );

            // Each key is a literal column name that matches its property descriptor's name
            // without the "Property" suffix, e.g. "Grade" and GradeProperty.
            propertyMap.am_AddDataMap( "ApplicantEducationId", JA_ApplicantEducationEntity.ApplicantEducationIdProperty );
            propertyMap.am_AddDataMap( "ApplicantId", JA_ApplicantEducationEntity.ApplicantIdProperty );
            propertyMap.am_AddDataMap( "EducationType", JA_ApplicantEducationEntity.EducationTypeProperty );
            propertyMap.am_AddDataMap( "Location", JA_ApplicantEducationEntity.LocationProperty );
            propertyMap.am_AddDataMap( "EducationStart", JA_ApplicantEducationEntity.EducationStartProperty );
            propertyMap.am_AddDataMap( "EducationEnd", JA_ApplicantEducationEntity.EducationEndProperty );
            propertyMap.am_AddDataMap( "Grade", JA_ApplicantEducationEntity.GradeProperty );
            propertyMap.am_AddDataMap( "GradingScale", JA_ApplicantEducationEntity.GradingScaleProperty );
            propertyMap.am_AddDataMap( "CourseOfStudy", JA_ApplicantEducationEntity.CourseOfStudyProperty );
            propertyMap.am_AddDataMap( "YearsCompleted", JA_ApplicantEducationEntity.YearsCompletedProperty );
            propertyMap.am_AddDataMap( "Degree", JA_ApplicantEducationEntity.DegreeProperty );
            propertyMap.am_AddDataMap( "Comments", JA_ApplicantEducationEntity.CommentsProperty );
            propertyMap.am_AddDataMap( "CreateDateTime", JA_ApplicantEducationEntity.CreateDateTimeProperty );
            propertyMap.am_AddDataMap( "CreateUser", JA_ApplicantEducationEntity.CreateUserProperty );
            propertyMap.am_AddDataMap( "LastChangeDateTime", JA_ApplicantEducationEntity.LastChangeDateTimeProperty );
            propertyMap.am_AddDataMap( "LastChangeUser", JA_ApplicantEducationEntity.LastChangeUserProperty );
            propertyMap.am_AddDataMap( "IsDeleted", JA_ApplicantEducationEntity.IsDeletedProperty );
            propertyMap.am_AddDataMap( "DeletedDateTime", JA_ApplicantEducationEntity.DeletedDateTimeProperty );
            propertyMap.am_AddDataMap( "DeletedUser", JA_ApplicantEducationEntity.DeletedUserProperty );
            propertyMap.am_AddDataMap( "Sequence", JA_ApplicantEducationEntity.SequenceProperty );
            propertyMap.am_AddDataMap( "Name", JA_ApplicantEducationEntity.NameProperty );

			// What is returned is whatever am_ToDictionary builds from the pairs added above.
			return propertyMap.am_ToDictionary();
		}
	}
}
