/*
 * Upgrades generated client code to newer framework versions by running a chain of per-version
 * rewrite steps over files on disk. UpdateCodeForVersion asks GetVersionsBetween for the
 * registered version keys above the previous version and up to the target, sorted by Version. Each
 * chosen step gets the same generation controller, loaded once from the two configuration strings.
 * Steps rewrite C# text with regular expressions, rewrite XAML through XamlFileManager, and add
 * project references through AddReferencesToProject, which edits .csproj XML in place. After each
 * successful step a header and its warnings are appended to the upgrade scripts log, and the first
 * failing step ends the chain.
 */
using OBMERA.CF.Generator.Controller;
using OBMERA.CF.Generator.Core;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml.Linq;

namespace OBMERA.CF.RefactorTool
{
    /// <summary>
    /// The steps are instance methods bound into VersionUpgrades by the constructor, so an instance
    /// is ready to run upgrades as soon as it is constructed.
    /// </summary>
    public class RefactorToolVM
    {
        /// <summary>
        /// Returns the 1-based line of a character offset by counting '\n' characters before it.
        /// For contents "a\nb" and position 2, the loop checks indexes 0 and 1, finds one newline
        /// and returns 2. Position 0 returns 1 without reading the text. A position past the string
        /// length makes the indexer throw. '\r' is not counted, so CRLF and LF files give the same
        /// numbers.
        /// </summary>
        public static int GetLineFromPosition(string contents, int position)
        {
            int r_LinePosition = 1;
            for (int x_Pos = 0; x_Pos <= position - 1; x_Pos++)
            {
                if (contents[x_Pos] == '\n')
                {
                    r_LinePosition++;
                }
            }

            return r_LinePosition;
        }

        /// <summary>
        /// Recursively lists the files under directory that match searchPattern. A missing
        /// directory gives an empty list rather than an exception, and the result is never null,
        /// which every step relies on when it chains ForEach onto it.
        /// </summary>
        public List<string> GetFilesForDirectory(string directory, string searchPattern)
        {
            if (!Directory.Exists(directory))
            {
                return new List<string>();
            }

            List<string> r_FileNames = Directory.GetFiles(directory, searchPattern, SearchOption.AllDirectories).ToList();
            if (!r_FileNames.Any())
            {
                return new List<string>();
            }

            return r_FileNames;
        }

        /// <summary>
        /// Maps each version string to the step that upgrades code to that version. Every key must
        /// parse with System.Version, because GetVersionsBetween builds a Version from each one.
        /// </summary>
        public Dictionary<string, Func<AB_GenerationController, AB_RefactorReturnArgs>> VersionUpgrades;
        public RefactorToolVM()
        {
            CreateVersionUpgrades();
        }

        /// <summary>
        /// Builds a new table on every call, replacing any existing one. The order of the Add calls
        /// does not decide run order, because GetVersionsBetween sorts the keys, and adding a key
        /// twice throws.
        /// </summary>
        public void CreateVersionUpgrades()
        {
            VersionUpgrades = new Dictionary<string, Func<AB_GenerationController, AB_RefactorReturnArgs>>();

            VersionUpgrades.Add("6.1.1.0", UpdateCodeForVersion_6_1_1_0);
            VersionUpgrades.Add("6.1.3.0", UpdateCodeForVersion_6_1_3_0);
            VersionUpgrades.Add("6.1.5.0", UpdateCodeForVersion_6_1_5_0);
            VersionUpgrades.Add("6.4.2.0", UpdateCodeForVersion_6_4_2_0);
            VersionUpgrades.Add("7.0.3.0", UpdateCodeForVersion_7_0_3_0);
        }

        public IEnumerable<string> GetVersionsBetween(string versionNumber, string previousVersionNumber, bool upgradeForMaster = false)
        {
            // The query is deferred, so the Version objects are built when the caller enumerates
            // it. A malformed version string throws at that point, not here.
            IEnumerable<string> r_Versions = VersionUpgrades.Keys.Where(x => new Version(x).CompareTo(new Version(previousVersionNumber)) > 0);
            if (upgradeForMaster)
            {
                return r_Versions.OrderBy(x => new Version(x));
            }

            return r_Versions.Where(x => new Version(x).CompareTo(new Version(versionNumber)) <= 0).OrderBy(x => new Version(x));
        }

        /// <summary>
        /// Always uses the bounded range, because upgradeForMaster is left at false here.
        /// </summary>
        public bool IsAnyCodeUpgradesForVersions(string versionNumber, string previousVersionNumber)
        {
            return GetVersionsBetween(versionNumber, previousVersionNumber).Any();
        }

