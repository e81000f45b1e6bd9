namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    using System.Runtime.Serialization;
    using OBMERA.Core.NORSAVAN.Base;

    /// <summary>
    /// The naming standards of one module: the names of its generated items, loaded from the
    /// generation standards with {AssemblyName} replaced by the module's assembly name.
    /// </summary>
    [DataContract]
    public class AB_ModuleNamingStdEntity : AB_BusinessObjectEntityBase
    {
        private static AB_EntityInfo _EntityInfo;
        private string _AssemblyName;
        private string _EntityItemNameStd;
        private string _WPFDetailItemNameStd;
        private string _WPFExplorerBarNameStd;
        private string _WPFContentWindowNameStd;
        private string _WPFDropDownItemNameStd;
        private string _MVCDropDownItemNameStd;

        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        static AB_ModuleNamingStdEntity()
        {
            am_GetPropertyInfo(
                typeof(AB_ModuleNamingStdEntity),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
                typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
                typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
                out _EntityInfo);
        }

        [DataMember]
        public string AssemblyName
        {
            get
            {
                return _AssemblyName;
            }
            set
            {
                if (_AssemblyName != value)
                {
                    _AssemblyName = value;
                    am_FirePropertyChanged("AssemblyName");
                }
            }
        }

        [DataMember]
        public string EntityItemNameStd
        {
            get
            {
                return _EntityItemNameStd;
            }
            set
            {
                if (_EntityItemNameStd != value)
                {
                    _EntityItemNameStd = value;
                    am_FirePropertyChanged("EntityItemNameStd");
                }
            }
        }

        [DataMember]
        public string WPFDetailItemNameStd
        {
            get
            {
                return _WPFDetailItemNameStd;
            }
            set
            {
                if (_WPFDetailItemNameStd != value)
                {
                    _WPFDetailItemNameStd = value;
                    am_FirePropertyChanged("WPFDetailItemNameStd");
                }
            }
        }

        [DataMember]
        public string WPFExplorerBarNameStd
        {
            get
            {
                return _WPFExplorerBarNameStd;
            }
            set
            {
                if (_WPFExplorerBarNameStd != value)
                {
                    _WPFExplorerBarNameStd = value;
                    am_FirePropertyChanged("WPFExplorerBarNameStd");
                }
            }
        }

        [DataMember]
        public string WPFContentWindowNameStd
        {
            get
            {
                return _WPFContentWindowNameStd;
            }
            set
            {
                if (_WPFContentWindowNameStd != value)
                {
                    _WPFContentWindowNameStd = value;
                    am_FirePropertyChanged("WPFContentWindowNameStd");
                }
            }
        }

        [DataMember]
        public string WPFDropDownItemNameStd
        {
            get
            {
                return _WPFDropDownItemNameStd;
            }
            set
            {
                if (_WPFDropDownItemNameStd != value)
                {
                    _WPFDropDownItemNameStd = value;
                    am_FirePropertyChanged("WPFDropDownItemNameStd");
                }
            }
        }

        [DataMember]
        public string MVCDropDownItemNameStd
        {
            get
            {
                return _MVCDropDownItemNameStd;
            }
            set
            {
                if (_MVCDropDownItemNameStd != value)
                {
                    _MVCDropDownItemNameStd = value;
                    am_FirePropertyChanged("MVCDropDownItemNameStd");
                }
            }
        }

        public AB_ModuleNamingStdEntity()
        {
        }
    }
}
