/*
 * Wraps a module entity as a tree-list node whose display properties are copied from the module.
 * Each setter stores the value and calls OnPropertyChanged with the property's name. The
 * am_SetValuesForEntity override fills the properties from ap_Entity through SetValues. Breadcrumb
 * joins the parent path with the name and is also what ToString returns.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;

namespace WPF.ModuleM
{
    public class TreeEntity : AB_TreeListEntity
    {
        /// <summary>
        /// Set from outside the class; SetValues never fills it.
        /// </summary>
        private string parentsName;
        public string ParentsName
        {
            get
            {
                return this.parentsName;
            }
            set
            {
                this.parentsName = value;
                this.OnPropertyChanged("ParentsName");
            }
        }

        private string name;
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Computed on each read, and no setter calls OnPropertyChanged for "Breadcrumb". For
        /// example, ParentsName "Admin" with Name "Users" gives "Admin / Users", while a null,
        /// empty or whitespace ParentsName gives "/ Users".
        /// </summary>
        public string Breadcrumb
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.ParentsName))
                    return (string.Join(" / ", new string[]
                    {
                        this.ParentsName,
                        this.Name
                    }
                    ));
                else
                    return $"{"/ " + this.Name}";
            }
        }

        private string description;
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
                this.OnPropertyChanged("Description");
            }
        }

        private string alternateName;
        public string AlternateName
        {
            get
            {
                return this.alternateName;
            }
            set
            {
                this.alternateName = value;
                this.OnPropertyChanged("AlternateName");
            }
        }

        private string alternateDescription;
        public string AlternateDescription
        {
            get
            {
                return this.alternateDescription;
            }
            set
            {
                this.alternateDescription = value;
                this.OnPropertyChanged("AlternateDescription");
            }
        }

        private int? number;
        public int? Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
                this.OnPropertyChanged("Number");
            }
        }

        private string type;
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }

        private string fragment;
        public string Fragment
        {
            get
            {
                return this.fragment;
            }
            set
            {
                this.fragment = value;
                this.OnPropertyChanged("Fragment");
            }
        }

        private string queryParameters;
        public string QueryParameters
        {
            get
            {
                return this.queryParameters;
            }
            set
            {
                this.queryParameters = value;
                this.OnPropertyChanged("QueryParameters");
            }
        }

        private string visibilityFlagName;
        public string VisibilityFlagName
        {
            get
            {
                return this.visibilityFlagName;
            }
            set
            {
                this.visibilityFlagName = value;
                this.OnPropertyChanged("VisibilityFlagName");
            }
        }

        private string target;
        public string Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
                this.OnPropertyChanged("Target");
            }
        }

        private string miscellaneous;
        public string Miscellaneous
        {
            get
            {
                return this.miscellaneous;
            }
            set
            {
                this.miscellaneous = value;
                this.OnPropertyChanged("Miscellaneous");
            }
        }

        /// <summary>
        /// Only stores the module; every property stays empty until am_SetValuesForEntity or
        /// SetValues runs.
        /// </summary>
        public TreeEntity(AB_ModuleEntity module)
        {
            this.ap_Entity = module;
        }

        private string controllerName;
        public string ControllerName
        {
            get
            {
                return this.controllerName;
            }
            set
            {
                this.controllerName = value;
                this.OnPropertyChanged("ControllerName");
            }
        }

        /// <summary>
        /// Copies the module's name, descriptions, number, type and parameter attributes into the
        /// node. A module with a null ModuleName is skipped entirely, so every property keeps its
        /// previous value.
        /// </summary>
        public void SetValues(AB_ModuleEntity module)
        {
            if (module.ModuleName == null)
                return;

            Name = module.ModuleName;
            Description = module.ModuleDescription;
            AlternateName = module.AlternateModuleName;
            AlternateDescription = module.AlternateModuleDescription;
            Number = module.ModuleNumber;
            Type = module.ModuleType;
            // These values come from the module's ap_ModuleParametersAttributes object, which must
            // be non-null when ModuleName is set.
            Fragment = module.ap_ModuleParametersAttributes.Fragment;
            QueryParameters = module.ap_ModuleParametersAttributes.QueryParameters;
            VisibilityFlagName = module.ap_ModuleParametersAttributes.VisibilityFlagName;
            Target = module.ap_ModuleParametersAttributes.Target;
            Miscellaneous = module.ap_ModuleParametersAttributes.Miscellaneous;
            // Namespace "Sales" gives "SalesController"; a null Namespace gives just "Controller",
            // since C# string concatenation treats null as empty.
            ControllerName = module.Namespace + "Controller";
        }

        protected override void am_SetValuesForEntity()
        {
            this.SetValues(this.ap_Entity as AB_ModuleEntity);
        }

        /// <summary>
        /// Any control that shows the node as text displays its breadcrumb.
        /// </summary>
        public override string ToString()
        {
            return this.Breadcrumb;
        }
    }
}