        /// <summary>
        /// Loads both configurations into one generation controller and runs each selected step
        /// against it in ascending version order. A step that reports failure ends the run, and its
        /// messages come back as an error result. Files and log entries written by earlier steps
        /// stay as they are. On success the result carries every warning collected across all
        /// steps, which may be an empty list.
        /// </summary>
        public AB_RefactorReturnArgs UpdateCodeForVersion(string standardConfiguration, string systemConfiguration, string versionNumber, string previousVersionNumber, bool upgradeForMaster = false)
        {
            var r_AllUpgradeWarnings = new List<CodeWarningEntity>();
            IEnumerable<string> r_UpgradeVersions = GetVersionsBetween(versionNumber, previousVersionNumber, upgradeForMaster);

            AB_GenerationController r_GenerationController = new AB_GenerationController();
            // Must run before any step, since every step reads its paths and standards from
            // GenerationData.
            r_GenerationController.am_LoadConfigurationAndXmlData(standardConfiguration, systemConfiguration);

            foreach (var r_Version in r_UpgradeVersions)
            {
                // The lookup cannot miss, because the versions come from this dictionary's own
                // keys. The null check covers an entry registered with a null delegate.
                Func<AB_GenerationController, AB_RefactorReturnArgs> r_ProcessFile = VersionUpgrades[r_Version];
                if (r_ProcessFile != null)
                {
                    AB_RefactorReturnArgs r_Upgrade = r_ProcessFile(r_GenerationController);
                    // Returning here skips the log entry for the failed version and every later
                    // version.
                    if (!r_Upgrade.ap_IsSuccess)
                    {
                        return AB_RefactorReturnArgs.am_CreateErrorReturnArgs(r_Upgrade.ap_Messages);
                    }

                    // The log is written once per successful step, before the next one starts, so
                    // it records which versions ran even if a later step fails.
                    UpgradeScriptLogForVersion(r_Version, r_GenerationController.GenerationData.GenerationStandards, r_Upgrade.ap_Warnings);

                    if (r_Upgrade.ap_Warnings != null && r_Upgrade.ap_Warnings.Any())
                    {
                        r_AllUpgradeWarnings.AddRange(r_Upgrade.ap_Warnings);
                    }
                }
            }

            return new AB_RefactorReturnArgs()
            {
                ap_Warnings = r_AllUpgradeWarnings
            };
        }

        /// <summary>
        /// Appends to the file at UpgradeScriptsLogPath and creates it when absent, as
        /// File.AppendAllText does, so earlier entries are kept.
        /// </summary>
        public static void UpgradeScriptLogForVersion(string version, AB_GenerationStandards standardsConfiguration, IEnumerable<CodeWarningEntity> warnings)
        {
            File.AppendAllText(standardsConfiguration.UpgradeScriptsLogPath, _CreateUpgradeLogTextForVersion(version, warnings));
        }

        /// <summary>
        /// Builds one header line with the version and the current local time, then one line per
        /// warning from the warning's ToString. Null or empty warnings give the header alone.
        /// </summary>
        private static string _CreateUpgradeLogTextForVersion(string version, IEnumerable<CodeWarningEntity> warnings)
        {
            StringBuilder r_LogText = new StringBuilder();
            r_LogText.AppendFormat("Ran upgrade program to version: {0} at: {1}", version, DateTime.Now);
            r_LogText.AppendLine();

            if (warnings != null && warnings.Any())
            {
                foreach (var r_Warning in warnings)
                {
                    r_LogText.Append(r_Warning.ToString());
                    r_LogText.AppendLine();
                }
            }

            return r_LogText.ToString();
        }

