/*
 * Describes one spooled printer file as a business entity. Each public property is backed by a
 * static metadata field, and every getter and setter hands that field to the base class's
 * am_GetPropertyValue or am_SetPropertyValue. Attributes on the properties declare a five-part
 * key, the required fields and the maximum lengths. The static constructor first creates all
 * metadata fields and then calls RG_DoStaticInit, which builds the type-wide entity info from this
 * type and its resource classes. Three overrides derive a screen title, a quoted message text and
 * a unique name whenever the base class holds no value of its own.
 */
namespace NORSAVAN.SpooledFileListDataEntity
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;

    /// <summary>
    /// Under data-contract serialization only members tagged DataMember take part, and every public
    /// data property below carries that tag.
    /// </summary>
    [DataContract()]
    public class SpooledFileListEntity : AB_BusinessObjectEntityBase
    {

        /// <summary>
        /// This field is shared by all instances and is assigned only through the out parameter in
        /// RG_DoStaticInit; ap_EntityInfo returns it as is.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Each ...Property field pairs a property name with its description text. Its property
        /// passes it to the base class on every read and write, so a field and its property must be
        /// renamed or removed together.
        /// </summary>
        public static AB_PropertyMetadata<string> JobNameProperty;

        public static AB_PropertyMetadata<string> UserNameProperty;

        public static AB_PropertyMetadata<string> JobNumberProperty;

        public static AB_PropertyMetadata<string> SpooledfilenameProperty;

        public static AB_PropertyMetadata<Nullable<int>> SpooledfilenumberProperty;

        public static AB_PropertyMetadata<string> SpooledfilestatusProperty;

        public static AB_PropertyMetadata<Nullable<DateTime>> DatefilewasopenedcreatedProperty;

        public static AB_PropertyMetadata<Nullable<TimeSpan>> TimefilewasopenedcreatedProperty;

        public static AB_PropertyMetadata<string> SpooledfilescheduleProperty;

        public static AB_PropertyMetadata<string> SpooledfilesystemnameProperty;

        public static AB_PropertyMetadata<string> UserspecificdataProperty;

        public static AB_PropertyMetadata<string> FormTypeProperty;

        public static AB_PropertyMetadata<string> OutputqueuenameProperty;

        public static AB_PropertyMetadata<string> OutputqueuelibrarynameProperty;

        public static AB_PropertyMetadata<Nullable<int>> AuxilarystoragepoolProperty;

        public static AB_PropertyMetadata<Nullable<int>> SizeofspooledfileProperty;

        public static AB_PropertyMetadata<Nullable<int>> SpooledfilesizemultiplierProperty;

        public static AB_PropertyMetadata<Nullable<int>> TotalpagesProperty;

        public static AB_PropertyMetadata<Nullable<int>> CopieslefttoproduceProperty;

        public static AB_PropertyMetadata<string> PriorityProperty;

        public static AB_PropertyMetadata<string> ReservedProperty;

        public static AB_PropertyMetadata<Nullable<int>> InternetprintprotocoljobidentifierProperty;

        public static AB_PropertyMetadata<string> PrinterDeviceTypeProperty;

        public static AB_PropertyMetadata<string> SaveFileProperty;
        
        /// <summary>
        /// Returns the type-wide field rather than anything held per instance, so every entity of
        /// this class reports the same info object.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        { 
            get 
            { 
                return _EntityInfo; 
            }
        }
        
        /// <summary>
        /// Runs once, before the type is first used. Each name string equals the name of the public
        /// property it serves, so keep the two equal when renaming. Each description comes from the
        /// shared description resources.
        /// </summary>
        static SpooledFileListEntity()
        {
            JobNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("JobName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.JOBNAME, null);

            // UserName is the only call whose third argument is neither null nor an empty
            // Nullable: it passes AB_DataPropertyController.ap_Username, which pairs with the
            // AB_DefaultValueUse(CreationMode) attribute on the UserName property.
            UserNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("UserName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERNAME, AB_DataPropertyController.ap_Username);

            JobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("JobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.JOBNUMBER, null);

            SpooledfilenameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Spooledfilename", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SPOOLEDFILENAME, null);

            // Value-typed fields pass an empty Nullable and their properties are Nullable too, so
            // "no value" stays distinct from zero, DateTime.MinValue or TimeSpan.Zero.
            SpooledfilenumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("Spooledfilenumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SPOOLEDFILENUMBER, new Nullable<int>());

            SpooledfilestatusProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Spooledfilestatus", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SPOOLEDFILESTATUS, null);

            // The creation date and time are kept as two separate fields, a DateTime? and a
            // TimeSpan?, and ap_Title formats each on its own.
            DatefilewasopenedcreatedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>("Datefilewasopenedcreated", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DATEFILEWASOPENEDCREATED, new Nullable<DateTime>());

            TimefilewasopenedcreatedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<TimeSpan>>("Timefilewasopenedcreated", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.TIMEFILEWASOPENEDCREATED, new Nullable<TimeSpan>());

            SpooledfilescheduleProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Spooledfileschedule", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SPOOLEDFILESCHEDULE, null);

            SpooledfilesystemnameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Spooledfilesystemname", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SPOOLEDFILESYSTEMNAME, null);

            UserspecificdataProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Userspecificdata", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERSPECIFICDATA, null);

            FormTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FormType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FORMTYPE, null);

            OutputqueuenameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Outputqueuename", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OUTPUTQUEUENAME, null);

            OutputqueuelibrarynameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Outputqueuelibraryname", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OUTPUTQUEUELIBRARYNAME, null);

            AuxilarystoragepoolProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("Auxilarystoragepool", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.AUXILARYSTORAGEPOOL, new Nullable<int>());

            SizeofspooledfileProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("Sizeofspooledfile", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SIZEOFSPOOLEDFILE, new Nullable<int>());

            SpooledfilesizemultiplierProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("Spooledfilesizemultiplier", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SPOOLEDFILESIZEMULTIPLIER, new Nullable<int>());

            TotalpagesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("Totalpages", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.TOTALPAGES, new Nullable<int>());

            CopieslefttoproduceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("Copieslefttoproduce", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COPIESLEFTTOPRODUCE, new Nullable<int>());

            PriorityProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Priority", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PRIORITY, null);

            ReservedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Reserved", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RESERVED, null);

            InternetprintprotocoljobidentifierProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("Internetprintprotocoljobidentifier", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.INTERNETPRINTPROTOCOLJOBIDENTIFIER, new Nullable<int>());

            PrinterDeviceTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("PrinterDeviceType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PRINTERDEVICETYPE, null);

            SaveFileProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SaveFile", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SAVEFILE, null);
            // Called last, after all twenty-four metadata fields are assigned, so none of them is
            // still null when the base class is handed this type.
            RG_DoStaticInit();
        }

        #region RG_ClassBody

        /// <summary>
        /// Hands the base class this type plus two message and two description resource classes
        /// (the entity's own and the shared ones) and receives the resulting entity info into
        /// _EntityInfo through the out parameter.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(SpooledFileListEntity), typeof(NORSAVAN.SpooledFileListDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.SpooledFileListDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }

        #endregion

        [AB_Key(ap_IsAutoGenerated = true), AB_DoNotCopy(), AB_RequiredField("BasicRequiredFieldError"), AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string JobName
        {
            get
            {
                // Reads the stored value through the metadata field. Every other getter and setter
                // in this class follows the same pattern with its own field, so adding a property
                // means adding a matching field and a creation call in the static constructor.
                return this.am_GetPropertyValue<string>(JobNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(JobNameProperty, value);
            }
        }

        /// <summary>
        /// Same key rules as JobName, plus AB_DefaultValueUse(CreationMode), which ties the default
        /// given in the static constructor to creation mode.
        /// </summary>
        [AB_Key(ap_IsAutoGenerated = true), AB_DoNotCopy(), AB_RequiredField("BasicRequiredFieldError"), AB_Length(10, "BasicLengthError"), AB_DefaultValueUse(AB_RecordMode.CreationMode)]
        [DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return this.am_GetPropertyValue<string>(UserNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(UserNameProperty, value);
            }
        }

        /// <summary>
        /// Key part capped at 6 characters, the shortest of the text keys.
        /// </summary>
        [AB_Key(ap_IsAutoGenerated = true), AB_DoNotCopy(), AB_RequiredField("BasicRequiredFieldError"), AB_Length(6, "BasicLengthError")]
        [DataMemberAttribute()]
        public string JobNumber
        {
            get
            {
                return this.am_GetPropertyValue<string>(JobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(JobNumberProperty, value);
            }
        }

        /// <summary>
        /// Key part limited to 10 characters, like JobName and UserName.
        /// </summary>
        [AB_Key(ap_IsAutoGenerated = true), AB_DoNotCopy(), AB_RequiredField("BasicRequiredFieldError"), AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Spooledfilename
        {
            get
            {
                return this.am_GetPropertyValue<string>(SpooledfilenameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SpooledfilenameProperty, value);
            }
        }

        /// <summary>
        /// The only numeric key part. Its length rule of 10 sits on an int? value rather than on
        /// text, and being required it must hold a value.
        /// </summary>
        [AB_Key(ap_IsAutoGenerated = true), AB_DoNotCopy(), AB_RequiredField("BasicRequiredFieldError"), AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<int> Spooledfilenumber
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(SpooledfilenumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(SpooledfilenumberProperty, value);
            }
        }

        /// <summary>
        /// Non-key fields from here on carry no AB_RequiredField, only a length limit, so they may
        /// be left empty; the status allows up to 5 characters.
        /// </summary>
        [AB_Length(5, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Spooledfilestatus
        {
            get
            {
                return this.am_GetPropertyValue<string>(SpooledfilestatusProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SpooledfilestatusProperty, value);
            }
        }

        /// <summary>
        /// Stored as DateTime? with a length of 8 and AB_ApplyDateFormat. ap_Title shows it through
        /// ToShortDateString, so its text follows the current culture.
        /// </summary>
        [AB_Length(8, "BasicLengthError"), AB_ApplyDateFormat()]
        [DataMemberAttribute()]
        public Nullable<DateTime> Datefilewasopenedcreated
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<DateTime>>(DatefilewasopenedcreatedProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<DateTime>>(DatefilewasopenedcreatedProperty, value);
            }
        }

        /// <summary>
        /// Stored as TimeSpan? with a length of 6. ap_Title appends it with TimeSpan.ToString,
        /// giving 14:05:30 for 14 hours, 5 minutes and 30 seconds.
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<TimeSpan> Timefilewasopenedcreated
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<TimeSpan>>(TimefilewasopenedcreatedProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<TimeSpan>>(TimefilewasopenedcreatedProperty, value);
            }
        }

        /// <summary>
        /// Single-character field, like Priority further down.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Spooledfileschedule
        {
            get
            {
                return this.am_GetPropertyValue<string>(SpooledfilescheduleProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SpooledfilescheduleProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Spooledfilesystemname
        {
            get
            {
                return this.am_GetPropertyValue<string>(SpooledfilesystemnameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SpooledfilesystemnameProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Userspecificdata
        {
            get
            {
                return this.am_GetPropertyValue<string>(UserspecificdataProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(UserspecificdataProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string FormType
        {
            get
            {
                return this.am_GetPropertyValue<string>(FormTypeProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(FormTypeProperty, value);
            }
        }

        /// <summary>
        /// The output queue name and its library name are separate fields of up to 10 characters
        /// each.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Outputqueuename
        {
            get
            {
                return this.am_GetPropertyValue<string>(OutputqueuenameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(OutputqueuenameProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Outputqueuelibraryname
        {
            get
            {
                return this.am_GetPropertyValue<string>(OutputqueuelibrarynameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(OutputqueuelibrarynameProperty, value);
            }
        }

        /// <summary>
        /// The numeric fields from here to Copieslefttoproduce are all int? with a length rule of
        /// 10, and null means no value was supplied.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<int> Auxilarystoragepool
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(AuxilarystoragepoolProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(AuxilarystoragepoolProperty, value);
            }
        }

        /// <summary>
        /// Size and size multiplier are kept as separate values, and this class never combines
        /// them.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<int> Sizeofspooledfile
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(SizeofspooledfileProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(SizeofspooledfileProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<int> Spooledfilesizemultiplier
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(SpooledfilesizemultiplierProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(SpooledfilesizemultiplierProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<int> Totalpages
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(TotalpagesProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(TotalpagesProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<int> Copieslefttoproduce
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(CopieslefttoproduceProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(CopieslefttoproduceProperty, value);
            }
        }

        /// <summary>
        /// Held as text limited to one character, not as a number.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Priority
        {
            get
            {
                return this.am_GetPropertyValue<string>(PriorityProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(PriorityProperty, value);
            }
        }

        /// <summary>
        /// Limited to 3 characters.
        /// </summary>
        [AB_Length(3, "BasicLengthError")]
        [DataMemberAttribute()]
        public string Reserved
        {
            get
            {
                return this.am_GetPropertyValue<string>(ReservedProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ReservedProperty, value);
            }
        }

        /// <summary>
        /// An int? key-free field with the same length rule of 10 as the other numeric fields.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public Nullable<int> Internetprintprotocoljobidentifier
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(InternetprintprotocoljobidentifierProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(InternetprintprotocoljobidentifierProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string PrinterDeviceType
        {
            get
            {
                return this.am_GetPropertyValue<string>(PrinterDeviceTypeProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(PrinterDeviceTypeProperty, value);
            }
        }

        /// <summary>
        /// Last data property; the title and name overrides follow.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMemberAttribute()]
        public string SaveFile
        {
            get
            {
                return this.am_GetPropertyValue<string>(SaveFileProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SaveFileProperty, value);
            }
        }

        /// <summary>
        /// Computes a title only while the base holds none. Assigning a non-empty string makes that
        /// text win, and assigning null or empty brings the computed title back.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    // Creation, copy and save-as modes share the "new" prefix. A mode not listed
                    // adds no prefix at all, so its title starts with the space placed before the
                    // job name.
                    switch (this.ap_TitleMode)
                    {
                        case AB_TitleMode.CreationMode:
                        case AB_TitleMode.CopyMode:
                        case AB_TitleMode.SaveAsMode:
                            stringBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.DisplayMode:
                            stringBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.MaintenanceMode:
                            stringBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.SubBrowserMode:
                            stringBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                        case AB_TitleMode.General:
                            // General mode uses the open prefix with a trailing space. Together
                            // with the leading space added before JobName, this leaves two spaces
                            // between the prefix and the job name.
                            stringBuilder.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                    }

                    // Each part is added only when present, so a missing part leaves no separator
                    // of its own. If JobName is empty, the title goes straight from the prefix to
                    // " - " and the user name.
                    if (!string.IsNullOrEmpty(this.JobName))
                    {
                        stringBuilder.AppendFormat(" {0}", this.JobName);
                    }
                    if (!string.IsNullOrEmpty(this.UserName))
                    {
                        stringBuilder.AppendFormat(" - {0}", this.UserName);
                    }
                    // For DisplayMode with JobName QPRTJOB, UserName OPS1, no date and time
                    // 08:00:00, the result is the display prefix followed by " QPRTJOB - OPS1 -
                    // 08:00:00".
                    if (this.Datefilewasopenedcreated.HasValue)
                    {
                        stringBuilder.AppendFormat(" - {0}", this.Datefilewasopenedcreated.Value.ToShortDateString());
                    }
                    if (this.Timefilewasopenedcreated.HasValue)
                    {
                        stringBuilder.AppendFormat(" - {0}", this.Timefilewasopenedcreated.Value.ToString());
                    }
                    // The computed text is returned but not stored, so every read rebuilds it from
                    // the current field values and the current culture.
                    return stringBuilder.ToString();
                }
                return base.ap_Title;
            }
            set
            {
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// Falls back to the title wrapped in double quotes, so a title T becomes "T". It reads
        /// this.ap_Title, so a computed title is used whenever no title was assigned.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // If ap_Title itself comes back empty, for example in a mode with no prefix
                    // and no field values, the result is just the two quote characters.
                    return "\"" + ap_Title + "\"";
                }
                return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// Falls back to a fixed literal while the base holds no unique name, so every instance
        /// without an assigned name reports the same value.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Spooled File List - DORRILOR";
                }
                return base.ap_UniqueName;
            }
            // Assigning null or an empty string makes the getter return the fixed literal again,
            // as in the other two overrides.
            set
            {
                base.ap_UniqueName = value;
            }
        }
    }
}
