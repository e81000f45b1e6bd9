/*
 * Models one node of a permissions tree and keeps its check state, lock state and exclusion flags
 * consistent with related nodes. Setting IsChecked records the first prior value, raises change
 * notifications and runs ProcessTreeDependencies. That method collects the excluded sibling
 * commands and pushes them down as system- or application-level exclusions to matching commands
 * under the "*ALL" branches. Command groups tie matching sibling commands to themselves through
 * SetCommandsInCommandGroup. Callers set children through SetChildrenIsChecked, ask a parent to
 * follow its children with CheckChildrenStates, and detect unsaved edits with
 * GetThisOrChildChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;


namespace NORSAVAN.FrameworkAuthDataEntity
{
    /// <summary>
    /// IsReference keeps object identity during serialization, so the Parent and Children
    /// back-references form a graph rather than being written out as endlessly nested copies.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SecurityTreeEntity : INotifyPropertyChanged
    {
        #region fields

        /// <summary>
        /// Null stands for an indeterminate check, and IsChanged always reports such a node as
        /// changed.
        /// </summary>
        private bool?                       _isChecked;
        /// <summary>
        /// Stays null until the first SetIsChecked call captures the previous check value. Until
        /// then OriginalIsChecked falls back to the current value.
        /// </summary>
        private bool?                       _originalValue;
        /// <summary>
        /// Stored inverted behind IsChangeable, so a new node starts out changeable.
        /// </summary>
        private bool                        _isLocked;
        private bool                        _IsExcludedBySystemLevel;
        private bool                        _IsExcludedByApplicationLevel;
        private bool                        _ShowDescription;
        private bool                        _IsEnabledCommandGroup;
        private bool                        _IsCommandInEnabledCommandGroup;
        #endregion fields

        #region ctor

        /// <summary>
        /// Every public constructor chains here, so Children is never null on a constructed node.
        /// The serializer does not run constructors, so deserialized nodes depend on the serialized
        /// Children list instead.
        /// </summary>
        private SecurityTreeEntity()
        {
            Children    =   new List<SecurityTreeEntity>();
        }

        public SecurityTreeEntity(int id, string name, string description, string objectType, string objectKey, int level, bool isChecked, SecurityTreeEntity parent)
            : this()
        {
            Id          =       id;
            Name        =       name;
            ObjectType  =       objectType;
            ObjectKey   =       objectKey;
            Level       =       level;
            _isChecked   =       isChecked;

            // Only the back-reference is set here. The new node is not added to parent.Children,
            // so the caller must do that before any tree walk can reach it.
            Parent = parent;
            Description =   description;
        }

        public SecurityTreeEntity(int id, string name, string description, string objectType, string objectKey, int level, bool isChecked)
            :this(id, name, description, objectType, objectKey, level, isChecked, null)
        {
            Id = id;
            Name = name;
            ObjectType = objectType;
            ObjectKey = objectKey;
            Level = level;
            _isChecked = isChecked;
        }


        /// <summary>
        /// These overloads give the node an Id of 0. _SetIsExcludedBySystem treats such commands
        /// differently, copying the parent's check into them when their exclusion is cleared.
        /// </summary>
        public SecurityTreeEntity(string name, string description, string objectType, string objectKey, int level, bool isChecked)
            : this(0, name, description, objectType, objectKey, level, isChecked)
        {
        }


        public SecurityTreeEntity(string name, string description, string objectType, string objectKey, int level, bool isChecked, SecurityTreeEntity parent)
            : this(0, name, description, objectType, objectKey, level, isChecked, parent)
        {
        }
        #endregion ctor

        #region properties

        [DataMember]
        public bool? IsChecked
        {
            get { return _isChecked; }
            // Every assignment through this property cascades via ProcessTreeDependencies.
            // Internal code that must not cascade calls SetIsChecked with traverse false instead.
            set { SetIsChecked(value, true); }
        }

        [DataMember]
        public bool OriginalIsChecked
        {
            // If no change has been recorded, the current value is returned, so a node that was
            // never toggled compares equal to its original.
            get { return _originalValue ?? IsChecked.GetValueOrDefault(); }
            set { _originalValue = value; }
        }

        [DataMember]
        public string OriginalIncludeExclude { get; set; }

        [DataMember]
        public bool IsExcludedBySystemLevel
        {
            get{ return _IsExcludedBySystemLevel; }
            set
            {
                if (_IsExcludedBySystemLevel != value)
                {
                    _IsExcludedBySystemLevel = value;
                    NotifyChanged("IsExcludedBySystemLevel");
                }
            }
        }

        [DataMember]
        public bool IsExcludedByApplicationLevel
        {
            get { return _IsExcludedByApplicationLevel; }
            set
            {
                if (_IsExcludedByApplicationLevel != value)
                {
                    _IsExcludedByApplicationLevel = value;
                    NotifyChanged("IsExcludedByApplicationLevel");
                }
            }
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The serializer applies members with no Order first and then Order 1, 2 and 3. ObjectType
        /// is therefore set before the two setters below, which ignore the value unless ObjectType
        /// is already "Command Group" or "Command".
        /// </summary>
        [DataMember(Order = 1)]
        public string ObjectType { get; set; }

        [DataMember]
        public string ObjectKey { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool ShowInNavigatorForApp { get; set; }

        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public string ModuleType { get; set; }

        [DataMember]
        public bool IsChangeable
        {
            // The setter raises no notification itself, so code that needs the UI to refresh goes
            // through SetChangeable.
            get{ return !_isLocked; }
            set
            {
                _isLocked   = !value;
            }
        }

        [DataMember]
        public bool ShowDescription
        {
            get { return _ShowDescription; }
            set 
            {
                if (_ShowDescription != value)
                {
                    _ShowDescription = value;
                    NotifyChanged("ShowDescription");
                }

            }
        }

        [DataMember]
        public SecurityTreeEntity Parent { get; set; }

        [DataMember]
        public bool ChildrenLoaded { get; set; }

        [DataMember]
        public bool IsCheckHidden { get; set; }

        [DataMember]
        public int Level { get; set; }

        public bool IsChanged
        {
            get
            {
                // Command groups are compared by their Include/Exclude/Disabled text, so enabling
                // or disabling a group counts as a change even if its check value is unchanged.
                if (ObjectType == "Command Group" && OriginalIncludeExclude != this.IncludeExclude)
                {
                    return true;    // no need to check for other changes, bailout
                }

                // Example: original false and now true gives changed. Original true and now null
                // also gives changed, because null always counts as a change.
                return (IsChecked.GetValueOrDefault() != OriginalIsChecked || !_isChecked.HasValue);
            }
        }

        [DataMember(Order = 2)]
        public bool IsEnabledCommandGroup
        {
            get{ return _IsEnabledCommandGroup; }
            set
            {
                // Has no effect on any other object type. For a group, the notifications for
                // IsCheckHidden, IsChangeable and IncludeExclude are raised even when the flag
                // itself did not change.
                if ((ObjectType != null) && (ObjectType == "Command Group"))
                {
                    if (_IsEnabledCommandGroup != value)
                    {
                        _IsEnabledCommandGroup = value;
                        NotifyChanged("IsEnabledCommandGroup");
                    }

                    // A disabled group hides its check box and is locked. An enabled one shows it
                    // and becomes editable.
                    IsCheckHidden   =   !value;
                    IsChangeable    =   value;

                    NotifyChanged("IsCheckHidden");
                    NotifyChanged("IsChangeable");
                    NotifyChanged("IncludeExclude");
                }
            }
        }

        [DataMember(Order = 3)]
        public bool IsCommandInEnabledCommandGroup
        {
            get { return _IsCommandInEnabledCommandGroup; }
            set
            {
                // Only plain commands take this flag. A command that belongs to an enabled group
                // is locked, because its value is forced from the group.
                if ((ObjectType != null) && (ObjectType == "Command"))
                {
                    if (_IsCommandInEnabledCommandGroup != value)
                    {
                        _IsCommandInEnabledCommandGroup = value;
                        NotifyChanged("IsCommandInEnabledCommandGroup");

                        IsChangeable                    = !_IsCommandInEnabledCommandGroup;
                        NotifyChanged("IsChangeable");
                    }
                    // Raised on every assignment so bound views re-read the label and icon, even
                    // when the flag did not change.
                    NotifyChanged("IncludeExclude");
                    NotifyChanged("ImageUri");
                }
            }
        }

        public SecurityTreeEntity CommandGroupReference { get; set; }

        #endregion properties

        #region derived properties

        public string IncludeExclude
        {
            get
            {
                // An enabled group falls through to the ordinary checked or unchecked rule below.
                if (ObjectType == "Command Group")
                {
                    if (!IsEnabledCommandGroup)
                    {
                        return "Disabled";
                    }
                }

                if (ObjectType == "Command Group Command")
                {
                    return string.Empty;
                }
                // An exclusion at either level overrides the check. Example: a checked command
                // with IsExcludedBySystemLevel true reads "Exclude".
                if (ObjectType == "Command")
                {
                    if (IsExcludedBySystemLevel || IsExcludedByApplicationLevel)
                    {
                        return "Exclude";
                    }
                }
                // Null is read as unchecked. A node with a hidden check shows an empty label
                // instead of "Exclude".
                if (!IsChecked.GetValueOrDefault())
                {
                    return IsCheckHidden ? "" : "Exclude";
                }
                return "Include";
            }
        }

        [DataMember]
        public List<SecurityTreeEntity> Children{ get; set; }

        public string ImageUri
        {
            get
            {
                // The image file name is appended to a fixed WPF pack URI base. Object types not
                // listed below get the bare folder URI.
                string	uri	=	@"pack://application:,,,/WPF.AcceleratorCore;component/Images/";
                if (ObjectType == "System")
                {
                    uri = uri + "System.png";
                }
                else if (ObjectType == "Application")
                {
                    uri = uri + "Application.png";
                }
                else if (ObjectType == "Module")
                {
                    uri = uri + "Module.png";
                }
                else if (ObjectType == "Command")
                {
                    if (IsCommandInEnabledCommandGroup)
                    {
                        uri = uri + "SecurityCommand_16_16_32.png";
                    }
                    else
                    {
                        uri = uri + "Command.png";
                    }
                }
                else if (ObjectType == "Command Group")
                {
                    uri = uri + "SecurityCommandGroup_16_16_32.png";
                }
                else if (ObjectType == "Command Group Command")
                {
                    uri = uri + "SecurityCommand_16_16_32.png";
                }
                return uri;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Walks the descendant's Parent chain recursively. Matching uses value Equals, so any
        /// ancestor with the same Id, Name, ObjectType, ObjectKey and Level counts. A root
        /// descendant gives false.
        /// </summary>
        public bool IsAncestor(SecurityTreeEntity descendant)
        {
            var     parent      = descendant.Parent;

            if (parent == null)
            {
                return false;
            }

            return parent.Equals(this) || IsAncestor(parent);

        }

        public bool IsDescendant(SecurityTreeEntity ancestor)
        {
            return ancestor.IsAncestor(this);
        }

        /// <summary>
        /// Acts on this node's parent, not on this node. The parent follows the siblings without
        /// cascading (traverse false).
        /// </summary>
        public void CheckChildrenStates()
        {
            if (Parent != null && Parent.Children != null)
            {
                if (Parent.Children.All(o => o.IsChecked.GetValueOrDefault()))
                {
                    Parent.SetIsChecked(true, false);
                    return;
                }
                // A single checked sibling is enough to check the parent. Example: siblings true
                // and false make the parent true.
                if (Parent.Children.Any(o => o.IsChecked.GetValueOrDefault()))
                {
                    Parent.SetIsChecked(true, false);
                    return;
                }
                if (Parent.Children.All(o => !o.IsChecked.GetValueOrDefault()))
                {
                    Parent.SetIsChecked(false, false);
                    return;
                }
                // indeterminate state
                if (Parent.Level > 2)
                {
                    Parent.SetIsChecked(null, false);
                }
            }
        }

        #endregion methods

        #region IsChecked setter

        /// <summary>
        /// The original value is captured only once. If it was null at that moment, the next call
        /// tries the capture again.
        /// </summary>
        private void SetIsChecked(bool? value, bool traverse)
        {
            if (!_originalValue.HasValue)
            {
                _originalValue = _isChecked;
            }

            _isChecked = value;

            // IsChanged is derived from IsChecked, so it is announced with it.
            NotifyChanged("IsChecked");
            NotifyChanged("IncludeExclude");
            NotifyChanged("IsChanged");

            if (traverse)
            {
                ProcessTreeDependencies();
            }
        }

        public void ProcessTreeDependencies()
        {
            // An enabled group first forces its matching sibling commands to its own check value,
            // before exclusions are recomputed.
            if (ObjectType == "Command Group" && IsEnabledCommandGroup)
            {
                SetCommandsInCommandGroup(IsEnabledCommandGroup);
            }
            var excludedCommands    =       new List<string>();
            SecurityTreeEntity parentStart;
            SecurityTreeEntity parentStartInclude;

            if ((ObjectKey == "*ALL" && ObjectType == "Command") ||
                (ObjectType == "Command" || ObjectType == "Command Group"))
            {

                // An "*ALL" command node holds the command list itself, so it is the source and
                // its parent is where propagation starts. A plain command or group uses its parent
                // as the source and its grandparent as the start. A plain command or group needs a
                // grandparent here.
                if (ObjectKey == "*ALL" && ObjectType == "Command")
                {
                    parentStart     = Parent;
                    parentStartInclude = this;
                }
                else if (ObjectType == "Command" || ObjectType == "Command Group")
                {
                    parentStart         = Parent.Parent;
                    parentStartInclude  = Parent;
                }
                else
                {
                    parentStart     =           new SecurityTreeEntity();
                    parentStartInclude  =       new SecurityTreeEntity();
                }

                // Only the keys of commands that currently read "Exclude" are collected. Commands
                // already excluded by a higher level count too, so exclusions carry down.
                foreach (var ctreeEntity in parentStartInclude.Children)
                {
                    if (ctreeEntity.IncludeExclude == "Exclude" && ctreeEntity.ObjectType == "Command")
                    {
                        excludedCommands.Add(ctreeEntity.ObjectKey);
                    }
                }
                 
                // The start node's type fixes the exclusion level. A System start marks
                // system-level exclusions, and an Application start marks application-level ones.
                // Any other type propagates nothing.
                if (parentStart.ObjectType == "System")
                {
                    _ProcessTreeFromSystem(parentStart, excludedCommands, "System");
                }
                if (parentStart.ObjectType == "Application")
                {
                    _ProcessTreeFromApplication(parentStart, excludedCommands, "Application");
                }
            }
        }

        /// <summary>
        /// Descends only through "*ALL" Application children and treats each application under them
        /// as an application start.
        /// </summary>
        private void _ProcessTreeFromSystem(SecurityTreeEntity parentStart, List<string> excludedCommands, string excludedBy)
        {
            foreach (var sEntity in parentStart.Children)
            {
                if (sEntity.ObjectKey == "*ALL" && sEntity.ObjectType == "Application")
                {
                    foreach (var aEntity in sEntity.Children)
                    {
                        _ProcessTreeFromApplication(aEntity, excludedCommands, excludedBy);
                    }
                }
            }
        }

        private void _ProcessTreeFromApplication(SecurityTreeEntity parentStart, List<string> excludedCommands, string excludedBy)
        {
            foreach (var aEntity in parentStart.Children)
            {
                // Reaches the commands of every module under the "*ALL" Module branch, through
                // each module's "*ALL" Command child.
                if (aEntity.ObjectKey == "*ALL" && aEntity.ObjectType == "Module")
                {
                    foreach (var mEntity in aEntity.Children)
                    {
                        foreach (var sEntity in mEntity.Children)
                        {
                            if (sEntity.ObjectKey == "*ALL" && sEntity.ObjectType == "Command")
                            {
                                _SetIsExcludedBySystem(sEntity.Children, excludedCommands, excludedBy);
                            }
                        }
                    }
                }
                // An application's own "*ALL" Command list is updated only from the system level.
                // At application level that list is the source and is left untouched.
                if (aEntity.ObjectKey == "*ALL" && aEntity.ObjectType == "Command" && excludedBy == "System")
                {
                    _SetIsExcludedBySystem(aEntity.Children, excludedCommands, excludedBy);
                }
            }
        }

        private void _SetIsExcludedBySystem(IEnumerable<SecurityTreeEntity> securityTreeEntities, IEnumerable<string> excludedCommands, string excludedBy)
        {
            // Commands tied to an enabled command group are left alone, because their state comes
            // from the group.
            foreach (var cEntity in securityTreeEntities.Where(ste => ste.ObjectType == "Command").Where(ste => !ste.IsCommandInEnabledCommandGroup))
            {
                if (excludedCommands.Contains(cEntity.ObjectKey))
                {
                    // An application-level exclusion is recorded only when the command is not
                    // already excluded by the system.
                    if (excludedBy == "System")
                    {
                        cEntity.IsExcludedBySystemLevel                 = true;
                    }
                    else if (!cEntity.IsExcludedBySystemLevel)
                    {
                        cEntity.IsExcludedByApplicationLevel            = true;
                    }

                    // Every excluded command is unchecked and locked, whichever level excluded it.
                    cEntity.SetIsChecked(false, false);
                    cEntity.SetChangeable(false);
                }
                else
                {
                    // Only the flag for the current level is cleared. Example: a command excluded
                    // at both levels stays locked after the system clears its flag, because the
                    // application flag remains.
                    if (excludedBy == "System")
                    {
                        cEntity.IsExcludedBySystemLevel                 = false;
                    }
                    else
                    {
                        cEntity.IsExcludedByApplicationLevel            = false;
                    }
                    if (!cEntity.IsExcludedBySystemLevel && !cEntity.IsExcludedByApplicationLevel)
                    {
                        // Only Id 0 commands take the parent's check. Others keep their own check
                        // and only have their lock released or set from the parent.
                        if (cEntity.Id == 0)
                        {
                            cEntity.SetIsChecked(cEntity.Parent.IsChecked, false);
                        }
                        cEntity.SetChangeable(cEntity.Parent.IsChangeable);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a value to direct children only. Deeper levels are reached through each child's
        /// ProcessTreeDependencies, not by recursion here.
        /// </summary>
        public void SetChildrenIsChecked(bool? value)
        {
            foreach (var child in Children)
            {
                // Disabled groups, group command entries and commands held by an enabled group are
                // skipped, so their state keeps following their own rules.
                if (child.ObjectType == "Command Group" && child.IncludeExclude == "Disabled")
                {
                    continue;
                }
                if (child.ObjectType == "Command Group Command")
                {
                    continue;   // skip
                }
                if (child.ObjectType == "Command" && child.IsCommandInEnabledCommandGroup)
                {
                    continue;
                }
                if (child.ObjectType == "Command")
                {
                    // An excluded command is forced unchecked and locked, whatever value is being
                    // applied.
                    if (child.IsExcludedBySystemLevel || child.IsExcludedByApplicationLevel)
                    {
                        child.SetIsChecked(false, false);
                        child.SetChangeable(false);
                        continue;
                    }
                }

                bool changeableValue        =       value.GetValueOrDefault();
                // Under an "*ALL" node, editability follows the grandparent's check. Example:
                // applying true under an unchecked application leaves the children checked but
                // locked.
                if (ObjectKey == "*ALL" && Parent != null)
                {
                    changeableValue         =       Parent.IsChecked.GetValueOrDefault();
                }
                
                // Traverse true, so each child reruns exclusion propagation for its own subtree.
                child.SetIsChecked(value, true);
                // Children of a System node always stay editable.
                if (ObjectType == "System")
                {
                    child.SetChangeable(true);
                }
                else
                {
                    child.SetChangeable(changeableValue);
                }



            }
        }

        /// <summary>
        /// Raises IsChangeable only when the value actually changes, unlike the property setter.
        /// </summary>
        private void SetChangeable(bool value)
        {
            if (IsChangeable != value)
            {
                IsChangeable = value;
                NotifyChanged("IsChangeable");
            }
        }

        /// <summary>
        /// Depth-first search that stops at the first change found. Subtrees with ChildrenLoaded
        /// false are never searched and count as unchanged.
        /// </summary>
        public bool GetThisOrChildChanged()
        {
            bool         ret     =   false;

            if (IsChanged)
            {
                ret      =      IsChanged;
                return       ret;
            }
            if (ChildrenLoaded)
            {
                foreach (var child in Children)
                {
                    if (child.GetThisOrChildChanged())
                    {
                        ret = true;
                        return ret;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Links each sibling Command whose ObjectKey matches one of this group's children to this
        /// group, or unlinks it when enabled is false.
        /// </summary>
        public void SetCommandsInCommandGroup(bool enabled)
        {
            // only act when processing a command group click, check if parent children and command group's children is not null and true
            if ((ObjectType == "Command Group") && (Parent != null) && (Parent.Children != null) && (Children != null))
            {
                // Matching is by ObjectKey only. Siblings of other types are ignored.
                foreach (SecurityTreeEntity parentEntity in Parent.Children.Where(pEntity => pEntity.ObjectType == "Command"))
                {
                    foreach (var entity in Children.Where(entity => parentEntity.ObjectKey == entity.ObjectKey))
                    {
                        parentEntity.CommandGroupReference         =       enabled ? this : null;
                        parentEntity.IsCommandInEnabledCommandGroup =       enabled;
                        // Goes through the public setter, so each linked command also runs its own
                        // ProcessTreeDependencies.
                        parentEntity.IsChecked                      =       IsChecked;   // force to be same as the command group
                    }
                }
            }
        }

        #endregion IsChecked setter

        #region IPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyChanged(string propName)
        {
            // Does nothing when no handler is subscribed.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        #endregion IPropertyChanged Implementation

        #region equals & hashcode

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact type, so an instance of a derived class never equals a
            // SecurityTreeEntity.
            if (obj.GetType() != typeof(SecurityTreeEntity))
            {
                return false;
            }

            return Equals((SecurityTreeEntity)obj);
        }

        public bool Equals(SecurityTreeEntity entity)
        {
            if (entity == null) return false;
            if (ReferenceEquals(this, entity)) return true;

            // Identity is these five fields only. Parent, Children and check state are ignored, so
            // two separate nodes with equal fields are treated as the same node, here and in
            // IsAncestor.
            return entity.Id.Equals(Id)
                   && Equals(entity.Name, Name)
                   && Equals(entity.ObjectType, ObjectType)
                   && Equals(entity.ObjectKey, ObjectKey)
                   && entity.Level.Equals(Level);
        }

        public override int GetHashCode()
        {
            // Unchecked lets the multiplications wrap instead of throwing.
            unchecked
            {
                // Combines the same five fields as Equals, so equal nodes always produce equal
                // hash codes.
                int result = Id;
                result = (result * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                result = (result * 397) ^ (ObjectType != null ? ObjectType.GetHashCode() : 0);
                result = (result * 397) ^ (ObjectKey != null ? ObjectKey.GetHashCode() : 0);
                result = (result * 397) ^ Level;
                return result;
            }
        }

        #endregion equals & hashcode
    }
}