        /// <summary>
        /// Adds each listed reference that the project lacks. An existing Reference counts as
        /// present when its Include attribute equals the name exactly or starts with the name
        /// followed by a comma. So "Dragablz" and a strong name beginning "Dragablz," both match,
        /// while "DragablzExtra" does not. The method returns quietly, without saving, when the
        /// file is missing, the path does not end in .csproj, or there is no Project root in the
        /// MSBuild namespace.
        /// </summary>
        public static void AddReferencesToProject(string projectPath, IEnumerable<ReferenceEntity> references)
        {
            if (!File.Exists(projectPath))
            {
                return;
            }

            if (!projectPath.EndsWith(".csproj", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            XDocument r_DotNetProject = XDocument.Load(projectPath);
            // Elements are looked up in the MSBuild 2003 XML namespace. A project file without
            // that xmlns has no matching Project element and is left untouched.
            XNamespace r_XDocumentNamespace = "http://schemas.microsoft.com/developer/msbuild/2003"; //Project.xmlns

            var r_Project = r_DotNetProject.Element(r_XDocumentNamespace + "Project");
            if (r_Project == null)
            {
                return;
            }

            // Existing references are read once, before anything is added, and new elements are
            // not put into this list. A name given twice in references is therefore added twice.
            var r_AllProjectReferences = r_Project.Descendants(r_XDocumentNamespace + "Reference").ToList();
            // New references go into the first ItemGroup found anywhere under Project, whatever
            // items that group already holds.
            var r_ReferenceItemGroup = r_Project.Descendants(r_XDocumentNamespace + "ItemGroup").FirstOrDefault();
          
            foreach (var r_ReferenceFromFile in references)
            {
                var r_Reference = r_AllProjectReferences.FirstOrDefault(x =>
                    {
                        var r_IncludeAttribute = x.Attribute("Include").Value;
                        return r_IncludeAttribute.Equals(r_ReferenceFromFile.Name) || r_IncludeAttribute.StartsWith(r_ReferenceFromFile.Name + ",");
                    });
                if (r_Reference == null)
                {
                    r_Reference = r_ReferenceFromFile.CreateXElement();

                    if(r_ReferenceItemGroup != null)
                    {
                        r_ReferenceItemGroup.Add(r_Reference);
                    }
                    else
                    {
                        // r_ReferenceItemGroup is not updated here, so when the project has no
                        // ItemGroup, each missing reference gets its own new ItemGroup at the end
                        // of Project.
                        var r_NewItemGroup = new XElement(r_XDocumentNamespace + "ItemGroup");
                        r_NewItemGroup.Add(r_Reference);
                        r_Project.Add(r_NewItemGroup);
                    }
                }
            }

            // Saves once per call, after all references are processed, and saves even when nothing
            // was added.
            r_DotNetProject.Save(projectPath);
        }

        #region Version 6.1.1.0

        /// <summary>
        /// Moves detail views and content windows from the stock TabControl and TabItem to the
        /// framework tab types. It writes the tab control settings into App.config, rewrites the
        /// detail XAML, renames tab control members in detail and ExpContent code-behind, and adds
        /// tab control references to WPF projects. Warnings come only from the ExpContent pass. The
        /// existence check is on SystemGenerationPath while the searches run under
        /// ModulesProjectPath, so a missing modules folder just yields no files.
        /// </summary>
        protected AB_RefactorReturnArgs UpdateCodeForVersion_6_1_1_0(AB_GenerationController generationController)
        {
            var r_Return = new AB_RefactorReturnArgs();
            var r_Warnings = new List<CodeWarningEntity>();
            
            var r_SolutionConfiguration = new AB_GenerationDataEntity("*", generationController.GenerationData.GenerationStandards);
            AB_GenerationData r_GenerationData = generationController.GenerationData;

            if (!Directory.Exists(r_GenerationData.GenerationStandards.SystemGenerationPath))
            {
                return AB_RefactorReturnArgs.am_CreateErrorReturnArgs(new List<AB_Message>()
                {
                    new AB_Message("Directory not found to search for files to upgrade.")
                });
            }

            // Runs before any file is rewritten and whether or not any matching files exist.
            SetupAppConfigForTabControl(r_GenerationData);

            // Each pattern's pass finishes over all its files before the next search starts, and
            // every file is read fresh from disk.
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*Detail*.xaml").ForEach(x => _UpdateXamlDetailFileFor_6_1_1_0(x, r_GenerationData));
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*Detail*.xaml.cs").ForEach(x => _UpdateDetailCsFileFor_6_1_1_0(x));
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*ExpContent*.xaml.cs").ForEach(x =>
            {
                var r_FileWarnings = _UpdateContentWindowCsFileFor_6_1_1_0(x);
                if (r_FileWarnings != null && r_FileWarnings.Any())
                {
                    r_Warnings.AddRange(r_FileWarnings);
                }
            });
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*WPF.*.csproj").ForEach(x => _UpdateWPFProjectFor_6_1_1_0(x, r_GenerationData));

            r_Return.ap_Warnings = r_Warnings;

            return r_Return;
        }

        /// <summary>
        /// Renames four members used through ap_MainTabControl to the framework tab control's
        /// names. The \b after each old name stops longer identifiers from being cut:
        /// "ap_MainTabControl.SelectedItems" and "ap_MainTabControl.ItemsSource" are left as they
        /// are. The file is written whenever "ap_MainTabControl." appears, even if no rename
        /// applied.
        /// </summary>
        private void _UpdateDetailCsFileFor_6_1_1_0(string fileName)
        {
            string r_FileContents = File.ReadAllText(fileName);

            bool r_NeedsSave = false;

            if (Regex.IsMatch(r_FileContents, @"ap_MainTabControl[.]"))
            {
                r_FileContents = Regex.Replace(r_FileContents, @"ap_MainTabControl.SelectedIndex\b", @"ap_MainTabControl.ap_SelectedIndex");
                r_FileContents = Regex.Replace(r_FileContents, @"ap_MainTabControl.SelectedItem\b", @"ap_MainTabControl.ap_SelectedItem");
                r_FileContents = Regex.Replace(r_FileContents, @"ap_MainTabControl.SelectionChanged\b", @"ap_MainTabControl.ae_SelectionChanged");
                r_FileContents = Regex.Replace(r_FileContents, @"ap_MainTabControl.Items\b", @"ap_MainTabControl.ap_Tabs");

                r_NeedsSave = true;
            }

            if (r_NeedsSave)
            {
                File.WriteAllText(fileName, r_FileContents);
            }
        }

        /// <summary>
        /// Adds the wpfBase namespace, swaps TabControl for the configured framework tab control
        /// class and TabItem for AB_Tab, and removes Style attributes from the replacement
        /// elements. The file is saved only when a control was replaced, so a namespace or
        /// attribute change on its own is not written.
        /// </summary>
        private void _UpdateXamlDetailFileFor_6_1_1_0(string fileName, AB_GenerationData generationData)
        {
            bool r_NeedsSave = false;

            string r_Xaml = XamlFileManager.LoadFile(fileName);

            XamlNamespaceEntity r_WPFBaseNamespace = new XamlNamespaceEntity("wpfBase", "OBMERA.Core.WPF.Base", "OBMERA.Core.WPF.Base");
            XamlFileManager.AddNamespaceToXaml(ref r_Xaml, r_WPFBaseNamespace);

            string r_TabControlClass = "TabControl";
            // The stock controls live in the default WPF presentation namespace, which has no
            // prefix, hence the empty prefix.
            XamlNamespaceEntity r_TabControlDefaultNamespace = new XamlNamespaceEntity(string.Empty, "http://schemas.microsoft.com/winfx/2006/xaml/presentation");

            string r_TabControlTypeToUse = AB_TabControlTypeHelper.am_GetClassType(generationData.GenerationStandards.TabControlType);

            bool r_SaveDataChanges = false;
            // r_NeedsSave only moves from false to true, so a later pass with no change cannot
            // undo the record of an earlier one.
            r_SaveDataChanges = XamlFileManager.ReplaceControls(r_TabControlClass, r_TabControlDefaultNamespace, r_TabControlTypeToUse, r_WPFBaseNamespace, ref r_Xaml);
            if (r_SaveDataChanges)
            {
                r_NeedsSave = r_SaveDataChanges;
            }

            // QualifyControlName gives the prefixed name that ReplaceControls just wrote, so the
            // attribute is removed only on the new elements.
            XamlFileManager.RemoveAttributeOnClass(r_WPFBaseNamespace.QualifyControlName(r_TabControlTypeToUse), "Style", ref r_Xaml);
            
            string r_TabItemClass = "TabItem";
            string r_TabItemTypeToUse = "AB_Tab";

            r_SaveDataChanges = XamlFileManager.ReplaceControls(r_TabItemClass, r_TabControlDefaultNamespace, r_TabItemTypeToUse, r_WPFBaseNamespace, ref r_Xaml);
            if (r_SaveDataChanges)
            {
                r_NeedsSave = r_SaveDataChanges;
            }

            XamlFileManager.RemoveAttributeOnClass(r_WPFBaseNamespace.QualifyControlName(r_TabItemTypeToUse), "Style", ref r_Xaml);

            if (r_NeedsSave)
            {
                XamlFileManager.SaveFile(r_Xaml, fileName);
            }
        }

        /// <summary>
        /// Delegates to the shared reference setup, which changes the project only when the
        /// Dragablz tab control type is configured.
        /// </summary>
        private void _UpdateWPFProjectFor_6_1_1_0(string fileName, AB_GenerationData generationData)
        {
            SetupWPFProjectReferencesForTabControl(fileName, generationData);
        }

        /// <summary>
        /// Renames the four tab control members reached through ap_SubBrowserTabControl. It also
        /// retypes the TabItem collection parameter of am_SubBrowsersCreated to AB_Tab, in both its
        /// fully qualified and short written forms. It returns one warning per occurrence of
        /// ap_SubBrowserTabItems. These patterns have no \b, so
        /// "ap_SubBrowserTabControl.SelectedItems" becomes
        /// "ap_SubBrowserTabControl.ap_SelectedItems".
        /// </summary>
        private List<CodeWarningEntity> _UpdateContentWindowCsFileFor_6_1_1_0(string fileName)
        {
            var r_Warnings = new List<CodeWarningEntity>();

            string r_FileContents = File.ReadAllText(fileName);
            bool r_NeedsSave = false;

            if (Regex.IsMatch(r_FileContents, @"ap_SubBrowserTabControl[.]"))
            {
                r_FileContents = Regex.Replace(r_FileContents, @"ap_SubBrowserTabControl.SelectedIndex", @"ap_SubBrowserTabControl.ap_SelectedIndex");
                r_FileContents = Regex.Replace(r_FileContents, @"ap_SubBrowserTabControl.SelectedItem", @"ap_SubBrowserTabControl.ap_SelectedItem");
                r_FileContents = Regex.Replace(r_FileContents, @"ap_SubBrowserTabControl.SelectionChanged", @"ap_SubBrowserTabControl.ae_SelectionChanged");
                r_FileContents = Regex.Replace(r_FileContents, @"ap_SubBrowserTabControl.Items", @"ap_SubBrowserTabControl.ap_Tabs");

                r_NeedsSave = true;
            }

            if (Regex.IsMatch(r_FileContents, @"am_SubBrowsersCreated"))
            {
                // The fully qualified form is replaced first. Its text does not contain
                // "am_SubBrowsersCreated(ObservableCollection", so the short-form pattern never
                // touches it.
                r_FileContents = Regex.Replace(r_FileContents, @"am_SubBrowsersCreated\(System.Collections.ObjectModel.ObservableCollection<TabItem>", @"am_SubBrowsersCreated(System.Collections.ObjectModel.ObservableCollection<AB_Tab>");
                r_FileContents = Regex.Replace(r_FileContents, @"am_SubBrowsersCreated\(ObservableCollection<TabItem>", @"am_SubBrowsersCreated(ObservableCollection<AB_Tab>");

                r_NeedsSave = true;
            }

            // Matches are searched after the renames, so each index and line number refers to the
            // text that is saved. ap_SubBrowserTabItems itself is only reported, never renamed.
            MatchCollection r_PossibleActions = Regex.Matches(r_FileContents, @"ap_SubBrowserTabItems");
            
            if (r_PossibleActions != null &&
                r_PossibleActions.Count > 0)
            {
                foreach (Match r_MatchResult in r_PossibleActions)
                {
                    CodeWarningEntity r_Warning = new CodeWarningEntity()
                    {
                        FileName = fileName,
                        Message = "Use of ap_SubBrowserTabItems found in code.  This collection has had its typed changed from ObservableCollection<TabItem> to ObservableCollection<AB_ITabItem>.  Please review code for any needed updates to support this change.",
                        LineNumber = GetLineFromPosition(r_FileContents, r_MatchResult.Index),
                    };

                    r_Warnings.Add(r_Warning);
                }
            }

            if (r_NeedsSave)
            {
                File.WriteAllText(fileName, r_FileContents);
            }

            return r_Warnings;
        }

        #endregion

        #region Version 6.1.3.0
        protected AB_RefactorReturnArgs UpdateCodeForVersion_6_1_3_0(AB_GenerationController generationController)
        {
            var r_Return = new AB_RefactorReturnArgs();
            var r_Warnings = new List<CodeWarningEntity>();

            var r_SolutionConfiguration = new AB_GenerationDataEntity("*", generationController.GenerationData.GenerationStandards);
            AB_GenerationData r_GenerationData = generationController.GenerationData;

            if (!Directory.Exists(r_GenerationData.GenerationStandards.SystemGenerationPath))
            {
                return AB_RefactorReturnArgs.am_CreateErrorReturnArgs(new List<AB_Message>()
                {
                    new AB_Message("Directory not found to search for files to upgrade.")
                });
            }

            SetupAppConfigForTabControl(r_GenerationData);

            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*Detail*.xaml").ForEach(x => UpdateDetailXAMLForTabControl(x, r_GenerationData));
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*Detail*.xaml.cs").ForEach(x => _UpdateDetailCsFileFor_6_1_3_0(x));
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*ExpContent*.xaml.cs").ForEach(x =>
            {
                var r_FileWarnings = _UpdateContentWindowCsFileFor_6_1_3_0(x);
                if (r_FileWarnings != null && r_FileWarnings.Any())
                {
                    r_Warnings.AddRange(r_FileWarnings);
                }
            });
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*WPF.*.csproj").ForEach(x => SetupWPFProjectReferencesForTabControl(x, r_GenerationData));

            r_Return.ap_Warnings = r_Warnings;

            return r_Return;
        }

