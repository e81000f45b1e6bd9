/*
 * Builds a four-sheet database analysis workbook from generation data: a system summary, a table
 * listing, a column listing and a relationship listing. Each sheet is an AB_SheetData that holds
 * its rows and a map from property descriptions to property names. The generate methods assemble
 * the sheets through am_GetDbReportFromGenData. _ExportToExcelDoc then converts them to
 * AB_ExcelData, deletes any file already at the target path and writes through AB_ExcelExporter.
 * Input comes either from an in-memory AB_GenerationData or from a deserialized prg file.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.OfficeInterop;
using OBMERA.CF.WizardShared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace OBMERA.CF.ReportGenerator
{
    public class AB_Reports
    {
        #region public methods
        public static void am_GenerateDbReportFromGenData(AB_GenerationData genDataStructure)
        {
            _ExportToExcelDoc(am_GetDbReportFromGenData(genDataStructure), genDataStructure);
        }
        public static AB_SheetData[] am_GetDbReportFromGenData(AB_GenerationData genDataStructure)
        {
            // Sheets are built and handed to the exporter in this fixed order: summary, tables,
            // columns, relationships.
            return new AB_SheetData[] { 
                am_CreateSystemSummary(genDataStructure), 
                am_CreateTableListing(genDataStructure),
                am_CreateAllFieldsListing(genDataStructure), 
                am_CreateRelationshipListing(genDataStructure) 
            };
        }
        public static void am_GenerateDbReportFromPrg(string FullPathToPrgFile, string PathForReportOutput)
        {
            AB_GenerationData genData = AB_GenerationWizardShared.am_DeserializePrgFile(FullPathToPrgFile);
            // A null or empty output path falls back to the system generation path stored in the
            // deserialized file.
            string outputFolder = String.IsNullOrEmpty(PathForReportOutput) ? genData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath : PathForReportOutput;
            _ExportToExcelDoc(am_GetDbReportFromGenData(genData), genData, outputFolder);
        }
        public static AB_SheetData am_CreateTableListing(AB_GenerationData genDataStructure)
        {
            ObservableCollection<AB_ModuleSumaryInfo> modules = new ObservableCollection<AB_ModuleSumaryInfo>();
            foreach (AB_GenerationModuleEntity module in genDataStructure.ap_SystemEntity.GenerationModuleCollection)
            {
                // Every row receives the whole module collection. The cast throws
                // InvalidCastException if that collection does not implement IList of modules.
                modules.Add(new AB_ModuleSumaryInfo(module, (IList<AB_GenerationModuleEntity>)genDataStructure.ap_SystemEntity.GenerationModuleCollection));
            }
            return new AB_SheetData(typeof(AB_ModuleSumaryInfo))
            {
                Caption = "Tables Report",
                ExcelCols = _GetAllColsForReport<AB_ModuleSumaryInfo>(),
                Entities = modules
            };
        }
        public static AB_SheetData am_CreateRelationshipListing(AB_GenerationData genDataStructure)
        {
            ObservableCollection<AB_RelationshipSummaryInfo> rels = new ObservableCollection<AB_RelationshipSummaryInfo>();
            // This dictionary serves as a set of relationships already emitted. A many-to-many
            // relationship met again under another module is skipped, but UserSelect relationships
            // are never deduplicated.
            Dictionary<AB_GenerationRelationship, AB_GenerationRelationship> AddedRelsToSummary = new Dictionary<AB_GenerationRelationship, AB_GenerationRelationship>();
            // The index numbers relationships, not key maps. A relationship with two key maps
            // gives two rows that both carry index 1, and the next listed relationship gets index
            // 2.
            int index = 1;
            foreach (AB_GenerationModuleEntity currentModule in genDataStructure.ap_SystemEntity.GenerationModuleCollection)
            {
                if (currentModule.GenerationRelationships != null)
                {
                    foreach (AB_GenerationRelationship currentRel in currentModule.GenerationRelationships)
                    {
                        string fieldFriendlyName;
                        // The effective type is worked out per module. Only UserSelect and
                        // ManyToMany relationships produce rows; all others are skipped and do not
                        // advance the index.
                        RelationshipType type = AB_ModuleSumaryInfo.am_GetEffectiveRelationshipType(currentModule, currentRel, out fieldFriendlyName);
                        if (type == RelationshipType.UserSelect || (type == RelationshipType.ManyToMany && !AddedRelsToSummary.ContainsKey(currentRel)))
                        {
                            foreach (AB_ParentToChildKeyMap keyMap in currentRel.KeyMaps)
                            {
                                rels.Add(new AB_RelationshipSummaryInfo(currentRel, keyMap, index));
                            }
                            if (type == RelationshipType.ManyToMany)
                            {
                                // Add cannot hit a duplicate key here, because the condition above
                                // only admits many-to-many relationships not yet in the
                                // dictionary.
                                AddedRelsToSummary.Add(currentRel, currentRel);
                            }
                            index++;
                        }
                    }
                }
            }
            return new AB_SheetData(typeof(AB_RelationshipSummaryInfo))
            {
                Caption = "Relationship Columns Report",
                ExcelCols = _GetAllColsForReport<AB_RelationshipSummaryInfo>(),
                Entities = rels
            };
        }
        public static AB_SheetData am_CreateAllFieldsListing(AB_GenerationData genDataStructure)
        {
            ObservableCollection<AB_ColumnSummaryInfo> cols = new ObservableCollection<AB_ColumnSummaryInfo>();
            foreach (AB_GenerationModuleEntity module in genDataStructure.ap_SystemEntity.GenerationModuleCollection)
            {
                // Gives one row per column per module. A module whose AllColumns is null makes the
                // foreach throw NullReferenceException.
                foreach (AB_GenerationViewColumnEntity col in module.AllColumns)
                {
                    cols.Add(new AB_ColumnSummaryInfo(col, module, (IList<AB_GenerationModuleEntity>)genDataStructure.ap_SystemEntity.GenerationModuleCollection));
                }
            }
            return new AB_SheetData(typeof(AB_ColumnSummaryInfo))
            {
                Caption = "Columns Report",
                ExcelCols = _GetAllColsForReport<AB_ColumnSummaryInfo>(),
                Entities = cols
            };
        }
        #endregion
        #region private methods
        /// <summary>
        /// Builds a map from each property's description to its name by creating a throwaway
        /// instance of T to reach its metadata. T needs a public parameterless constructor. Two
        /// properties with the same description make Add throw ArgumentException.
        /// </summary>
        private static Dictionary<string, string> _GetAllColsForReport<T>() where T : AB_BusinessObjectEntityBase
        {
            var info = (AB_BusinessObjectEntityBase)Activator.CreateInstance<T>();
            Dictionary<string, string> allCols = new Dictionary<string, string>();
            foreach (var prop in info.ap_EntityInfo.ap_PropertyMetaDataDictionary.Values)
            {
                allCols.Add(prop.ap_Description, prop.ap_PropertyName);
            }
            return allCols;
        }
        public static AB_SheetData am_CreateSystemSummary(AB_GenerationData genDataStructure)
        {
            // This counts modules, and it is reported as the table total.
            int totalFieldsCnt = genDataStructure.ap_SystemEntity.GenerationModuleCollection.Count;
            int totalColumnCount = 0;
            int totalRelationshipCnt = 0;
            // Used as a set, so a relationship shared by several modules is counted once.
            Dictionary<AB_GenerationRelationship, AB_GenerationRelationship> DistinctRelationships = new Dictionary<AB_GenerationRelationship, AB_GenerationRelationship>();

            foreach (var y in genDataStructure.ap_SystemEntity.GenerationModuleCollection)
            {
                totalColumnCount += y.AllColumns.Count;
                if (y.GenerationRelationships != null)
                {
                    foreach (AB_GenerationRelationship rel in y.GenerationRelationships)
                    {
                        if (!DistinctRelationships.ContainsKey(rel))
                        {
                            DistinctRelationships.Add(rel, rel);
                        }
                    }
                }
                else if (y.Relationships != null)
                {
                    totalRelationshipCnt += y.Relationships.Count;
                }
            }

            // Distinct relationships are added only after every module has been visited, so each
            // one is counted once.
            totalRelationshipCnt += DistinctRelationships.Count;

            // Five fixed rows, with every value stored as a string.
            ObservableCollection<AB_ReportSummaryInfo> rows = new ObservableCollection<AB_ReportSummaryInfo>(){new AB_ReportSummaryInfo(){
                        InfoDescription = "System Name",
                        InfoValue = genDataStructure.ap_SystemEntity.SystemName
                    },new AB_ReportSummaryInfo(){
                        InfoDescription = "System Description",
                        InfoValue = genDataStructure.ap_SystemEntity.SystemDescription
                    },new AB_ReportSummaryInfo(){
                        InfoDescription = "Total Tables",
                        InfoValue = totalFieldsCnt.ToString()
                    },new AB_ReportSummaryInfo(){
                        InfoDescription = "Total Columns",
                        InfoValue = totalColumnCount.ToString()
                    },new AB_ReportSummaryInfo(){
                        InfoDescription = "Total Relationships",
                        InfoValue = totalRelationshipCnt.ToString()
                    }
                };

            return new AB_SheetData(typeof(AB_ReportSummaryInfo))
            {
                Caption = "System Summary",
                ExcelCols = _GetAllColsForReport<AB_ReportSummaryInfo>(),
                Entities = rows
            };
        }

        private static void _ExportToExcelDoc(IEnumerable<AB_SheetData> SheetData, AB_GenerationData GenData)
        {
            // With no folder given, output goes to the system generation path.
            _ExportToExcelDoc(SheetData, GenData, GenData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath);
        }
        private static void _ExportToExcelDoc(IEnumerable<AB_SheetData> SheetData, AB_GenerationData GenData, string OutputFolder)
        {
            string systemName = GenData.ap_SystemEntity.SystemName;
            // The file name comes from the system name, so system "Sales" gives "Sales DB
            // Analysis.xls" in the output folder.
            string title = String.Format("{0} DB Analysis", systemName);

            List<AB_ExcelData> excelData = new List<AB_ExcelData>();
            foreach (var sheet in SheetData)
            {
                excelData.Add(new AB_ExcelData(sheet.ExcelCols, sheet.Entities) { ap_Caption = sheet.Caption });
            }

            string filePath = System.IO.Path.Combine(OutputFolder, title + ".xls");
            // Any existing report is removed first, so each run writes a fresh file. File.Delete
            // throws IOException if the file is open elsewhere.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            AB_ExcelExporter exporter = new AB_ExcelExporter();

            // The handler is attached before the write so that an initialization failure raised
            // during it turns into an exception.
            exporter.ae_ExcelInitializationFailed += new EventHandler(exporter_ae_ExcelInitializationFailed);
            exporter.am_WriteGridsToExcel(excelData.ToArray(), filePath, false);
        }
        /// <summary>
        /// Turns the exporter's failure event into an ApplicationException carrying the resource
        /// message, thrown from within the event invocation.
        /// </summary>
        static void exporter_ae_ExcelInitializationFailed(object sender, EventArgs e)
        {
            throw new ApplicationException(DescriptionResource.EXPORTTOEXCELFAILED);
        }
        #endregion
    }
    /// <summary>
    /// Describes one worksheet: the row entity type, the rows, the description-to-property column
    /// map and the sheet caption.
    /// </summary>
    public class AB_SheetData
    {
        public AB_SheetData(Type EntityType)
        {
            this.EntityType = EntityType;
        }
        #region AB_SheetData properties
        public Type EntityType { get; private set; }
        /// <summary>
        /// Each get creates a new instance of EntityType and returns a new list of its metadata. If
        /// EntityType does not derive from AB_BusinessObjectEntityBase, the as cast yields null and
        /// the access throws.
        /// </summary>
        public IList<AB_IPropertyMetadata> DataGridCols
        {
            get
            {
                return new List<AB_IPropertyMetadata>((Activator.CreateInstance(EntityType) as AB_BusinessObjectEntityBase).ap_EntityInfo.ap_PropertyMetaDataDictionary.Values);
            }
        }
        public Dictionary<string, string> ExcelCols { get; set; }
        /// <summary>
        /// Kept as a non-generic IList so that the ObservableCollection of any summary type fits.
        /// </summary>
        public IList Entities { get; set; }
        public string Caption { get; set; }
        #endregion
    }
    /// <summary>
    /// One description/value row of the system summary sheet.
    /// </summary>
    public class AB_ReportSummaryInfo : AB_BusinessObjectEntityBase
    {
        #region AB_BusinessObjectEntityBase overrides
        /// <summary>
        /// Returns the static entity info shared by all instances, which the static constructor
        /// fills.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }
        #endregion
        #region AB_ReportSummaryInfo properties
        public string InfoDescription { get; set; }
        public string InfoValue { get; set; }
        #endregion
        #region AB_ReportSummaryInfo constructor
        public AB_ReportSummaryInfo()
            : base()
        {
        }
        #endregion
        #region AB_ReportSummaryInfo fields
        private static AB_EntityInfo _EntityInfo;
        public static AB_PropertyMetadata<string> InfoDescriptionProperty;
        public static AB_PropertyMetadata<string> InfoValueProperty;
        #endregion
        #region AB_ReportSummaryInfo static constructor
        /// <summary>
        /// Registers the two string properties with the descriptions "Info" and "Value".
        /// _GetAllColsForReport uses these descriptions as column-map keys, so they must stay
        /// distinct. am_GetPropertyInfo then fills _EntityInfo, which ap_EntityInfo returns.
        /// </summary>
        static AB_ReportSummaryInfo()
        {
            InfoDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("InfoDescription", "Info", null);
            InfoValueProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("InfoValue", "Value", null);
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_ReportSummaryInfo), typeof(DescriptionResource), typeof(DescriptionResource), typeof(DescriptionResource), typeof(DescriptionResource), out _EntityInfo);
        }
        #endregion
    }
}
