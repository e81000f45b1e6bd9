using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_SqlChildRelationshipInfo object.
    /// </summary>
    public class AB_SqlChildRelationshipInfo
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap_CollectionPropertyName.
        /// </summary>
        /// <value>
        /// The ap_CollectionPropertyName.
        /// </value>
        public string ap_CollectionPropertyName { get; set; }

        /// <summary>
        /// Gets the ap_TableName.
        /// </summary>
        /// <value>
        /// The ap_TableName.
        /// </value>
        public string ap_TableName
        {
            get
            {
                return this.ap_ChildDataMaps.ap_PrimaryTable;
            }
        }

        /// <summary>
        /// Gets or sets the ap_ChildDataMaps.
        /// </summary>
        /// <value>
        /// The ap_ChildDataMaps.
        /// </value>
        public AB_DataMaps ap_ChildDataMaps { get; set; }

        /// <summary>
        /// Gets or sets the ap_ParentDataMaps.
        /// </summary>
        /// <value>
        /// The ap_ParentDataMaps.
        /// </value>
        public AB_DataMaps ap_ParentDataMaps { get; set; }

        /// <summary>
        /// Gets or sets the ap_ChildEntityType.
        /// </summary>
        /// <value>
        /// The ap_ChildEntityType.
        /// </value>
        public Type ap_ChildEntityType { get; set; }

        /// <summary>
        /// Gets or sets the ap_ParentEntitytype.
        /// </summary>
        /// <value>
        /// The ap_ParentEntitytype.
        /// </value>
        public Type ap_ParentEntitytype { get; set; }

        /// <summary>
        /// Gets or sets the ap_Join.
        /// </summary>
        /// <value>
        /// The ap_Join.
        /// </value>
        public AB_Join ap_Join { get; set; }

        /// <summary>
        /// Gets or sets the ap_TypeOfChildDAL.
        /// </summary>
        /// <value>
        /// The ap_TypeOfChildDAL.
        /// </value>
        public string ap_TypeOfChildDAL { get; set; }

        /// <summary>
        /// Gets or sets the ap_ChildDALAssembly.
        /// </summary>
        /// <value>
        /// The ap_ChildDALAssembly.
        /// </value>
        public string ap_ChildDALAssembly { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_SqlChildRelationshipInfo class.
        /// </summary>
        public AB_SqlChildRelationshipInfo(String CollectionPropertyName, AB_DataMaps ChildDataMaps, Type ChildEntityType, AB_DataMaps ParentDataMaps, Type ParentEntityType, AB_Join Join, string TypeOfChildDALAssembly, string TypeOfChildDAL)
            : this(CollectionPropertyName, ChildDataMaps, ChildEntityType, ParentDataMaps, ParentEntityType, Join)
        {
            this.ap_TypeOfChildDAL = TypeOfChildDAL;
            this.ap_ChildDALAssembly = TypeOfChildDALAssembly;
        }

        /// <summary>
        /// Initializes a new instance of the AB_SqlChildRelationshipInfo class.
        /// </summary>
        /// <param name="CollectionPropertyName">Name of the collection property.</param>
        /// <param name="ChildDataMaps">The child data maps.</param>
        /// <param name="ChildEntityType">Type of the child entity.</param>
        /// <param name="ParentDataMaps">The parent data maps.</param>
        /// <param name="ParentEntityType">Type of the parent entity.</param>
        public AB_SqlChildRelationshipInfo(String CollectionPropertyName, AB_DataMaps ChildDataMaps, Type ChildEntityType, AB_DataMaps ParentDataMaps, Type ParentEntityType)
        {
            this.ap_CollectionPropertyName = CollectionPropertyName;
            this.ap_ChildDataMaps = ChildDataMaps;
            this.ap_ChildEntityType = ChildEntityType;
            this.ap_ParentEntitytype = ParentEntityType;
            this.ap_ParentDataMaps = ParentDataMaps;
        }

        /// <summary>
        /// Initializes a new instance of the AB_SqlChildRelationshipInfo class.
        /// </summary>
        /// <param name="CollectionPropertyName">Name of the collection property.</param>
        /// <param name="ChildDataMaps">The child data maps.</param>
        /// <param name="ChildEntityType">Type of the child entity.</param>
        /// <param name="ParentDataMaps">The parent data maps.</param>
        /// <param name="ParentEntityType">Type of the parent entity.</param>
        /// <param name="Join">The join.</param>
        public AB_SqlChildRelationshipInfo(String CollectionPropertyName, AB_DataMaps ChildDataMaps, Type ChildEntityType, AB_DataMaps ParentDataMaps, Type ParentEntityType, AB_Join Join) : this(CollectionPropertyName, ChildDataMaps, ChildEntityType, ParentDataMaps, ParentEntityType)
        {
            this.ap_Join = Join;
        }

        #endregion Constructors
    }
}