        private void _UpdateDetailCsFileFor_6_1_3_0(string fileName)
        {
            string r_FileContents = File.ReadAllText(fileName);

            bool r_NeedsSave = false;

            if (Regex.IsMatch(r_FileContents, @"ap_MainTabControl[.]"))
            {
                r_FileContents = Regex.Replace(r_FileContents, @"ap_MainTabControl.ap_Tabs", @"ap_MainTabControl.ap_TabItems");

                r_NeedsSave = true;
            }

            if (r_NeedsSave)
            {
                File.WriteAllText(fileName, r_FileContents);
            }
        }

        private List<CodeWarningEntity> _UpdateContentWindowCsFileFor_6_1_3_0(string fileName)
        {
            var r_Warnings = new List<CodeWarningEntity>();

            string r_FileContents = File.ReadAllText(fileName);
            bool r_NeedsSave = false;

            if (Regex.IsMatch(r_FileContents, @"ap_SubBrowserTabControl[.]"))
            {
                
                r_FileContents = Regex.Replace(r_FileContents, @"ap_SubBrowserTabControl.ap_Tabs", @"ap_SubBrowserTabControl.ap_TabItems");

                r_NeedsSave = true;
            }

            if (Regex.IsMatch(r_FileContents, @"am_SubBrowsersCreated"))
            {
                r_FileContents = Regex.Replace(r_FileContents, @"am_SubBrowsersCreated\(System.Collections.ObjectModel.ObservableCollection<AB_Tab>", @"am_SubBrowsersCreated(System.Collections.ObjectModel.ObservableCollection<AB_ITabItem>");
                r_FileContents = Regex.Replace(r_FileContents, @"am_SubBrowsersCreated\(ObservableCollection<AB_Tab>", @"am_SubBrowsersCreated(ObservableCollection<AB_ITabItem>");

                r_NeedsSave = true;
            }

            MatchCollection r_PossibleActions = Regex.Matches(r_FileContents, @"ap_SubBrowserTabItems");

            if (r_PossibleActions != null &&
                r_PossibleActions.Count > 0)
            {
                foreach (Match r_MatchResult in r_PossibleActions)
                {
                    CodeWarningEntity r_Warning = new CodeWarningEntity()
                    {
                        FileName = fileName,
                        Message = "Use of ap_SubBrowserTabItems found in code.  This collection has had its typed changed from ObservableCollection<TabItem> to ObservableCollection<AB_ITabItem>.  Please review code for any needed updates to support this change.",
                        LineNumber = GetLineFromPosition(r_FileContents, r_MatchResult.Index),
                    };

                    r_Warnings.Add(r_Warning);
                }
            }

            if (r_NeedsSave)
            {
                File.WriteAllText(fileName, r_FileContents);
            }

            return r_Warnings;
        }

