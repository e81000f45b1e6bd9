/*
 * Builds one node of a tree of authorization entries for data binding. Each node pairs an optional
 * authorization record with the system, application, module or command object it refers to, and
 * shows a name, key, type icon and include/exclude flag. The constructor fills these properties
 * through their setters, so they pass through the same change checks and notifications a view sees
 * later. Parent and child links hold the tree shape; children start empty and are added by
 * callers.
 */
using NORSAVAN.FrameworkAuthDataEntity;
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ComponentModel;

namespace WPF.UserGroups.Security
{
    /// <summary>
    /// Exposes bindable state, and raises PropertyChanged only when a value actually changes.
    /// </summary>
    public class AB_FrameworkAuthEntitiesCollectionNode : INotifyPropertyChanged
    {
        private FrameworkAuthEntity _EntityAtThisLevel;

        private AB_FrameworkAuthEntitiesCollectionNode _Parent;
        private String _ObjectType;
        private String _ObjectKey;
        private String _IncludeExclude;
        private Boolean _IsInclude;
        private String _Name;
        private String _Description;
        /// <summary>
        /// Starts true, and only the constructor's level-1 branch turns it off.
        /// </summary>
        private Boolean _IsChangeEnabled = true;

        /// <summary>
        /// With an authorization record, the type and include flag come from that record. Without
        /// one, the type is taken from the object's runtime class and the node starts as "Exclude".
        /// If objectEntity matches none of the four classes (including null, since `is` is false
        /// for null), name and key stay null.
        /// </summary>
        public AB_FrameworkAuthEntitiesCollectionNode(
            FrameworkAuthEntity frameworkAuthEntityAtThisLevel, 
            AB_BusinessObjectEntityBase objectEntity,
            AB_FrameworkAuthEntitiesCollectionNode parent)
        {
            ap_Parent = parent;
            ap_ChildEntities = new List<AB_FrameworkAuthEntitiesCollectionNode>();

            if (frameworkAuthEntityAtThisLevel != null)
            {
                // Must be assigned before the following lines read _EntityAtThisLevel, or they
                // would dereference null.
                ap_EntityAtThisLevel = frameworkAuthEntityAtThisLevel;
                ap_ObjectType = _EntityAtThisLevel.ObjectType;

                // Checked before the "*ALL" and object cases, so a level-1 record is always shown
                // as "*ALL Systems" whatever its type or object, and it cannot be changed.
                if (_EntityAtThisLevel.Level == 1)
                {
                    ap_Name = "*ALL Systems";
                    ap_ObjectKey = "*ALL";

                    ap_IsChangeEnabled = false;
                }
                else if (_EntityAtThisLevel.ObjectType == "Application" && _EntityAtThisLevel.FrameworkObjectKey == "*ALL")
                {
                    ap_Name = "*ALL Applications";
                    ap_ObjectKey = "*ALL";
                }
                else if (_EntityAtThisLevel.ObjectType == "Command" && _EntityAtThisLevel.FrameworkObjectKey == "*ALL")
                {
                    ap_Name = "*ALL Commands";
                    ap_ObjectKey = "*ALL";
                }
                else if (_EntityAtThisLevel.ObjectType == "Module" && _EntityAtThisLevel.FrameworkObjectKey == "*ALL")
                {
                    ap_Name = "*ALL Modules";
                    ap_ObjectKey = "*ALL";
                }
                else if (objectEntity is AB_SystemEntity)
                {
                    ap_Name = ((AB_SystemEntity)objectEntity).SystemName;
                    ap_ObjectKey = ((AB_SystemEntity)objectEntity).SystemNumber.ToString();
                    ap_Description = ((AB_SystemEntity)objectEntity).SystemDescription;

                }
                else if (objectEntity is AB_ApplicationEntity)
                {
                    ap_Name = ((AB_ApplicationEntity)objectEntity).ApplicationName;
                    ap_ObjectKey = ((AB_ApplicationEntity)objectEntity).ApplicationNumber.ToString();
                    ap_Description = ((AB_ApplicationEntity)objectEntity).ApplicationDescription;

                }
                else if (objectEntity is AB_CommandEntity)
                {
                    // Commands have no separate number, so the ID serves as both the label and the
                    // key.
                    ap_Name = ((AB_CommandEntity)objectEntity).CommandID;
                    ap_ObjectKey = ((AB_CommandEntity)objectEntity).CommandID;
                    ap_Description = ((AB_CommandEntity)objectEntity).CommandDescription;

                }
                else if (objectEntity is AB_ModuleEntity)
                {
                    ap_Name = ((AB_ModuleEntity)objectEntity).ModuleName;
                    ap_ObjectKey = ((AB_ModuleEntity)objectEntity).ModuleNumber.ToString();
                    ap_Description = ((AB_ModuleEntity)objectEntity).ModuleDescription;
                }
                // Going through the setter also writes ap_IncludeExclude. For example, "Include"
                // gives true, and any other text, including null, gives false and "Exclude".
                ap_IsInclude = _EntityAtThisLevel.IncludeExclude == "Include";
            }
            else
            {
                // This branch sets no description, and _IsInclude keeps its default of false,
                // which matches the "Exclude" set below.
                if (objectEntity is AB_SystemEntity)
                {
                    ap_Name = ((AB_SystemEntity)objectEntity).SystemName;
                    ap_ObjectType = "System";
                    ap_ObjectKey = ((AB_SystemEntity)objectEntity).SystemNumber.ToString();

                }
                else if (objectEntity is AB_ApplicationEntity)
                {
                    ap_Name = ((AB_ApplicationEntity)objectEntity).ApplicationName;
                    ap_ObjectType = "Application";
                    ap_ObjectKey = ((AB_ApplicationEntity)objectEntity).ApplicationNumber.ToString();

                }
                else if (objectEntity is AB_CommandEntity)
                {
                    ap_Name = ((AB_CommandEntity)objectEntity).CommandID;
                    ap_ObjectType = "Command";
                    ap_ObjectKey = ((AB_CommandEntity)objectEntity).CommandID;

                }
                else if (objectEntity is AB_ModuleEntity)
                {
                    ap_Name = ((AB_ModuleEntity)objectEntity).ModuleName;
                    ap_ObjectType = "Module";
                    ap_ObjectKey = ((AB_ModuleEntity)objectEntity).ModuleNumber.ToString();
                }
                ap_IncludeExclude = "Exclude";
            }
        }
        #region Properties (public)

