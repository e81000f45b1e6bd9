/*
 * Extends the application entity for generation work. It adds a list of generation modules, naming
 * standards, copy options and a flag that defaults to selected. Most serialized members use short
 * explicit data-contract names. Name, Description and Type are read-only, unserialized views that
 * expose the inherited application name, the description and a fixed type label. As in the naming
 * entity, static metadata is filled once and shared through ap_EntityInfo.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using OBMERA.Core.NORSAVAN.Base;

    [DataContract]
    public class AB_GenerationApplicationEntity : AB_ApplicationEntity
    {
        private static AB_EntityInfo _EntityInfo;

        public const string GenerationModulesProperty = "GenerationModules";

        private ObservableCollection<AB_GenerationModuleEntity> _GenerationModules;

        /// <summary>
        /// Reads and writes the _CurrentKeyNum field, which is not declared here and so comes from
        /// the base class. It is serialized as "abs", and its setter raises no change notification.
        /// </summary>
        [DataMember(Name = "abs")]
        public int _CurrentKeyNumber
        {
            get
            {
                return _CurrentKeyNum;
            }
            set
            {
                _CurrentKeyNum = value;
            }
        }

        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        [DataMember(Name = "abt")]
        public bool AppAddedToCollection { get; set; }

        [DataMember(Name = "abu")]
        public int ApplicationNumberToCopy { get; set; }

        [DataMember(Name = "abv")]
        public bool CopyCommandBars { get; set; }

        [DataMember(Name = "abw")]
        public bool CopyModuleRefs { get; set; }

        static AB_GenerationApplicationEntity()
        {
            am_GetPropertyInfo(
                typeof(AB_GenerationApplicationEntity),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
                typeof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile),
                typeof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorDescriptions),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
                out _EntityInfo);
        }

        /// <summary>
        /// The initializer runs before the body of either constructor, so a newly constructed
        /// instance starts with true.
        /// </summary>
        private bool _IsValueAddSelected = true;

        /// <summary>
        /// AutoIncrement is passed straight to the base constructor, and nothing else is done here.
        /// </summary>
        public AB_GenerationApplicationEntity(bool AutoIncrement)
            : base(AutoIncrement)
        {
        }

        public AB_GenerationApplicationEntity()
        {
        }

        [DataMember(Name = "abx")]
        public ObservableCollection<AB_GenerationModuleEntity> GenerationModules
        {
            get { return _GenerationModules; }
            set
            {
                // The comparison is by reference. Replacing the collection fires the event, but
                // adding or removing items in the existing collection does not.
                if (_GenerationModules != value)
                {
                    _GenerationModules = value;
                    am_FirePropertyChanged(GenerationModulesProperty);
                }
            }
        }

        /// <summary>
        /// Name, Description and Type have no DataMember attribute, so they are not serialized.
        /// They are computed each time they are read.
        /// </summary>
        public string Name
        {
            get
            {
                return ApplicationName;
            }
        }

        public string Description
        {
            get
            {
                return ApplicationDescription;
            }
        }

        public string Type 
        {
            get 
            {
                return "Application";
            }
        }

        /// <summary>
        /// An auto-property with no change notification. It stays null until something assigns it.
        /// </summary>
        [DataMember(Name = "aby")]
        public AB_ApplicationNamingStdEntity NamingStandards { get; set; }

        [DataMember]
        public bool IsValueAddSelected
        {
            get
            {
                return _IsValueAddSelected;
            }
            set
            {
                // An event is raised only on a real change, so setting the default true again
                // raises nothing.
                if (_IsValueAddSelected != value)
                {
                    _IsValueAddSelected = value;
                    am_FirePropertyChanged("IsValueAddSelected");
                }
            }
        }
    }
}