        #endregion

        #region Version 6.1.5.0

        /// <summary>
        /// Only renames ap_KeysFromParent in detail code-behind and never sets ap_Warnings. The
        /// caller checks ap_Warnings for null before merging.
        /// </summary>
        protected AB_RefactorReturnArgs UpdateCodeForVersion_6_1_5_0(AB_GenerationController generationController)
        {
            var r_Return = new AB_RefactorReturnArgs();
            var r_Warnings = new List<CodeWarningEntity>();

            var r_SolutionConfiguration = new AB_GenerationDataEntity("*", generationController.GenerationData.GenerationStandards);
            AB_GenerationData r_GenerationData = generationController.GenerationData;

            if (!Directory.Exists(r_GenerationData.GenerationStandards.SystemGenerationPath))
            {
                return AB_RefactorReturnArgs.am_CreateErrorReturnArgs(new List<AB_Message>()
                {
                    new AB_Message("Directory not found to search for files to upgrade.")
                });
            }

            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*Detail*.xaml.cs").ForEach(x => _UpdateDetailCsFileFor_6_1_5_0(x));

            return r_Return;
        }

        /// <summary>
        /// A plain substring rename, so any identifier that contains ap_KeysFromParent is changed
        /// too. A second run finds nothing, since the new name does not contain the old one.
        /// </summary>
        private void _UpdateDetailCsFileFor_6_1_5_0(string fileName)
        {
            string r_FileContents = File.ReadAllText(fileName);

            bool r_NeedsSave = false;

            if (Regex.IsMatch(r_FileContents, @"ap_KeysFromParent"))
            {
                r_FileContents = Regex.Replace(r_FileContents, @"ap_KeysFromParent", @"ap_SearchParentKeys");

                r_NeedsSave = true;
            }

            if (r_NeedsSave)
            {
                File.WriteAllText(fileName, r_FileContents);
            }
        }

