/*
 * Prepares and runs the generation step of a wizard. It stamps the system number onto every
 * application and module and prunes duplicate module explorer views. It saves the wizard's
 * generation data to an encrypted file and builds the generation XML, which it writes to the
 * export path on a background worker. It also copies referenced images into a central folder.
 * Control starts in _Generate, which either raises ae_DataInsertionComplete at once or starts a
 * BackgroundWorker; its DoWork reports staged progress, and on success its completion handler
 * raises ae_CompleteWizardProgressChanged and then ae_DataInsertionComplete. Saving and loading
 * share ap_GenerationData, one DataContractSerializer setup and the TripleDES key and IV from
 * AB_DataPropertyController; paths under the user profile are stored as %USERPROFILE% and expanded
 * again after each save and load.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.CF.FrameworkDataComposer;
using System.IO;
using System.Windows.Media;
using System.Runtime.Serialization;
using OBMERA.CF.Generator.GenerationDataManipulator;
using System.Windows;
using System.Xml.Linq;
using OBMERA.CF.Generator.XmlMetaDataHelper;
using System.Reflection;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.DataController;
using System.Security.Cryptography;

namespace OBMERA.CF.WizardShared
{
    public partial class AB_GenerationWizardShared:OBMERA.Core.WPF.Base.WizardBase.AB_WizardSharedObjectBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Copies the system entity's SystemNumber onto every generation application, generation
        /// module, application and module, then prunes explorer views and saves the result. The
        /// save at the end therefore persists both changes. A null collection at any of the first
        /// two levels is skipped rather than treated as empty.
        /// </summary>
        private void _ResetSysNumbersAndReSerialize()
        {
            //Set the system number for the generated system
            if (ap_GenerationData.ap_SystemEntity.GenerationApplications !=null)
                {
                // Generation applications and plain applications are held in separate collections,
                // so each is walked in its own loop and both end up with the same number.
                foreach (AB_GenerationApplicationEntity genApp in ap_GenerationData.ap_SystemEntity.GenerationApplications)
            {
                (genApp as AB_ApplicationEntity).SystemNumber = (ap_GenerationData.ap_SystemEntity as AB_SystemEntity).SystemNumber;
                if (genApp.GenerationModules != null)
                {
                    foreach (AB_GenerationModuleEntity genModule in genApp.GenerationModules)
                    {
                        (genModule as AB_ModuleEntity).SystemNumber = (ap_GenerationData.ap_SystemEntity as AB_SystemEntity).SystemNumber;
                    }
                }
            }
                }
            // Same stamping for the plain Applications collection and their Modules; a null module
            // list leaves that application's modules untouched.
            if (ap_GenerationData.ap_SystemEntity.Applications !=null)
            {
                foreach (AB_ApplicationEntity app in ap_GenerationData.ap_SystemEntity.Applications)
                {
                    app.SystemNumber = (ap_GenerationData.ap_SystemEntity as AB_SystemEntity).SystemNumber;
                    if (app.Modules != null)
                    {
                        foreach (AB_ModuleEntity module in app.Modules)
                        {
                            module.SystemNumber = (ap_GenerationData.ap_SystemEntity as AB_SystemEntity).SystemNumber;
                        }
                    }
                }

            }

            //Remove duplicate module explorer views
            if (ap_GenerationData.ap_SystemEntity.GenerationApplications != null)
            foreach (AB_GenerationApplicationEntity application in ap_GenerationData.ap_SystemEntity.GenerationApplications)
            {
                // An application without a module list is skipped; the explorers and view lists
                // below it are iterated without a null check.
                if (application.GenerationModules == null) { continue; }
                foreach (AB_GenerationModuleEntity module in application.GenerationModules)
                {
                    foreach (AB_GenerationModuleExplorerEntity modExplorer in module.GenerationModuleExplorers)
                    {
                        
                        //Get views that have a reference extension

                        List<AB_GenerationModuleExplorerViewEntity> GenerationModuleExplorerViews= new List<AB_GenerationModuleExplorerViewEntity>();

                        // Collects the views that carry a non-empty ReferenceExtension; these are
                        // the views that the steps below remove, along with every same-named view
                        // and view reference.
                        foreach (AB_GenerationModuleExplorerViewEntity genView in modExplorer.GenerationModuleExplorerViews)
                        {
                            if (!string.IsNullOrEmpty(genView.ReferenceExtension))
                            {
                                GenerationModuleExplorerViews.Add(genView);
                            }
                        }
                        List<AB_ViewReferenceEntity> refsToBeRemoved = new List<AB_ViewReferenceEntity>();
                        // A NullReferenceException here is swallowed, so refsToBeRemoved keeps
                        // whatever was gathered before the failure and the removals below still
                        // run with that partial list.
                        try
                        {
                            if (modExplorer.ViewReferences != null)
                            {
                                foreach (AB_ViewReferenceEntity reference in modExplorer.ViewReferences)
                                {
                                    // A reference whose ViewName matches several collected views
                                    // is added once per match, so refsToBeRemoved can hold the
                                    // same reference more than once.
                                    foreach (AB_GenerationModuleExplorerViewEntity genView in GenerationModuleExplorerViews)
                                    {
                                        if (genView.ViewName == reference.ViewName)
                                        {
                                            refsToBeRemoved.Add(reference);
                                        }
                                    }

                                }
                            }
                        }
                        catch (NullReferenceException) { }
                        // Any exception during removal ends the removals for this explorer
                        // silently; the loop then moves on to the next explorer.
                        try
                        {
                            //Remove refs which are isomorphic of genViews
                            foreach (AB_GenerationModuleExplorerViewEntity view in GenerationModuleExplorerViews)
                            {
                                // The count is captured once so the loop bound does not shrink as
                                // items are removed. Each pass removes at most one same-named
                                // entry from each list, so count passes clear all of them.
                                // Example: with 3 views, two named A, pass 1 removes the first A,
                                // pass 2 removes the second A, and pass 3 finds nothing.
                                int init = modExplorer.GenerationModuleExplorerViews.Count;
                                for (int i = 0; i < init; i++)
                                {
                                    AB_GenerationModuleExplorerViewEntity viewToRemove =
                                        modExplorer.GenerationModuleExplorerViews.FirstOrDefault
                                        (x => x.ViewName == view.ViewName);
                                    if (viewToRemove != null)
                                    {
                                        modExplorer.GenerationModuleExplorerViews.Remove(viewToRemove);
                                    }

                                    // The plain ModuleExplorerViews list is pruned by the same
                                    // name in the same pass, so the two view lists stay matched.
                                    AB_ModuleExplorerViewEntity viewToRemove2 =
                                    modExplorer.ModuleExplorerViews.FirstOrDefault
                                    (x => x.ViewName == view.ViewName);
                                    if (viewToRemove2 != null)
                                    {
                                        modExplorer.ModuleExplorerViews.Remove(viewToRemove2);
                                    }

                                }
                            }

                            // References are removed only after the view lists are pruned, working
                            // from the snapshot built above rather than editing ViewReferences
                            // while it is being enumerated.
                            foreach (AB_ViewReferenceEntity r in refsToBeRemoved)
                            {
                                modExplorer.ViewReferences.Remove(r);
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }

            // Writes the adjusted data to ap_PathToSavedConfigFile; the bool result is ignored, so
            // a failed save does not stop generation.
            am_SerializeGenerationData(ap_GenerationData);
        }
        /// <summary>
        /// isOnlyStep picks the progress scale used by the worker. When _generateObjects is false,
        /// no worker runs and ae_DataInsertionComplete is raised synchronously on the calling
        /// thread.
        /// </summary>
        private void _Generate(bool isOnlyStep=true)
        {            
            _isGenerateOnlyStep = isOnlyStep;
            if (_generateObjects)
            {

                // A fresh worker is created on each call, so handlers are never attached twice to
                // the same instance. DoWork runs on a pool thread, while ProgressChanged and
                // RunWorkerCompleted are raised on the synchronization context that was current
                // when RunWorkerAsync was called.
                _setUpGenerationBackgroundWorker = new BackgroundWorker();
                _setUpGenerationBackgroundWorker.RunWorkerCompleted += _SetUpGenerationBackgroundWorker_RunWorkerCompleted;
                _setUpGenerationBackgroundWorker.DoWork += _SetUpGenerationBackgroundWorker_DoWork;
                _setUpGenerationBackgroundWorker.ProgressChanged += _SetUpGenerationBackgroundWorker_ProgressChanged;
                // Must be true before DoWork calls ReportProgress, otherwise BackgroundWorker
                // throws InvalidOperationException.
                _setUpGenerationBackgroundWorker.WorkerReportsProgress = true;
                _setUpGenerationBackgroundWorker.RunWorkerAsync();
            }
            else
            {
                if (ae_DataInsertionComplete !=null)
                {
                    ae_DataInsertionComplete(this, new EventArgs());
                }
            }


        }

        

        /// <summary>
        /// The percentage argument is always 0 in DoWork; the real amount and message travel in the
        /// AB_ProgressReportInfo passed as UserState, which is forwarded unchanged.
        /// </summary>
        private void _SetUpGenerationBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            FireCodeGenerationProgressChanged(new AB_FrameworkDataProgressEventArgs(e.UserState as AB_ProgressReportInfo));

        }

        private void _SetUpGenerationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // When generation is the only step, the reported amounts are absolute: 1000, 4000,
            // 6000, 8000 and 9000, then 10000 on completion. Otherwise they are offsets from 9000:
            // 9100, 9400, 9600, 9800 and 9900, then 10000. Both paths end at 10000, and the
            // failure message reports this field, which is 0 or 9000.
            _currentProgressAmount = 0;
            //If we are only generating , let the method reset to 0
            if (!_isGenerateOnlyStep)
            {
                _currentProgressAmount = 9000;
            }
            // Without framework data insertion, the wizard data is first re-stamped, pruned and
            // saved, so the generation input below reflects those changes.
            if (!this._insertFrameworkData)
            {
                _setUpGenerationBackgroundWorker.ReportProgress(0, new AB_ProgressReportInfo(null, "Saving wizard progress...", _isGenerateOnlyStep ? 1000 : _currentProgressAmount + 100));
                // Each stage pauses the worker thread for 100 ms after reporting.
                System.Threading.Thread.Sleep(100);
                _ResetSysNumbersAndReSerialize();
            }

            _setUpGenerationBackgroundWorker.ReportProgress(0, new AB_ProgressReportInfo(null, "Building data structure for generation service...", _isGenerateOnlyStep ? 4000 : _currentProgressAmount + 400));
            System.Threading.Thread.Sleep(100);
            // Relationship maps are built on the modules before the system entity is converted to
            // XML, and the relationships and maps are inserted into that XML afterwards.
            am_CreateRelationshipMapsForGenerationRelationships(this.ap_Modules);
            // The export path is passed to the converter and is also the file written at the end
            // of this method.
            string xmlString = new AB_XmlHelper(this.ap_WizardType).am_ConvertGenerationSystemEntityToMessyXml(ap_GenerationData.ap_SystemEntity, ap_GenerationData.ap_SystemEntity.SystemConfiguration.AcceleratorExportPath);
            AB_XMLHelper h = new AB_XMLHelper(XDocument.Parse(xmlString));
            // This string is overwritten on the next line; the final text is whatever the second
            // call on the same helper h returns.
            xmlString = h.am_InsertRelationshipsIntoXML(this.ap_GenerationData.ap_DropdownRelationships, false).ToString();
            xmlString = h.am_InsertRelationshipMapsIntoXML(this.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection, false).ToString();

            _setUpGenerationBackgroundWorker.ReportProgress(0, new AB_ProgressReportInfo(null, "Copying images to central location...", _isGenerateOnlyStep ? 6000 : _currentProgressAmount + 600));
            System.Threading.Thread.Sleep(100);
            // Besides copying, this trims the logon, company and splash image names to bare file
            // names, so the system configuration saved a few lines later holds only file names for
            // those three.
            _BuildListOfImagesToCopyAndSubmit();

            _setUpGenerationBackgroundWorker.ReportProgress(0, new AB_ProgressReportInfo(null, "Creating Standards Export...", _isGenerateOnlyStep ? 8000 : _currentProgressAmount + 800));
            System.Threading.Thread.Sleep(100);
            // The execute flag is copied into the configuration before it is saved, so the saved
            // configuration carries the wizard's current choice.
            ap_GenerationData.ap_SystemEntity.SystemConfiguration.ExecuteApplication = _executeSystem;

            ap_GenerationData.ap_SystemEntity.SystemConfiguration.am_SaveSystemConfigXML();

            try
            {
                _setUpGenerationBackgroundWorker.ReportProgress(0, new AB_ProgressReportInfo(null, "Wrting data structure for generation service...", _isGenerateOnlyStep ? 9000 : _currentProgressAmount + 900));
                System.Threading.Thread.Sleep(100);
                // Overwrites any existing file at the export path. An exception is rethrown, which
                // makes the worker report it in RunWorkerCompletedEventArgs.Error rather than
                // crashing the thread.
                File.WriteAllText(ap_GenerationData.ap_SystemEntity.SystemConfiguration.AcceleratorExportPath, xmlString);

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// On failure, this logs the message and reports "Data Insertion Failed" at the last
        /// progress amount, then returns without raising ae_DataInsertionComplete; only the success
        /// path raises it.
        /// </summary>
        private void _SetUpGenerationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_GenerationWizardShared", Core.NORSAVAN.Base.AB_LogLevel.Exception, MethodBase.GetCurrentMethod().Name, e.Error.Message);
                if (ae_CompleteWizardProgressChanged != null)
                {
                    this.ae_CompleteWizardProgressChanged(this, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Data Insertion Failed: " + e.Error.Message, _currentProgressAmount)));
                }
                return;
            }

            if (ae_CompleteWizardProgressChanged != null)
            {
                this.ae_CompleteWizardProgressChanged(this, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Data Insertion Complete...", _isGenerateOnlyStep ? 10000 : _currentProgressAmount + 1000)));
            }


            if (ae_DataInsertionComplete != null)
            {
                ae_DataInsertionComplete(this, new EventArgs());
            }



        }

        /// <summary>
        /// A value containing a backslash is treated as a full path to copy, while a bare name is
        /// assumed to be in place already. For the logon, company and splash images, the stored
        /// value is then cut to its last segment, for example C:\img\logo.png becomes logo.png. The
        /// icon, application and module images are copied but keep their full paths.
        /// </summary>
        private void _BuildListOfImagesToCopyAndSubmit()
        {
            List<string> imagesToCopy = new List<string>();
            if (!string.IsNullOrEmpty(this.ap_GenerationData.ap_SystemEntity.IconName) && this.ap_GenerationData.ap_SystemEntity.IconName.Contains(@"\"))
            {
                imagesToCopy.Add(this.ap_GenerationData.ap_SystemEntity.IconName);

            }
            if (!string.IsNullOrEmpty(ap_GenerationData.ap_SystemEntity.SystemConfiguration.LogonImageName) && ap_GenerationData.ap_SystemEntity.SystemConfiguration.LogonImageName.Contains(@"\"))
            {
                imagesToCopy.Add(ap_GenerationData.ap_SystemEntity.SystemConfiguration.LogonImageName);

                try
                {
                    string[] valueParts = ap_GenerationData.ap_SystemEntity.SystemConfiguration.LogonImageName.Split('\\');
                    ap_GenerationData.ap_SystemEntity.SystemConfiguration.LogonImageName = valueParts[valueParts.Length - 1];
                }
                catch { }
            }
            if (!string.IsNullOrEmpty(ap_GenerationData.ap_SystemEntity.SystemConfiguration.CompanyImageName) && ap_GenerationData.ap_SystemEntity.SystemConfiguration.CompanyImageName.Contains(@"\"))
            {
                imagesToCopy.Add(ap_GenerationData.ap_SystemEntity.SystemConfiguration.CompanyImageName);

                try
                {
                    string[] valueParts = ap_GenerationData.ap_SystemEntity.SystemConfiguration.CompanyImageName.Split('\\');
                    ap_GenerationData.ap_SystemEntity.SystemConfiguration.CompanyImageName = valueParts[valueParts.Length - 1];
                }
                catch { }
            }
            if (!string.IsNullOrEmpty(ap_GenerationData.ap_SystemEntity.SystemConfiguration.SplashImageName) && ap_GenerationData.ap_SystemEntity.SystemConfiguration.SplashImageName.Contains(@"\"))
            {
                imagesToCopy.Add(ap_GenerationData.ap_SystemEntity.SystemConfiguration.SplashImageName);
                try
                {
                    string[] valueParts = ap_GenerationData.ap_SystemEntity.SystemConfiguration.SplashImageName.Split('\\');
                    ap_GenerationData.ap_SystemEntity.SystemConfiguration.SplashImageName = valueParts[valueParts.Length - 1];
                }
                catch { }
            }
            // Unlike the stamping method, this walks GenerationApplications and each
            // GenerationModules list without null checks.
            foreach (AB_GenerationApplicationEntity gapp in ap_GenerationData.ap_SystemEntity.GenerationApplications)
            {
                if (!string.IsNullOrEmpty(gapp.ClosedImage) && gapp.ClosedImage.Contains(@"\"))
                {
                    imagesToCopy.Add(gapp.ClosedImage);

                }
                if (!string.IsNullOrEmpty(gapp.OpenImage) && gapp.OpenImage.Contains(@"\"))
                {

                    imagesToCopy.Add(gapp.OpenImage);

                }

                foreach (AB_GenerationModuleEntity module in gapp.GenerationModules)
                {
                    if (!string.IsNullOrEmpty(module.Image) && module.Image.Contains(@"\"))
                    {
                        imagesToCopy.Add(module.Image);
                    }

                }
            }

            // Copies the collected files into ImagesPathToCopy; a blank target makes the copy a
            // no-op while the names trimmed above stay trimmed.
            AB_GenerationWizardShared._CopyImagesToCentralFolder(imagesToCopy, ap_GenerationData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy);


        }

        /// <summary>
        /// Raised from the generation worker's progress handler, so subscribers receive the stage
        /// messages and amounts on the worker's reporting context.
        /// </summary>
        public event EventHandler<OBMERA.CF.FrameworkDataComposer.AB_FrameworkDataProgressEventArgs> ae_CodeGenerationProgressChanged;
        /// <summary>
        /// Raises an event (ae_CodeGenerationProgressChanged) representing the progress of the generation action.
        /// </summary>
        /// <param name="e">Progress event arguments.</param>
        public void FireCodeGenerationProgressChanged(OBMERA.CF.FrameworkDataComposer.AB_FrameworkDataProgressEventArgs e)
        {
            // The handler is checked for null so that raising the event with no subscribers does
            // nothing.
            if (ae_CodeGenerationProgressChanged != null)
            {
                ae_CodeGenerationProgressChanged(this, e);
            }

        }




        public event EventHandler<OBMERA.CF.FrameworkDataComposer.AB_FrameworkDataProgressEventArgs>  ae_CompleteWizardProgressChanged;
        /// <summary>
        /// Relays a composer's progress to ae_CompleteWizardProgressChanged with this object as
        /// sender; the event arguments are passed through unchanged.
        /// </summary>
        private void composer_ae_ProgressOccurred(object sender, AB_FrameworkDataProgressEventArgs e)
        {

            if (ae_CompleteWizardProgressChanged != null)
            {
                this.ae_CompleteWizardProgressChanged(this, e);
            }
           
        }

        

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises INotifyPropertyChanged for the given property name; with no subscribers nothing
        /// happens.
        /// </summary>
        private void _FirePropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }

        }

        /// <summary>
        /// Turns free text into an identifier-like name; null returns null. Spaces and the listed
        /// punctuation are deleted first, then %, $, # and &amp; become words, and a leading digit
        /// gets a z prefix. Example: "3% Rate &amp; Fee" becomes "3%Rate&amp;Fee", then
        /// "3PercentRateAndFee", then "z3PercentRateAndFee". Characters not listed, such as
        /// underscore or letters outside ASCII, pass through.
        /// </summary>
        public static string am_RemoveIllegalCharacters(string description)
        {
            if (description== null)
            {
                return null;
            }
               description=description.Replace(" ", "").
                Replace("/", "").
                Replace("\\", "").
                Replace("(", "").
                Replace(")", "").
                Replace("*", "").
                Replace(".", "").
                Replace(",", "").
                Replace("+", "").
                Replace("-", "").
                Replace("\"", "").
                Replace("'", "").
                Replace(":", "").
                Replace("@", "").
                Replace("|", "").
                Replace("=", "").
                Replace("?", "").
                Replace("<", "").
                Replace(">", "").
                Replace(";", "").
                Replace("^", "").
                Replace("!", "").
                Replace("[", "").
                Replace("]", "").
                Replace("{", "").
                Replace("}", "").
                Replace("`", "").
                Replace("~", "");

            // The word replacements run after the deletions and contain only letters, so they
            // cannot reintroduce removed characters.
            description= description.Replace("%", "Percent");
            description = description.Replace("$", "Money");
            description = description.Replace("#", "Number");
            description = description.Replace("&", "And");
            // The length check covers input made entirely of removed characters, such as "()",
            // which becomes an empty string and is returned as is.
            if (description.Length > 0 && ("0123456789").Contains(description[0]))
            {
                description = "z" + description;
            }
            return description;
        }

        /// <summary>
        /// A blank target returns without copying. Otherwise the folder is created if missing and a
        /// trailing backslash is ensured. Each existing source is copied under its last path
        /// segment, overwriting, so two sources named logo.png from different folders leave only
        /// the later one. Missing sources are skipped silently, and a failed copy is logged as a
        /// warning without stopping the loop.
        /// </summary>
        private static void _CopyImagesToCentralFolder(IEnumerable<string> imagePaths, string pathToCopyImagesTo)
        {
            if (string.IsNullOrWhiteSpace(pathToCopyImagesTo)) { return; }
            if (!Directory.Exists(pathToCopyImagesTo))
            {
                Directory.CreateDirectory(pathToCopyImagesTo);
            }
            if (pathToCopyImagesTo[pathToCopyImagesTo.Length - 1] != '\\')
            {
                pathToCopyImagesTo += '\\';
            }

            foreach (var path in imagePaths)
            {
                if (File.Exists(path))
                {
                    try
                    {
                        var split = path.Split(new char[] { '\\' });
                        var filename = split[split.Length - 1];
                        File.Copy(path, pathToCopyImagesTo + filename, true);
                    }
                    catch (Exception copyException)
                    {
                        Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger().am_WriteLog("_CopyImagesToCentralFolder", Core.NORSAVAN.Base.AB_LogLevel.Warning, MethodBase.GetCurrentMethod().Name, copyException.Message);
                    }
                }
            }
        }

        public event EventHandler ae_GenerationDataSerializationComplete;
        /// <summary>
        /// Saves the generation data on a pool thread; the completion event is raised whether or
        /// not the save succeeded.
        /// </summary>
        public void am_SerializeGenerationDataAsync()
        {
            var serializeGenDataBw = new BackgroundWorker();
            serializeGenDataBw.RunWorkerCompleted += _SerializeGenDataBw_RunWorkerCompleted;
            serializeGenDataBw.DoWork += _SerializeGenDataBw_DoWork;
            serializeGenDataBw.RunWorkerAsync();
        }

        private void _SerializeGenDataBw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The bool from the save becomes the worker result read by the completion handler.
            e.Result = am_SerializeGenerationData(this.ap_GenerationData);
        }

        private void _SerializeGenDataBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The last-saved progress is updated only when the worker raised no error and the save
            // returned true.
            if (e.Error == null && e.Result is bool && (bool)e.Result)
            {
                am_UpdateProgressLastSaved();
            }
            if(ae_GenerationDataSerializationComplete != null)
            {
                ae_GenerationDataSerializationComplete(this, new EventArgs());
            }
        }

        /// <summary>
        /// Used for both writing and reading. preserveObjectReferences is true, so shared or cyclic
        /// references in the graph are written once with ids and restored as shared on read. The
        /// item limit is int.MaxValue and no extra known types are given.
        /// </summary>
        private static DataContractSerializer _GetSerializer()
        {
            Type[] extraTypes = new Type[0];
            return new DataContractSerializer(typeof(AB_GenerationData), extraTypes, int.MaxValue, false, true, null);
        }

        /// <summary>
        /// Returns false for null input or when writing fails. The lock on genData orders this save
        /// against other code that locks the same object, such as the async save.
        /// </summary>
        public static bool am_SerializeGenerationData(AB_GenerationData genData)
        {
            if (genData == null) { return false; }
            lock (genData)
            {
                // The directory is the path with its file name text removed, for example
                // C:\Data\sys.prg gives sys.prg and C:\Data\, which is created if missing.
                string[] valueParts = genData.ap_PathToSavedConfigFile.Split('\\');
                string fileName = valueParts[valueParts.Length - 1];
                string directory = genData.ap_PathToSavedConfigFile.Replace(fileName, "");

                //Create Directory if needed
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // The real path is captured before ap_PathToSavedConfigFile is rewritten with
                // %USERPROFILE% below, so the file is opened at the expanded location.
                string fullPath = genData.ap_PathToSavedConfigFile;

                //Serialize object
                genData.ap_SystemEntity.SystemConfiguration.CompanyImageName = _ReplaceWithUserProfileVariable(genData.ap_SystemEntity.SystemConfiguration.CompanyImageName);
                // These seven fields are changed in place for the write and expanded again after
                // the finally block. Because the helper returns null for empty input, empty
                // strings in them come back as null after any save.
                genData.ap_SystemEntity.SystemConfiguration.LogonImageName = _ReplaceWithUserProfileVariable(genData.ap_SystemEntity.SystemConfiguration.LogonImageName);
                genData.ap_SystemEntity.SystemConfiguration.SplashImageName = _ReplaceWithUserProfileVariable(genData.ap_SystemEntity.SystemConfiguration.SplashImageName);
                genData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy = _ReplaceWithUserProfileVariable(genData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy);
                genData.ap_PathToSavedConfigFile = _ReplaceWithUserProfileVariable(genData.ap_PathToSavedConfigFile);
                genData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath = _ReplaceWithUserProfileVariable(genData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath);
                genData.ap_SystemEntity.IconName = _ReplaceWithUserProfileVariable(genData.ap_SystemEntity.IconName);

                DataContractSerializer ser = _GetSerializer();
                FileStream temp_filestream = null;
                CryptoStream cs = null;
                bool saved = true;
                try
                {
                    temp_filestream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
                    // Encrypts with TripleDES using the shared key and IV that the deserializer
                    // also uses; changing either one makes earlier files unreadable through the
                    // decrypting path.
                    cs = new CryptoStream(temp_filestream, new TripleDESCryptoServiceProvider().CreateEncryptor(AB_DataPropertyController.ap_TripleDESKey, AB_DataPropertyController.ap_TripleDESIV), CryptoStreamMode.Write);
                    ser.WriteObject(cs, genData);
                }
                catch (Exception exc)
                {
                    Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger().am_WriteLog("AB_GenerationWizardShared", Core.NORSAVAN.Base.AB_LogLevel.Exception, MethodBase.GetCurrentMethod().Name, exc.Message.ToString());
                    // Breaks into an attached debugger on a failed save; without a debugger, the
                    // failure is only logged and reported through the false result.
                    if (System.Diagnostics.Debugger.IsAttached) { System.Diagnostics.Debugger.Break(); }
                    saved = false;
                }
                finally
                {
                    // Closing the CryptoStream writes the final padded block to the file stream;
                    // it has to happen before the file stream is closed, or the file ends without
                    // that block.
                    if (cs != null)
                    {
                        cs.Close();
                    }
                    if (temp_filestream != null)
                    {
                        temp_filestream.Close();
                    }
                }
                // Reset the items that were treated as environment variables
                genData.ap_SystemEntity.SystemConfiguration.CompanyImageName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.CompanyImageName);
                // The restore runs whether or not the write succeeded, so the caller's object
                // always holds expanded paths after this returns. Any %NAME% variable is expanded
                // here, not only USERPROFILE.
                genData.ap_SystemEntity.SystemConfiguration.LogonImageName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.LogonImageName);
                genData.ap_SystemEntity.SystemConfiguration.SplashImageName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.SplashImageName);
                genData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy);
                genData.ap_PathToSavedConfigFile = _ReplaceEnvironmentVariable(genData.ap_PathToSavedConfigFile);
                genData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath);
                genData.ap_SystemEntity.IconName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.IconName);

                return saved;
            }
        }

        /// <summary>
        /// Null or empty input returns null. Example: with profile C:\Users\Me,
        /// C:\Users\Me\img\a.png becomes %USERPROFILE%\img\a.png. Both Contains and Replace are
        /// case-sensitive, so a path differing from the profile only in letter case is left as is.
        /// </summary>
        private static string _ReplaceWithUserProfileVariable(string val)
        {
            if (string.IsNullOrEmpty(val)) { return null; }
            var userProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

            if (val.Contains(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)))
            {
                val = val.Replace(userProfilePath, "%USERPROFILE%");
            }
            return val;
        }

        /// <summary>
        /// Null or empty input returns null. A value containing % is expanded, and variables not
        /// defined in the environment stay literal.
        /// </summary>
        private static string _ReplaceEnvironmentVariable(string val)
        {
            if (string.IsNullOrEmpty(val)) { return null; }
            if (val.Contains("%"))
            {
                val = Environment.ExpandEnvironmentVariables(val);
            }
            return val;
        }

        /// <summary>
        /// Passes throwExceptions as true, so a read failure surfaces as the original exception.
        /// The ApplicationException is thrown only when the path is empty or missing, or when the
        /// read returns false.
        /// </summary>
        public static AB_GenerationData am_DeserializePrgFile(string fullPathToPrgFile)
        {
            AB_GenerationData toReturn;
            if (!string.IsNullOrEmpty(fullPathToPrgFile) && File.Exists(fullPathToPrgFile))
            {
                if (_DeserializeGenerationData(fullPathToPrgFile, out toReturn, true))
                {
                    return toReturn;
                }
            }
            throw new ApplicationException("Could not deserialize prg file");
        }

        /// <summary>
        /// First reads the file through TripleDES decryption; only a SerializationException from
        /// that attempt triggers a second read of the file as plain XML. Any other exception goes
        /// to the general handler, which logs it and rethrows when a debugger is attached or
        /// throwExceptions is set, and otherwise returns false.
        /// </summary>
        private static bool _DeserializeGenerationData(string fullPath, out AB_GenerationData genData, bool throwExceptions=false)
        {
            genData=null;
            FileStream temp_filestream = null;
            var ser = _GetSerializer();
            
            try
            {
                temp_filestream = new FileStream(fullPath, FileMode.Open);
                var _DES = new TripleDESCryptoServiceProvider();
                var _DES_Crypto = new CryptoStream(temp_filestream, _DES.CreateDecryptor(AB_DataPropertyController.ap_TripleDESKey, AB_DataPropertyController.ap_TripleDESIV), CryptoStreamMode.Read);
                genData = (AB_GenerationData)ser.ReadObject(_DES_Crypto);
            }
            catch (SerializationException )
            {
                //decryption failed try reading file without decryption
                try
                {
                    // The first stream was opened with read-write access and read-only sharing, so
                    // it must be closed before the same file can be opened again.
                    if (temp_filestream != null)
                    {
                        temp_filestream.Close();
                    }
                    using (var reader = new FileStream(fullPath, FileMode.Open))
                    {
                        genData = (AB_GenerationData)ser.ReadObject(reader);
                    }
                }
                catch(Exception e)
                {
                    AB_GenerationWizardShared._Logger.am_WriteLog(typeof(AB_GenerationWizardShared).FullName, Core.NORSAVAN.Base.AB_LogLevel.Exception, MethodBase.GetCurrentMethod().Name, "Error deserializing generation data:  " + e.Message);

                    // Both operands are bools, so | gives the same result as ||; the exception is
                    // rethrown when either is true.
                    if (System.Diagnostics.Debugger.IsAttached | throwExceptions) { throw e; }
                    return false;
                }

            }
            catch (Exception e)
            {
                AB_GenerationWizardShared._Logger.am_WriteLog(typeof(AB_GenerationWizardShared).FullName, Core.NORSAVAN.Base.AB_LogLevel.Exception, MethodBase.GetCurrentMethod().Name, "Error deserializing generation data:  " + e.Message);

                if (System.Diagnostics.Debugger.IsAttached | throwExceptions) { throw ; }
                return false;
            }
            finally
            {
                // May close a stream already closed before the retry, which FileStream allows.
                if (temp_filestream != null)
                {
                    temp_filestream.Close();
                }
            }
            // Reset the items that were treated as environment variables
            genData.ap_SystemEntity.SystemConfiguration.CompanyImageName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.CompanyImageName);
            // Reverses the %USERPROFILE% substitution made on save using the current environment,
            // so a file saved under one profile loads with paths under the loading user's profile.
            genData.ap_SystemEntity.SystemConfiguration.LogonImageName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.LogonImageName);
            genData.ap_SystemEntity.SystemConfiguration.SplashImageName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.SplashImageName);
            genData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.ImagesPathToCopy);
            genData.ap_PathToSavedConfigFile = _ReplaceEnvironmentVariable(genData.ap_PathToSavedConfigFile);
            genData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.SystemConfiguration.SystemGenerationPath);
            genData.ap_SystemEntity.IconName = _ReplaceEnvironmentVariable(genData.ap_SystemEntity.IconName);
            return genData != null;;
        }


        /// <summary>
        /// Checks current itself first, so the start element is returned if it is already a T.
        /// Otherwise it walks VisualTreeHelper.GetParent upward and returns null when the root is
        /// passed without a match. GetParent accepts only Visual or Visual3D objects.
        /// </summary>
        public static T FindAnchestor<T>(DependencyObject current)
            where T : DependencyObject
        {
            do
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            while (current != null);
            return null;
        }

    }
}