        /// <summary>
        /// Setting this property raises no notification, and it does not refresh the derived name,
        /// key or type.
        /// </summary>
        public FrameworkAuthEntity ap_EntityAtThisLevel
        {
            get { return _EntityAtThisLevel; }
            set { _EntityAtThisLevel = value; }
        }
        public AB_FrameworkAuthEntitiesCollectionNode ap_Parent
        {
            get { return _Parent; }
            // Private, so a node's parent is fixed by the constructor.
            private set { _Parent = value; }
        }
        public String ap_ObjectType
        {
            get { return _ObjectType; }
            set
            {
                if (value != _ObjectType)
                {
                    _ObjectType = value;
                    NotifyChanged("ap_ObjectType");
                    // ap_ImageURI is computed from the type, so bound icons must be told to
                    // refresh as well.
                    NotifyChanged("ap_ImageURI");
                }
            }
        }
        public String ap_ObjectKey
        {
            get { return _ObjectKey; }
            set
            {
                if (value != _ObjectKey)
                {
                    _ObjectKey = value;
                    NotifyChanged("ap_ObjectKey");
                }
            }
        }

        public String ap_IncludeExclude
        {
            get { return _IncludeExclude; }
            set
            {
                if (value != _IncludeExclude)
                {
                    _IncludeExclude = value;
                    NotifyChanged("ap_IncludeExclude");
                }
            }
        }
        public Boolean ap_IsChangeEnabled
        {
            get { return _IsChangeEnabled; }
            set
            {
                if (value != _IsChangeEnabled)
                {
                    _IsChangeEnabled = value;
                    NotifyChanged("ap_IsChangeEnabled");
                }
            }
        }
        public String ap_ImageURI
        {
            get
            {
                // This is a WPF pack URI into the referenced assembly's Images folder. For
                // example, "Module" gives .../Images/IFWMODULE.png. Any other type, or null,
                // returns the bare folder path.
                String imageURI = @"pack://application:,,,/WPF.AcceleratorCore;component/Images/";
                if (ap_ObjectType == "System")
                    imageURI += @"IFWSYSTEM.png";

                else if (ap_ObjectType == "Application")
                    imageURI += @"IFWAPPLN.png";

                else if (ap_ObjectType == "Module")
                    imageURI += @"IFWMODULE.png";

                else if (ap_ObjectType == "Command")
                    imageURI += @"IFWCMD.png";

                return imageURI;
            }
        }
        public Boolean ap_IsInclude
        {
            get { return _IsInclude; }
            set
            {
                if (value != _IsInclude)
                {
                    _IsInclude = value;
                    NotifyChanged("ap_IsInclude");
                }
                // Runs even when the flag is unchanged, keeping the text form in step. Its own
                // setter only notifies if the string actually differs.
                ap_IncludeExclude = (value ? "Include" : "Exclude"); 
            }
        }

        public String ap_Name
        {
            get { return _Name; }
            set 
            {
                if (value != _Name)
                {
                    _Name = value;
                    NotifyChanged("ap_Name");
                }
            }
        }

        public String ap_Description
        {
            get { return _Description; }
            set
            {
                if (value != _Description)
                {
                    _Description = value;
                    NotifyChanged("ap_Description");
                }
            }
        }

        /// <summary>
        /// A plain list with no change notifications, so a bound view does not see items added
        /// after binding unless the list is replaced and rebound.
        /// </summary>
        public List<AB_FrameworkAuthEntitiesCollectionNode> ap_ChildEntities { get;  set; }
        #endregion
        /// <summary>
        /// Names passed here must match the property names exactly for bindings to refresh. With no
        /// subscribers, the call does nothing.
        /// </summary>
        private void NotifyChanged(String propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