        #endregion

        #region Version 6.4.2.0

        /// <summary>
        /// Strips validation attributes from entity classes and gives entity projects the
        /// DataAnnotations reference.
        /// </summary>
        protected AB_RefactorReturnArgs UpdateCodeForVersion_6_4_2_0(AB_GenerationController generationController)
        {
            var r_Return = new AB_RefactorReturnArgs();
            var r_Warnings = new List<CodeWarningEntity>();

            var r_SolutionConfiguration = new AB_GenerationDataEntity("*", generationController.GenerationData.GenerationStandards);
            AB_GenerationData r_GenerationData = generationController.GenerationData;

            if (!Directory.Exists(r_GenerationData.GenerationStandards.SystemGenerationPath))
            {
                return AB_RefactorReturnArgs.am_CreateErrorReturnArgs(new List<AB_Message>()
                {
                    new AB_Message("Directory not found to search for files to upgrade.")
                });
            }

            //Remove Required and StringLength attributes from Entity CS Files
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*Entity.cs").ForEach(x => _UpdateEntityCsFileFor_6_4_2_0(x));
            //Add References to Entity C# Project Files
            GetFilesForDirectory(r_GenerationData.ModulesProjectPath, "*Entity.csproj").ForEach(x => _UpdateEntityCsprojFileFor_6_4_2_0(x));

            return r_Return;
        }

        /// <summary>
        /// Removes [Required] and [StringLength(n)] only when the attribute is the last thing on
        /// its line: the pattern needs optional spaces or tabs and then a newline right after it.
        /// Lines such as "[Required] public string Name" or "[StringLength(50, MinimumLength = 2)]"
        /// are therefore kept. The line ending is consumed too, so for "    [Required]\r\n
        /// public string Name" the attribute's indentation joins the next line, leaving eight
        /// leading spaces.
        /// </summary>
        private void _UpdateEntityCsFileFor_6_4_2_0(string fileName)
        {
            string r_FileContents = File.ReadAllText(fileName);

            bool r_NeedsSave = false;

            if (Regex.IsMatch(r_FileContents, @"\[Required\]"))
            {
                r_FileContents = Regex.Replace(r_FileContents, @"\[Required\][ \t]*\r?\n", "");

                r_NeedsSave = true;
            }

            // The IsMatch check uses the same attribute text as the removal but without the
            // line-end part, so a file can be saved even when no removal applied.
            if (Regex.IsMatch(r_FileContents, @"\[StringLength\(\d+\)\]"))
            {
                r_FileContents = Regex.Replace(r_FileContents, @"\[StringLength\(\d+\)\][ \t]*\r?\n", "");

                r_NeedsSave = true;
            }

            if (r_NeedsSave)
            {
                File.WriteAllText(fileName, r_FileContents);
            }
        }

        /// <summary>
        /// Only the reference name is set; IsSpecificVersion and HintPath stay at ReferenceEntity's
        /// defaults. AddReferencesToProject skips the project if the reference is already there.
        /// </summary>
        private void _UpdateEntityCsprojFileFor_6_4_2_0(string fileName)
        {
            List<ReferenceEntity> r_References = new List<ReferenceEntity>
                {
                    new ReferenceEntity()
                    {
                        Name = "System.ComponentModel.DataAnnotations",
                    }
                };

            AddReferencesToProject(fileName, r_References);
        }

        #endregion

        #region Version 7.0.3.0

