/*
 * Holds one drop-down's settings as a data-contract entity: its name, source view, view
 * description, view columns, label and two string flags that start as "TRUE". Every string
 * property setter stores the new value and raises a change notice through the inherited
 * am_FirePropertyChanged, but only when the value actually differs. The static constructor fills
 * the type's shared entity info once, and ap_EntityInfo returns that same object for every
 * instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.AcceleratorShared.Properties;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    [Serializable]
    public class AB_DropDownEntity : AB_CachedFrameworkEntity
    {
        /// <summary>
        /// Shared by all instances and set only by the static constructor, so it is filled before
        /// any instance can read it.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }

        static AB_DropDownEntity()
        {
            // Fills _EntityInfo from this entity type and the four resource types given here.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(
                typeof(AB_DropDownEntity),
                typeof(Properties.MessageResource),
                typeof(MessageResource),
                typeof(DescriptionResource),
                typeof(Properties.DescriptionResource),
                out _EntityInfo);

        }

        public AB_DropDownEntity()
        {
            // The data-contract serializer does not run this constructor, so a deserialized
            // instance holds this collection only if the data carried the "aad" member.
            DropDownViewFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
        }

        #region Properties

        public const string DropDownNameProperty = "DropDownName";
        string _DropDownName;
        /// <summary>
        /// The short data member names ("aaa" to "aag") are the serialized names, so renaming a
        /// property keeps old data readable, while changing a Name breaks it.
        /// </summary>
        [DataMember(Name = "aaa")]
        public string DropDownName
        {
            get
            {
                return _DropDownName;
            }
            set
            {
                if (_DropDownName != value)
                {
                    _DropDownName = value;
                    am_FirePropertyChanged(DropDownNameProperty);
                }
            }
        }


        /// <summary>
        /// The constant's text matches the property name DropDownView, not the constant's own name,
        /// so listeners matching on "DropDownView" still see changes.
        /// </summary>
        public const string DropDownViewNameProperty = "DropDownView";
        string _DropDownView;
        [DataMember(Name = "aab")]
        public string DropDownView
        {
            get
            {
                return _DropDownView;
            }
            set
            {
                if (_DropDownView != value)
                {
                    _DropDownView = value;
                    am_FirePropertyChanged(DropDownViewNameProperty);
                }
            }
        }


        public const string DropDownViewDescProperty = "DropDownViewDescription";
        string _DropDownViewDescription;
        [DataMember(Name = "aac")]
        public string DropDownViewDescription
        {
            get
            {
                return _DropDownViewDescription;
            }
            set
            {
                if (_DropDownViewDescription != value)
                {
                    _DropDownViewDescription = value;
                    am_FirePropertyChanged(DropDownViewDescProperty);
                }
            }
        }

        public const string DropDownViewFieldsProperty = "DropDownViewFields";
        /// <summary>
        /// The attribute sits on the backing field, so the collection is serialized directly from
        /// the field.
        /// </summary>
        [DataMember(Name = "aad")]
        ObservableCollection<AB_GenerationViewColumnEntity> _DropDownViewFields;
        public ObservableCollection<AB_GenerationViewColumnEntity> DropDownViewFields
        {
            get
            {
                return _DropDownViewFields;
            }
            set
            {
                // Replacing the whole collection raises no change notice, unlike the string
                // properties.
                _DropDownViewFields = value;
            }
        }
        public const string DropDownExistsProperty = "DropDownExists";
        /// <summary>
        /// Held as text, not a bool, and the "TRUE" default comes from a field initializer, which
        /// data-contract deserialization skips.
        /// </summary>
        string _DropDownExists = "TRUE";
        [DataMember(Name = "aaf")]
        public string DropDownExists
        {
            get
            {
                return _DropDownExists;
            }
            set
            {
                if (_DropDownExists != value)
                {
                    _DropDownExists = value;
                    am_FirePropertyChanged(AB_DropDownEntity.DropDownExistsProperty);
                }
            }
        }

        public const string ViewNameExistsProperty = "ViewNameExists";
        string _ViewNameExists = "TRUE";
        [DataMember(Name = "aag")]
        public string ViewNameExists
        {
            get
            {
                return _ViewNameExists;
            }
            set
            {
                if (_ViewNameExists != value)
                {
                    _ViewNameExists = value;
                    am_FirePropertyChanged(AB_DropDownEntity.ViewNameExistsProperty);
                }
            }
        }

        public const string DropDownLabelProperty = "DropDownLabel";
        private string _DropDownLabel;
        /// <summary>
        /// No Name is given here, so this member is serialized as "DropDownLabel", unlike the short
        /// names above.
        /// </summary>
        [DataMember]
        public string DropDownLabel
        {
            get
            {
                return _DropDownLabel;
            }
            set
            {
                if (_DropDownLabel != value)
                {
                    _DropDownLabel = value;
                    am_FirePropertyChanged(DropDownLabelProperty);
                }
            }
        }

        #endregion
    }
}
