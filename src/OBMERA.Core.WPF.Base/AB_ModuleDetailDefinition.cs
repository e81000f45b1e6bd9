using System;
using System.Linq;
using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.WPF.Base.DataPresentation;


namespace OBMERA.Core.WPF.Base {
    /// <summary>
    /// <para>A management class for holding the definition for a module and it's related 'detail' control, used by AB_BusinessProcess to allow quick declaration relationships</para>
    /// </summary>
    public class AB_ModuleDetailDefinition {

        /// <summary>
        /// The module to display or to host the detail
        /// </summary>
        public int ap_ModuleNumber { get; set; }

        /// <summary>
        /// The relationship level of the detail
        /// </summary>
        public int ap_RelationshipLevel { get; set; }

        /// <summary>
        /// the detail as null, this detail will be created, the detail must derive from AB_ContentWindow
        /// if the detail is an instance of a datagrid it will work
        /// </summary>
        public Type ap_DetailType { get; set; }

        /// <summary>
        /// Transform to use when building Tree or ListGrid populations for the related module if unassigned a trasform will not be applied
        /// </summary>
        public AB_TreeListView.ad_TreeListDataTransform ap_TreeTransform { get; set; }

        /// <summary>
        /// Caching of Module Entity object, as manually read from the database
        /// </summary>
        internal AB_ModuleEntity ap_ModuleEntity { get; set; }

        /// <summary>
        /// Constructs a new isntance of the <see cref="AB_ModuleDetailDefinition"/> class.
        /// </summary>
        public AB_ModuleDetailDefinition(int moduleNumber, Type detailType, int relationshipLevel) {

            // Object assignments

            this.ap_ModuleNumber = moduleNumber;
            this.ap_DetailType = detailType;
            this.ap_RelationshipLevel = relationshipLevel;

        }

        /// <summary>
        /// Constructs a new isntance of the <see cref="AB_ModuleDetailDefinition"/> class.
        /// </summary>
        public AB_ModuleDetailDefinition(int moduleNumber, Type detailType, int relationshipLevel, bool getModuleEntity)
            : this(moduleNumber, detailType, relationshipLevel) {

            if (getModuleEntity) {
                ap_ModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(moduleNumber);
            }
        }

        /// <summary>
        /// Constructs a new isntance of the <see cref="AB_ModuleDetailDefinition"/> class.
        /// </summary>
        public AB_ModuleDetailDefinition(int moduleNumber, string detailTypeName, int relationshipLevel) {

            this.ap_ModuleNumber = moduleNumber;
            this.ap_RelationshipLevel = relationshipLevel;
            _LoadDetailType(detailTypeName);
        }

        /// <summary>
        /// Constructs a new isntance of the <see cref="AB_ModuleDetailDefinition"/> class.
        /// </summary>
        public AB_ModuleDetailDefinition(int moduleNumber, Type detailType, int relationshipLevel, AB_TreeListView.ad_TreeListDataTransform treeTransform)
            : this(moduleNumber, detailType, relationshipLevel) {
            this.ap_TreeTransform = treeTransform;
        }

        /// <summary>
        /// Constructs a new isntance of the <see cref="AB_ModuleDetailDefinition"/> class.
        /// </summary>
        public AB_ModuleDetailDefinition(int moduleNumber, string detailTypeName, int relationshipLevel, AB_TreeListView.ad_TreeListDataTransform treeTransform)
            : this(moduleNumber, detailTypeName, relationshipLevel) {
            this.ap_TreeTransform = treeTransform;
        }

        private void _LoadDetailType(string typeName) {
            bool exceptionRequired = false;
            string fullTypeName = null;
            AB_ModuleEntity moduleEntity = null;
            if (ap_DetailType == null && !string.IsNullOrWhiteSpace(typeName)) {
                moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(ap_ModuleNumber);
                if (moduleEntity != null) {
                    string assemblyName = AB_SystemController.ap_SystemPropertyMethods.am_GetAssemblyName(moduleEntity);
                    fullTypeName = "WPF." + moduleEntity.Namespace + "." + typeName + ", " + assemblyName;
                    Type detailType = Type.GetType(fullTypeName);
                    if (detailType != null) {
                        ap_DetailType = detailType;
                    } else {
                        exceptionRequired = true;
                    }
                } else {
                    exceptionRequired = true;
                }
            }

            if (exceptionRequired) {
                string exMessage = GetType().FullName + ":  There was an error loading the detail type " + typeName;
                if (moduleEntity == null) exMessage += " Could not load module:  " + ap_ModuleNumber + " Check that this module is present in the system and that the current user is authorized to access it";
                else if (!string.IsNullOrEmpty(fullTypeName)) {
                    exMessage += " Could not load the type with full name:  " + fullTypeName + " Please check that the proper references have been added and that the detail exists.";
                }

                throw new InvalidOperationException(exMessage);
            }
        }
    }

}