        /// <summary>
        /// Unlike the earlier steps it searches the whole SystemRootPath rather than
        /// ModulesProjectPath, so code-behind outside the modules folder is included.
        /// </summary>
        protected AB_RefactorReturnArgs UpdateCodeForVersion_7_0_3_0(AB_GenerationController generationController)
        {
            var r_Return = new AB_RefactorReturnArgs();
            var r_Warnings = new List<CodeWarningEntity>();

            var r_SolutionConfiguration = new AB_GenerationDataEntity("*", generationController.GenerationData.GenerationStandards);
            AB_GenerationData r_GenerationData = generationController.GenerationData;

            if (!Directory.Exists(r_GenerationData.GenerationStandards.SystemGenerationPath))
            {
                return AB_RefactorReturnArgs.am_CreateErrorReturnArgs(new List<AB_Message>()
                {
                    new AB_Message("Directory not found to search for files to upgrade.")
                });
            }

            //Add Using Statement to Files that use AB_WebSiteError.
            GetFilesForDirectory(r_GenerationData.SystemRootPath, "*.cs").ForEach(x => _UpdateCsFileFor_7_0_3_0(x));
            //Add References to Client Integration dll.
            GetFilesForDirectory(r_GenerationData.SystemRootPath, "*.csproj").ForEach(x => _UpdateEntityCsprojFileFor_7_0_3_0(x));
            
            return r_Return;
        }
        /// <summary>
        /// Puts the using line at the very start, before any existing usings or leading comments,
        /// ending it with '\n' whatever the file's line endings. The test is a plain substring
        /// search, so a mention of AB_WebSiteError in a comment or a string also counts. The file
        /// is not checked for an existing copy of this using.
        /// </summary>
        private void _UpdateCsFileFor_7_0_3_0(string fileName)
        {
            string r_FileContents = File.ReadAllText(fileName);

            bool r_NeedsSave = false;

            if (r_FileContents.Contains("AB_WebSiteError"))
            {
                r_FileContents = "using OBMERA.WF.MVC.ClientIntegration;\n" + r_FileContents;

                r_NeedsSave = true;
            }

            if (r_NeedsSave)
            {
                File.WriteAllText(fileName, r_FileContents);
            }
        }

        /// <summary>
        /// Reads the whole project text and adds the client integration reference only when that
        /// text contains the CMS assembly name checked here. The HintPath is left as an MSBuild
        /// property expression for the build to resolve.
        /// </summary>
        private void _UpdateEntityCsprojFileFor_7_0_3_0(string fileName)
        {
            if (File.ReadAllText(fileName).Contains("OBMERA.Core.MVC.CMS"))
            {
                List<ReferenceEntity> r_References = new List<ReferenceEntity>
                {
                    new ReferenceEntity()
                    {
                        Name = "OBMERA.WF.MVC.ClientIntegration",
                        IsSpecificVersion = false,
                        HintPath = @"$(OBMERAMaintenanceHintPath)OBMERA.WF.MVC.ClientIntegration.dll"
                    }
                };

                AddReferencesToProject(fileName, r_References);
            }
        }

        #endregion

        #region TabControl Generation Utilities.

