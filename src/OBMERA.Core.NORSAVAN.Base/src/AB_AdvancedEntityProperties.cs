using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace OBMERA.Core.NORSAVAN.Base
{
    [DataContract]
    public class AB_AdvancedEntityProperties
        {
        [JsonIgnore]
        [DataMember( Name = "a" )]
        public AB_RecordMode ap_RecordMode
        {
            get;
            set;
        }

        // Flag utilized for Partial Updates of entities from the "thin client"
        [JsonIgnore]
        [DataMember( Name = "b" )]
        public bool ap_IsFromDB
            {
            get;
            set;
            }

        [JsonIgnore]
        [DataMember( Name = "c" )]
        public AB_DalType? ap_DalTypeThatCreatedThisEntity
            {
            get
                {
                return _DalTypeThatCreatedThisEntity;
                }
            set
                {
                _DalTypeThatCreatedThisEntity = value;
                }
            }

        /// <summary>
        /// This is a very open paramters field which can be used in any fashion to support differening processes
        /// </summary>
        [JsonIgnore]
        [DataMember( Name = "d" )]
        public virtual string ap_ProcessRequestParams { get; set; }

        /// <summary>
        /// Unique name of the entity
        /// </summary>
        [JsonProperty( PropertyName = "ap_UniqueName" )]
        [DataMember( Order = 99993 )]
        public virtual string ap_UniqueName { get; set; }

        /// <summary>
        /// List of property names changed on the client.
        /// </summary>
        [JsonIgnore]
        [DataMember( Name = "e" )]
        public Dictionary< string, string > ap_PropertyNamesChangedOnClient { get; set; }

        /// <summary>
        /// This is the unknown XML data of the entity.
        /// </summary>
        [JsonIgnore]
        [DataMember( Name = "f" )]
        public XElement ap_XmlRemainder
            {
            get;
            set;
            }

        /// <summary>
        /// This is normally the "Title" that is to be placed on the window frame itself.  This text string would
        /// best be describe as the "Window Title" string.
        /// </summary>
        [JsonProperty( PropertyName = "ap_Title" )]
        [DataMember( Order = 99994, Name="g" )]
        public virtual string ap_Title
        {
            get
            {
                if (String.IsNullOrEmpty(_Title))
                {
                    _Title = "";
                }

                return _Title;
            }
            set
            {
                if (!_AllowInternalCreationOfTitleOrMessage && value != _Title)
                {
                    _Title = value;
                }
            }
        }
        
        /// <summary>
        /// This description is used for the "Window Titlebar Client Area MessageBar"
        /// </summary>
        [JsonProperty( PropertyName = "ap_MessageField" )]
        [DataMember( Order = 99995, Name = "h" )]
        public virtual string ap_MessageField
            {
            get
                {
                    return _MessageField;
                }
            set
                {
                if (!_AllowInternalCreationOfTitleOrMessage && value != _MessageField)
                    {
                    _MessageField = value;
                    }
                }
            }

        bool _AllowInternalCreationOfTitleOrMessage
            {
            get
                {
                if( ap_DalTypeThatCreatedThisEntity == AB_DalType.Daltavo 
                    || ap_DalTypeThatCreatedThisEntity == AB_DalType.WamServices )
                    return false;

                return true;
                }
            }
        AB_DalType? _DalTypeThatCreatedThisEntity;
        string _Title;

        string _MessageField;
        }
    }
