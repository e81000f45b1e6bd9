using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
#if !SILVERLIGHT
using System.Windows;
#endif
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// DataSource reference on how to Transform Business objects and collections to DataSource Rows
    /// </summary>
    [DataContract]
    public class AB_DataSourcePropertyReference
    {
        #region Private Variables

        /// <summary>
        /// Internal storage for the ConvertToDbFormat delegate
        /// </summary>
        AB_DALConversionDelegates.ad_ConvertToDaltavoDelegate _ConvertToDaltavo = null;

        /// <summary>
        /// Internal storage for the ConvertFromDbFormat delegate
        /// </summary>
        AB_DALConversionDelegates.ad_ConvertFromDaltavoDelegate _ConvertFromDaltavo = null;
        #endregion

        /// <summary>
        /// Creates a new data source reference object
        /// </summary>
        /// <param name="DbName">Name of the database</param>
        /// <param name="EntityPropertyName">Entity property name</param>
        /// <param name="EntityDataType">Entity data type</param>
        /// <param name="DbTrueEquivalent">Value for true</param>
        /// <param name="DbFalseEquivalent">Value for false</param>
        /// <param name="ConvertToDbFormatMethod">Conversion to database format method</param>
        /// <param name="ConvertFromDbFormatMethod">Conversion from database format method</param>
        public AB_DataSourcePropertyReference(string DbName, string EntityPropertyName, AB_EntityFieldType EntityDataType, string DbTrueEquivalent, string DbFalseEquivalent, AB_DALConversionDelegates.ad_ConvertToDaltavoDelegate ConvertToDbFormatMethod, AB_DALConversionDelegates.ad_ConvertFromDaltavoDelegate ConvertFromDbFormatMethod)
        {
            ap_DbName = DbName;
            ap_EntityPropertyName = EntityPropertyName;
            ap_EntityDataType = EntityDataType;

            ap_ConvertFromDbFormatDelegateVar = ConvertFromDbFormatMethod;
            ap_ConvertToDbFormastDelegateVar = ConvertToDbFormatMethod;

            ap_DbFalseEquivalent = DbFalseEquivalent;
            ap_DbTrueEquivalent = DbTrueEquivalent;
        }

        /// <summary>
        /// Creates a new data source reference object
        /// </summary>
        /// <param name="DbName">Name of the database</param>
        /// <param name="PropertyMetadata">Entity property name</param>
        /// <param name="EntityDataType">Entity data type</param>
        /// <param name="DbTrueEquivalent">Value for true</param>
        /// <param name="DbFalseEquivalent">Value for false</param>
        /// <param name="ConvertToDbFormatMethod">Conversion to database format method</param>
        /// <param name="ConvertFromDbFormatMethod">Conversion from database format method</param>
        public AB_DataSourcePropertyReference(string DbName, AB_IPropertyMetadata PropertyMetadata, AB_EntityFieldType EntityDataType, string DbTrueEquivalent, string DbFalseEquivalent, AB_DALConversionDelegates.ad_ConvertToDaltavoDelegate ConvertToDbFormatMethod, AB_DALConversionDelegates.ad_ConvertFromDaltavoDelegate ConvertFromDbFormatMethod)
            :
            this(DbName, PropertyMetadata.ap_PropertyName, EntityDataType, DbTrueEquivalent, DbFalseEquivalent, ConvertToDbFormatMethod, ConvertFromDbFormatMethod)
        {
            this.ap_PropertyMetaData = PropertyMetadata;
        }

        public AB_DataSourcePropertyReference(string DBNameID, string PropertyNameID, AB_EntityFieldType FieldType, string TrueString = null, string FalseString = null)
            : this(DBNameID, PropertyNameID, FieldType, TrueString, FalseString, null, null)
        {
        }

        public AB_DataSourcePropertyReference(string DbName, AB_IPropertyMetadata PropertyMetadata, AB_EntityFieldType EntityDataType, string DbTrueEquivalent = null, string DbFalseEquivalent = null)
            : this(DbName, PropertyMetadata, EntityDataType, DbTrueEquivalent, DbFalseEquivalent, null, null)
        {
        }

        public AB_DataSourcePropertyReference(string DbName, string EntityPropertyName)
        {
            ap_DbName = DbName;
            ap_EntityPropertyName = EntityPropertyName;
        }

        public AB_DataSourcePropertyReference(string DbName, string EntityPropertyName, AB_EntityFieldType EntityDataType, List<string> DataCategories)
        {
            ap_DbName = DbName;
            ap_EntityPropertyName = EntityPropertyName;
            ap_EntityDataType = EntityDataType;

            ap_DataCategories = DataCategories;
        }

        public AB_DataSourcePropertyReference(string DbName, string EntityPropertyName, AB_EntityFieldType EntityDataType, List<string> DataCategories, string TargetFile)
        {
            ap_DbName = DbName;
            ap_EntityPropertyName = EntityPropertyName;
            ap_EntityDataType = EntityDataType;

            ap_DataCategories = DataCategories;

            ap_TargetFile = TargetFile;
        }

        public AB_DataSourcePropertyReference(string DbName, AB_IPropertyMetadata PropertyMetadata,
            AB_EntityFieldType EntityDataType, List<string> DataCategories,
            string TargetFile, string EntityQualifier, bool IsIdentityField)
            : this(DbName, PropertyMetadata, EntityDataType, DataCategories, TargetFile, EntityQualifier)
        {
            this.ap_IsIdentityField = IsIdentityField;
        }

        public AB_DataSourcePropertyReference(string DbName, AB_IPropertyMetadata PropertyMetadata,
            AB_EntityFieldType EntityDataType, List<string> DataCategories,
            string TargetFile, string EntityQualifier)
        {
            ap_DbName = DbName;

            this.ap_PropertyMetaData = PropertyMetadata;

            if (!string.IsNullOrEmpty(EntityQualifier))
            {
                ap_EntityPropertyName = EntityQualifier + "." + PropertyMetadata.ap_PropertyName;
            }
            else
            {
                ap_EntityPropertyName = PropertyMetadata.ap_PropertyName;
            }

            ap_EntityDataType = EntityDataType;

            ap_DataCategories = DataCategories;

            ap_TargetFile = TargetFile;
        }

        public AB_DataSourcePropertyReference(string DbName, AB_IPropertyMetadata PropertyMetadata,
            AB_EntityFieldType EntityDataType, List<string> DataCategories,
            string TargetFile, string EntityQualifier, string DbTrueEquivalent, string DbFalseEquivalent,
            AB_DALConversionDelegates.ad_ConvertToDaltavoDelegate ConvertToDbFormatMethod, AB_DALConversionDelegates.ad_ConvertFromDaltavoDelegate ConvertFromDbFormatMethod)
            :
            this(DbName, PropertyMetadata, EntityDataType, DataCategories, TargetFile, EntityQualifier)
        {
            ap_ConvertFromDbFormatDelegateVar = ConvertFromDbFormatMethod;
            ap_ConvertToDbFormastDelegateVar = ConvertToDbFormatMethod;

            ap_DbFalseEquivalent = DbFalseEquivalent;
            ap_DbTrueEquivalent = DbTrueEquivalent;
        }

        public AB_DataSourcePropertyReference(string DbName, AB_IPropertyMetadata PropertyMetadata,
            AB_EntityFieldType EntityDataType, List<string> DataCategories,
            string TargetFile, string EntityQualifier, string DbTrueEquivalent, string DbFalseEquivalent,
            AB_DALConversionDelegates.ad_ConvertToDaltavoDelegate ConvertToDbFormatMethod, AB_DALConversionDelegates.ad_ConvertFromDaltavoDelegate ConvertFromDbFormatMethod,
            string FieldAlias
            )
            :
            this(DbName, PropertyMetadata, EntityDataType, DataCategories, TargetFile, EntityQualifier, DbTrueEquivalent, DbFalseEquivalent, ConvertToDbFormatMethod, ConvertFromDbFormatMethod)
        {
            ap_FieldAlias = FieldAlias;
        }

        public AB_DataSourcePropertyReference(string DbName, AB_IPropertyMetadata PropertyMetadata,
            List<string> DataCategories, string TargetFile, string EntityQualifier)
        {
            ap_DbName = DbName;

            this.ap_PropertyMetaData = PropertyMetadata;

            if (!string.IsNullOrEmpty(EntityQualifier))
            {
                ap_EntityPropertyName = EntityQualifier + "." + PropertyMetadata.ap_PropertyName;
            }
            else
            {
                ap_EntityPropertyName = PropertyMetadata.ap_PropertyName;
            }

            if (PropertyMetadata.ap_PropertyType == typeof(int?) || PropertyMetadata.ap_PropertyType == typeof(int))
            {ap_EntityDataType = AB_EntityFieldType.Int;}
            else if (PropertyMetadata.ap_PropertyType == typeof(long?) || PropertyMetadata.ap_PropertyType == typeof(long))
            {
                ap_EntityDataType = AB_EntityFieldType.BigInt;
            }
            else if (PropertyMetadata.ap_PropertyType == typeof(string))
            {
                ap_EntityDataType = AB_EntityFieldType.String;
            }
            else if (PropertyMetadata.ap_PropertyType == typeof(bool) || PropertyMetadata.ap_PropertyType == typeof(bool?))
            {
                ap_EntityDataType = AB_EntityFieldType.Bool;
            }
            else if (PropertyMetadata.ap_PropertyType == typeof(DateTime) || PropertyMetadata.ap_PropertyType == typeof(DateTime?))
            {
                ap_EntityDataType = AB_EntityFieldType.DateTime;
            }
            else if (PropertyMetadata.ap_PropertyType == typeof(decimal) || PropertyMetadata.ap_PropertyType == typeof(decimal?))
            {
                ap_EntityDataType = AB_EntityFieldType.Decimal;
            }
            else if (PropertyMetadata.ap_PropertyType == typeof(double) || PropertyMetadata.ap_PropertyType == typeof(double?))
            {
                ap_EntityDataType = AB_EntityFieldType.Double;
            }
            else if (PropertyMetadata.ap_PropertyType == typeof(TimeSpan) || PropertyMetadata.ap_PropertyType == typeof(TimeSpan?))
            {
                ap_EntityDataType = AB_EntityFieldType.Time;
            }
            else if (PropertyMetadata.ap_PropertyType.IsEnum || PropertyMetadata.ap_PropertyType.am_IsNullableEnum())
            {
                ap_EntityDataType = AB_EntityFieldType.Enum;
            }
            else
            {
                ap_EntityDataType = AB_EntityFieldType.Other;
            }
            ap_DataCategories = DataCategories;

            ap_TargetFile = TargetFile;
        }



        /// <summary>
        /// Delegate that points to the method to use after getting the data from the database
        /// </summary>
        public Func<object, Object> ap_ConvertFromDBValueMethod { get; set; }

        /// <summary>
        /// Delegate to the method to convert the value to database value
        /// </summary>
        public Func<object, Object> ap_ConvertToDBValueMethod { get; set; }

        private string _DbName;
        /// <summary>
        /// Gets the database name
        /// </summary>
        [DataMember]
        public string ap_DbName
        {
            get
            {
                return _DbName;
            }
            set
            {
                _DbName = value;
            }
        }

        private string _EntityPropertyName;
        /// <summary>
        /// Gets the business object property name
        /// </summary>
        [DataMember]
        public string ap_EntityPropertyName
        {
            get
            {
                return _EntityPropertyName;
            }
            set
            {
                _EntityPropertyName = value;
            }
        }

        private AB_EntityFieldType _EntityDataType;
        public AB_EntityFieldType ap_EntityDataType
        {
            get
            {
                return _EntityDataType;
            }
            set
            {
                _EntityDataType = value;
            }
        }

        private string _DbTrueEquivalent = null;
        /// <summary>
        /// Gets/Sets true equivalent
        /// </summary>
        /// <remarks>
        /// This reference can be used to transform a DataSource value to/from a business object property with the appropriate
        /// delegate <see cref="ap_ConvertFromDbFormatDelegateVar"/> and <see cref="ap_ConvertToDbFormastDelegateVar"/>
        /// </remarks>
        public string ap_DbTrueEquivalent
        {
            get
            {
                if (_DbTrueEquivalent != null)
                    return _DbTrueEquivalent;
                else if (ap_PropertyMetaData != null
                    && (ap_PropertyMetaData.ap_PropertyType == typeof(bool?) || ap_PropertyMetaData.ap_PropertyType == typeof(bool))
                    && AB_DataPropertyController.ap_DbTrueEquivalentDefault != null)
                    return AB_DataPropertyController.ap_DbTrueEquivalentDefault;
                else
                    return null;
            }
            set
            {
                _DbTrueEquivalent = value;
            }
        }

        private string _DbFalseEquivalent = null;
        /// <summary>
        /// Gets/Sets false equivalent
        /// </summary>
        /// <remarks>
        /// This reference can be used to transform a DataSource value to/from a business object property with the appropriate
        /// delegate <see cref="ap_ConvertFromDbFormatDelegateVar"/> and <see cref="ap_ConvertToDbFormastDelegateVar"/>
        /// </remarks>
        public string ap_DbFalseEquivalent
        {
            get
            {
                if (_DbFalseEquivalent != null)
                    return _DbFalseEquivalent;
                else if (ap_PropertyMetaData != null
                    && (ap_PropertyMetaData.ap_PropertyType == typeof(bool?) || ap_PropertyMetaData.ap_PropertyType == typeof(bool))
                    && AB_DataPropertyController.ap_DbFalseEquivalentDefault != null
                    )
                    return AB_DataPropertyController.ap_DbFalseEquivalentDefault;
                else
                    return null;
            }
            set
            {
                _DbFalseEquivalent = value;
            }
        }

        /// <summary>
        /// Indicates, when working with Nullable bool properties, that it is acceptable for the database
        /// value to be null even though there are specified true and false literals.
        /// </summary>
        /// <remarks>
        /// This property works with the <see cref="ap_DbTrueEquivalent"/> and the <see cref="ap_DbFalseEquivalent"/>
        /// properties.
        /// </remarks>
        public bool ap_AllowNullForDbTrueFalseEquivalen { get; set; }

        /// <summary>
        /// Delegate that points to the method which transform's business object value to DataSource value
        /// Applicable to DALTAVO DataSource
        /// </summary>
        [Obsolete("Only used in AB_BusinessObjectDALBaseForDALTAVO")]
        public AB_DALConversionDelegates.ad_ConvertToDaltavoDelegate ap_ConvertToDbFormastDelegateVar
        {
            get { return _ConvertToDaltavo; }
            set { _ConvertToDaltavo = value; }
        }

        /// <summary>
        /// Delegate that points to the method which transform's DataSource value to business object value
        /// Applicable to DALTAVO DataSource
        /// </summary>
        [Obsolete("Only used in AB_BusinessObjectDALBaseForDALTAVO")]
        public AB_DALConversionDelegates.ad_ConvertFromDaltavoDelegate ap_ConvertFromDbFormatDelegateVar
        {
            get { return _ConvertFromDaltavo; }
            set { _ConvertFromDaltavo = value; }
        }

        private List<string> _DataCategories = new List<string>();

        public List<string> ap_DataCategories { get; set; }

        /// <summary>
        /// Returns the qualified Database Name of the table
        /// Format is as below
        /// TargetFile.DBName
        /// DALTAVO.SalesRep
        /// </summary>
        public string ap_QualifiedDBName
        {
            get
            {
                if (!string.IsNullOrEmpty(ap_FunctionExpression))
                {
                    return string.Format(ap_FunctionExpression, this.ap_TargetFile);
                }
                else if (!string.IsNullOrEmpty(this.ap_TargetFile) && !ap_DbName.Contains(".")) // if there is a Target file defined then use it for the property map
                {
                    return this.ap_TargetFile + "." + this.ap_DbName;
                }
                else
                {
                    return ap_DbName;
                }
            }
        }

        /// <summary>
        /// Gets and Sets Property MetaData.
        /// Applicable to Dataset Provider datasource
        /// </summary>
        public AB_IPropertyMetadata ap_PropertyMetaData
        {
            get;
            private set;
        }

        
        private string _TargetFileName;
        /// <summary>
        /// Gets and sets target file name.
        /// Applicable to Dataset Provider datasource
        /// </summary>
        public string ap_TargetFile
        {
            get { return _TargetFileName; }
            set { _TargetFileName = value; }
        }

        /// <summary>
        /// Gets or Sets Alias Name
        /// </summary>
        public string ap_FieldAlias { get; set; }
        public bool ap_IsIdentityField { get; set; }

        public bool ap_IsComputedColumn { get; set; }
        private string _FunctionExpression;
        /// <summary>
        /// Gets and sets function expression
        /// </summary>
        public string ap_FunctionExpression
        {
            get { return _FunctionExpression; }
            set
            {
                this.ap_IsComputedColumn = true;
                _FunctionExpression = value;
            }
        }

        /// <summary>
        /// Gets or Set ExcludeFromSelectFields
        /// </summary>
        public bool ap_ExcludeFromSelectFields { get; set; }

        public Type EntityType { get; set; }

        public int? ModuleNumber { get; set; }

        public AB_ISqlDbValueConverter ap_ValueConverter
        {
            get;
            set;
        }
    }

    public class AB_DummyLogger : AB_ILogger
    {
        public string ap_LoggerName
        {
            get { return "DummyLogger"; }
        }

        private static readonly object lockObject = new object();
        public void am_WriteLog(string module, AB_LogLevel level, string location, string message, int eventID, short category)
        {
            am_WriteLog(module, level, location, message);
        }

        public void am_WriteLog(string module, AB_LogLevel level, string location, string message)
        {
            if (level != AB_LogLevel.Fatal)
                return;

            lock (lockObject)
            {
                try
                {
                    string FolderPath = string.Format(@"C:\{0}\{1}", AB_DataPropertyController.ap_ErrorLogFolderName, AB_DataPropertyController.ap_SystemNumber);
                    if (!System.IO.Directory.Exists(FolderPath)) System.IO.Directory.CreateDirectory(FolderPath);
                    string FilePath = string.Format(@"{0}\{1}.txt", FolderPath, DateTime.Now.ToString("MM-dd-yyyy"));

                    using (System.IO.StreamWriter oStreamWriter = new System.IO.StreamWriter(FilePath, true))
                    {
                        oStreamWriter.WriteLine(string.Format("{1}{0}{2}{0}{3}{0}{4}", new string[]{"\t",module, level.ToString(), location, message.Replace(Environment.NewLine, " ").Replace("\n", " ")}));
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        public void am_WriteLog(string module, AB_LogLevel level, string location, string message, System.Reflection.ParameterInfo[] parameters, params object[] paramaterValues)
        {
            am_WriteLog(module, level, location, message);
        }

        public void am_WriteLog(string module, AB_LogLevel level, string location, string message, System.Reflection.MethodBase methodBase, params object[] paramaterValues)
        {
            am_WriteLog(module, level, location, message);
        }

        public void am_WriteLog(string module, AB_LogLevel level, string message, System.Reflection.MethodBase methodBase)
        {
            am_WriteLog(module, level, string.Format("{0}.{1}()", methodBase.DeclaringType.FullName, methodBase.Name), message);
        }

        public void am_WriteLog(string module, AB_LogLevel level, string message, System.Reflection.MethodBase methodBase, params object[] paramaterValues)
        {
            am_WriteLog(module, level, string.Format("{0}.{1}()", methodBase.DeclaringType.FullName, methodBase.Name), message);
        }

        public AB_LogLevel ap_MinLoggerLevel { get; set; }
        public string ap_LogFilePath { get; set; }
    }
}