        public void UpdateDetailXAMLForTabControl(string fileName, AB_GenerationData generationData)
        {
            bool r_NeedsSave = false;

            string r_Xaml = XamlFileManager.LoadFile(fileName);

            XamlNamespaceEntity r_WPFBaseNamespace = new XamlNamespaceEntity("wpfBase", "OBMERA.Core.WPF.Base", "OBMERA.Core.WPF.Base");
            XamlFileManager.AddNamespaceToXaml(ref r_Xaml, r_WPFBaseNamespace);

            string r_TabControlClass = "TabControl";

            XamlNamespaceEntity r_WindowsNamespace = new XamlNamespaceEntity(string.Empty, "http://schemas.microsoft.com/winfx/2006/xaml/presentation");

            string r_TabControlTypeToUse = AB_TabControlTypeHelper.am_GetClassType(generationData.GenerationStandards.TabControlType);
            
            bool r_SaveDataChanges = false;
            r_SaveDataChanges = XamlFileManager.ReplaceControls(r_TabControlClass, r_WindowsNamespace, r_TabControlTypeToUse, r_WPFBaseNamespace, ref r_Xaml);
            if (r_SaveDataChanges)
            {
                r_NeedsSave = r_SaveDataChanges;
            }
            
            // If TC is Dragablz, change non-Dragablz tab control references to Dragablz
            if (generationData.GenerationStandards.TabControlType == AB_TabControlTypes.Dragablz)
            {
                // Source and target both sit under the wpfBase prefix, so only the class name
                // changes.
                r_SaveDataChanges = XamlFileManager.ReplaceControls(AB_TabControlTypeHelper.am_GetClassType(AB_TabControlTypes.NonDragablz), r_WPFBaseNamespace, AB_TabControlTypeHelper.am_GetClassType(AB_TabControlTypes.Dragablz), r_WPFBaseNamespace, ref r_Xaml);
                if (r_SaveDataChanges)
                {
                    r_NeedsSave = r_SaveDataChanges;
                }
            }
            // Else if TC is not Dragablz, change Dragablz tab control references back to non-Dragablz
            else if (generationData.GenerationStandards.TabControlType == AB_TabControlTypes.NonDragablz)
            {
                r_SaveDataChanges = XamlFileManager.ReplaceControls(AB_TabControlTypeHelper.am_GetClassType(AB_TabControlTypes.Dragablz), r_WPFBaseNamespace, AB_TabControlTypeHelper.am_GetClassType(AB_TabControlTypes.NonDragablz), r_WPFBaseNamespace, ref r_Xaml);
                if (r_SaveDataChanges)
                {
                    r_NeedsSave = r_SaveDataChanges;
                }
            }

            // Runs after both conversions, so Style is removed whichever starting type the element
            // had.
            XamlFileManager.RemoveAttributeOnClass(r_WPFBaseNamespace.QualifyControlName(r_TabControlTypeToUse), "Style", ref r_Xaml);

            // am_GetTabItemType gives the tab item class paired with the configured control type,
            // and it is the target for every tab item replacement below.
            string r_TabItemTypeToUse = AB_TabControlTypeHelper.am_GetTabItemType(generationData.GenerationStandards.TabControlType);

            r_SaveDataChanges = XamlFileManager.ReplaceControls("TabItem", r_WindowsNamespace, r_TabItemTypeToUse, r_WPFBaseNamespace, ref r_Xaml);
            if (r_SaveDataChanges)
            {
                r_NeedsSave = r_SaveDataChanges;
            }
            r_SaveDataChanges = XamlFileManager.ReplaceControls("AB_Tab", r_WPFBaseNamespace, r_TabItemTypeToUse, r_WPFBaseNamespace, ref r_Xaml);
            if (r_SaveDataChanges)
            {
                r_NeedsSave = r_SaveDataChanges;
            }
            
            // If TC is Dragablz, replace non-Dragablz tab items with Dragablz tab items
            if (generationData.GenerationStandards.TabControlType == AB_TabControlTypes.Dragablz)
            {
                r_SaveDataChanges = XamlFileManager.ReplaceControls(AB_TabControlTypeHelper.am_GetTabItemType(AB_TabControlTypes.NonDragablz), r_WPFBaseNamespace, AB_TabControlTypeHelper.am_GetTabItemType(AB_TabControlTypes.Dragablz), r_WPFBaseNamespace, ref r_Xaml);
                if (r_SaveDataChanges)
                {
                    r_NeedsSave = r_SaveDataChanges;
                }
            }
            // Otherwise replace Dragablz tab items with non-Dragablz tab items
            else if (generationData.GenerationStandards.TabControlType == AB_TabControlTypes.NonDragablz)
            {
                r_SaveDataChanges = XamlFileManager.ReplaceControls(AB_TabControlTypeHelper.am_GetTabItemType(AB_TabControlTypes.Dragablz), r_WPFBaseNamespace, AB_TabControlTypeHelper.am_GetTabItemType(AB_TabControlTypes.NonDragablz), r_WPFBaseNamespace, ref r_Xaml);
                if (r_SaveDataChanges)
                {
                    r_NeedsSave = r_SaveDataChanges;
                }
            }
            
            // The Style attribute is removed on every element of the final tab item type,
            // including ones that were already that type before this call.
            XamlFileManager.RemoveAttributeOnClass(r_WPFBaseNamespace.QualifyControlName(r_TabItemTypeToUse), "Style", ref r_Xaml);

            if (r_NeedsSave)
            {
                XamlFileManager.SaveFile(r_Xaml, fileName);
            }
        }

        /// <summary>
        /// Adds the Dragablz assembly reference, resolved through the $(OBMERACoreHintPath) MSBuild
        /// property, only when the Dragablz type is configured. For any other type the project is
        /// left unchanged and no existing reference is removed.
        /// </summary>
        public void SetupWPFProjectReferencesForTabControl(string fileName, AB_GenerationData generationData)
        {
            if (generationData.GenerationStandards.TabControlType == AB_TabControlTypes.Dragablz)
            {
                List<ReferenceEntity> r_References = new List<ReferenceEntity>
                {
                    new ReferenceEntity()
                    {
                        Name = "Dragablz",
                        IsSpecificVersion = false,
                        HintPath = @"$(OBMERACoreHintPath)Dragablz.dll"
                    },
                };

                AddReferencesToProject(fileName, r_References);
            }
        }

        /// <summary>
        /// Writes two settings into App.config in the WPF project system folder: the assembly name
        /// and the fully qualified class of the configured tab control.
        /// </summary>
        public void SetupAppConfigForTabControl(AB_GenerationData generationData)
        {
            string r_ClientsAppConfigFilePath = Path.Combine(generationData.WPFProjectSystemProjectFolderPath, "App.config");
            string r_TabControlClassToUse = AB_TabControlTypeHelper.am_GetClassType(generationData.GenerationStandards.TabControlType);
            
            // Read from the inside out, the calls load, set the assembly name, set the class name,
            // then save. Each am_SetConfigValue result is passed straight on as the configuration
            // for the next call.
            AB_ConfigFileManager.am_SetConfigValue(AB_ConfigFileManager.am_SetConfigValue(AB_ConfigFileManager.am_LoadConfiguration(r_ClientsAppConfigFilePath), "Module.TabControl.AssemblyName", "OBMERA.Core.WPF.Base.dll"), "Module.TabControl.ClassName", "OBMERA.Core.WPF.Base." + r_TabControlClassToUse).am_Save();
        }

        #endregion
    }
}
