/*
 * Second wizard page. The user either picks a system configuration file, a system and, for module
 * wizards, an application, or points to a saved progress file to resume. Choosing a configuration
 * file flows through the bound ap_PathToSystemConfigXml property, whose callback reads the
 * configuration into _SysConfigEntity and presets the system drop-down from the export XML.
 * Changing the system rebuilds a default progress path next to the configuration file. On Next the
 * inputs are validated and handed to the shared wizard object, whose boolean result decides
 * whether the click is cancelled.
 */
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Xml.Linq;

namespace OBMERA.CF.ApplicationWizardParts
{
    /// <summary>
    /// Interaction logic for AB_SelectSystemWizardPart.xaml
    /// </summary>
    public partial class AB_SelectSystemWizardPart : AB_WizardPartBase
    {
        public const string Step_SelectSystemWizardPart = "OBMERA.CF.ApplicationWizardParts.AB_SelectSystemWizardPart";
        /// <summary>
        /// Configuration read by the property-changed callback and passed to the shared object on
        /// Next; it keeps its previous value when a chosen path does not exist.
        /// </summary>
        private AB_SystemConfigurationEntity _SysConfigEntity;
        private AB_GenerationWizardShared _SharedObject
        {
            get
            {
                return this.ap_SharedWizardObject as AB_GenerationWizardShared;
            }
        }

        #region Constructors
        public AB_SelectSystemWizardPart() : this(null) { }

        public AB_SelectSystemWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            InitializeComponent();
            // Bound here, not on the root tag: the markup sets only AB_WizardPartBase's properties.
            SetBinding(ap_PathToSystemConfigXmlProperty, new System.Windows.Data.Binding("ap_Path") { Source = fileChooser_SystemConfiguration });

            // The wizard type picks the radio and chooser labels; application wizards also hide
            // the application drop-down and its two fields, matching the Next check that requires
            // an application only for modules.
            switch (_SharedObject.ap_WizardType)
            {
                case AB_WizardType.Application:
                    this.rbSpecifyAppl.Content = ApplicationWizardParts.Properties.DescriptionResource.SpecifySystemAppl;
                    this.rbSavedAppl.Content = ApplicationWizardParts.Properties.DescriptionResource.SavedApplication;
                    this.NewAppl.ap_LabelText = ApplicationWizardParts.Properties.DescriptionResource.SavedApplicationPath;

                    this.ddAppls.Visibility = Visibility.Collapsed;
                    this.tApplDesc.Visibility = Visibility.Collapsed;
                    this.tApplNum.Visibility = Visibility.Collapsed;   
                    break;
                case AB_WizardType.Module:
                    this.rbSpecifyAppl.Content = ApplicationWizardParts.Properties.DescriptionResource.SpecifySystemMod;
                    this.rbSavedAppl.Content = ApplicationWizardParts.Properties.DescriptionResource.SavedModule;
                    this.NewAppl.ap_LabelText = ApplicationWizardParts.Properties.DescriptionResource.SavedModulePath;
                    break;
            }
            
          
        }
        #endregion
        #region Overrides

        public override void am_InitializeOrResetWizardPart()
        {
            base.am_InitializeOrResetWizardPart();
        }

        #endregion
        #region Dependency properties

        /// <summary>
        /// Bound in the constructor to the configuration chooser's ap_Path, so every path the user picks
        /// runs _PathToSystemConfigXmlPropChanged.
        /// </summary>
        public static readonly DependencyProperty ap_PathToSystemConfigXmlProperty =
            DependencyProperty.Register("ap_PathToSystemConfigXml", typeof(string), typeof(AB_SelectSystemWizardPart),
            new UIPropertyMetadata(null, new PropertyChangedCallback(_PathToSystemConfigXmlPropChanged)));

        public string ap_PathToSystemConfigXml
        {
            get { return (string)GetValue(ap_PathToSystemConfigXmlProperty); }
            set { SetValue(ap_PathToSystemConfigXmlProperty, value); }
        }

        private static void _PathToSystemConfigXmlPropChanged(DependencyObject sender,
                                                DependencyPropertyChangedEventArgs e)
        {
            // Null or non-string values are ignored, leaving _SysConfigEntity and the system
            // drop-down unchanged.
            if (e.NewValue == null || !(e.NewValue is string)) { return; }

            string path = (string)e.NewValue;
            if (File.Exists(path))
            {
                AB_SelectSystemWizardPart SelfSender = sender as AB_SelectSystemWizardPart;
                SelfSender._SysConfigEntity = AB_SystemConfigurationEntity.am_ReadSystemConfigurationXml(path);
                // The system number is preset only when the configuration names an export file
                // that exists; otherwise the drop-down keeps its current value.
                if (File.Exists(SelfSender._SysConfigEntity.AcceleratorExportPath))
                {
                    try
                    {
                        var r = XDocument.Load(SelfSender._SysConfigEntity.AcceleratorExportPath);
                        // Reads attribute FWSYNO of the SystemRecord element under the root
                        // element; a missing element or attribute, or text that is not an integer,
                        // throws and lands in the catch below.
                        int sysNumber = int.Parse(r.Element("EnvisionAccelerator").Element("SystemRecord").Attribute("FWSYNO").Value);
                        SelfSender.ddSystems.SystemNumber = sysNumber;
                    }
                    catch (Exception e2)
                    {
                        // The configuration stays loaded even when this fails; only the system
                        // preset is skipped.
                        MessageBox.Show(@"Error Loading system export xml.  Can't find system number.  Check System Configuration xml to ensure correctness");
                    }

                }
            }
        }
        #endregion
        #region Abstract Implementors
        /// <summary>
        /// Both wizard types enroll one step under the same id and differ only in title and
        /// description.
        /// </summary>
        protected override void am_EnrollWizardSteps()
        {
            switch (_SharedObject.ap_WizardType)
            {
                case AB_WizardType.Application:
                    am_AddStep(new AB_WizardStep(Step_SelectSystemWizardPart, "Select System", "Select a System to add a Application to", "System_Wizard.png", true));break;

                case AB_WizardType.Module:
                    am_AddStep(new AB_WizardStep(Step_SelectSystemWizardPart, "System & App", "Select a System and Application to add a Module to", "System_Wizard.png", true));
                    break;
            }
        }
        #endregion

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
        }

        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            // The two radio buttons share a group, so when rbSpecifyAppl is not checked the saved
            // progress file branch runs.
            if (this.rbSpecifyAppl.IsChecked == true)
            {
                //A user will have to provide all information
                if (string.IsNullOrEmpty(this.fileChooser_SystemConfiguration.ap_Path) ||
                    !File.Exists(this.fileChooser_SystemConfiguration.ap_Path))
                {
                    // Each validation failure marks the click cancelled and returns before
                    // base.am_OnNextClick is called.
                    Args.Cancel = true;
                    MessageBox.Show("Please provide an existing System Configuration File", "Validation Error", MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }

                // The application choice is required only for module wizards.
                if (this.ddAppls.ap_CurrentSelectedEntity == null && this._SharedObject.ap_WizardType==AB_WizardType.Module)
                {
                    MessageBox.Show("You must choose an existing Application from the Application drop down menu to add a Module to ", "Validation Error", MessageBoxButton.OK,
                      MessageBoxImage.Hand);
                    Args.Cancel = true;
                    return;
                }

                string filePath = this.NewAppl.ap_Path;
                // A path without the .prg ending is replaced, not corrected: a name like notes.txt
                // is discarded, and a freshly generated path is used and shown to the user.
                if (string.IsNullOrEmpty(filePath)||!filePath.EndsWith(".prg"))
                {
                    //We need to autogenerate it from stuff.
                    if (this.ddSystems.ap_CurrentSelectedEntity == null)
                    {
                        MessageBox.Show("You must choose an existing System from the System drop down menu", "Validation Error", MessageBoxButton.OK,
                          MessageBoxImage.Hand);
                        Args.Cancel = true;
                        return;
                    }
                    _CreateAutoGeneratedSavedConfig();
                    filePath = this.NewAppl.ap_Path;

                    MessageBox.Show("Wizard Progress will be saved to: " + this.NewAppl.ap_Path, "Path to wizard progress file auto generated",
                         MessageBoxButton.OK,
                         MessageBoxImage.Asterisk);
                }

                if (this._SharedObject.ap_WizardType == AB_WizardType.Application)
                {
                    // The shared object's boolean result is inverted into Cancel, so a false
                    // return leaves the click cancelled; the third argument, which carries the
                    // saved path when resuming, is null here.
                    Args.Cancel = !_SharedObject.am_SetSystemForApplicationWizard(this.ddSystems.ap_CurrentSelectedEntity as AB_SystemEntity,
                                                                            this._SysConfigEntity, null, filePath);
                }

                else
                {
                    Args.Cancel = !_SharedObject.am_SetSystemAndApplicationForModuleWizard(this.ddSystems.ap_CurrentSelectedEntity as AB_SystemEntity,
                                                                                           this.ddAppls.ap_CurrentSelectedEntity as AB_ApplicationEntity,
                                                                                           this._SysConfigEntity, null, filePath);
                }
            }
            else
            {
                //User Chose to use the saved application/module
                string filePath = this.SavedAppl.ap_Path;
                // Validation here covers only an empty path or a missing .prg ending.
                if (string.IsNullOrEmpty(filePath) || !filePath.EndsWith(".prg"))
                {
                    //No File was provided, cannot continue
                    MessageBox.Show("You must provide an existing " + this._SharedObject.ap_WizardType.ToString().ToLower() + " wizard progress file", "Validation Error", MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    Args.Cancel = true;
                    return;
                }
                //Load the wizard progress...
                if (this._SharedObject.ap_WizardType == AB_WizardType.Application)
                {
                    // Resuming passes nulls for system and configuration and gives the saved path
                    // both in the third slot and in the last slot, which receives the new progress
                    // path when specifying.
                    Args.Cancel = !_SharedObject.am_SetSystemForApplicationWizard(null, null, this.SavedAppl.ap_Path, this.SavedAppl.ap_Path);
                }
                else
                {
                    Args.Cancel = !_SharedObject.am_SetSystemAndApplicationForModuleWizard(null, null, null, this.SavedAppl.ap_Path, this.SavedAppl.ap_Path);
                }
                
            }
            // Reached only when no validation returned early; Cancel may already be true from the
            // shared object's result.
            base.am_OnNextClick(Args);
        }

        /// <summary>
        /// Every change of the selected system regenerates the suggested progress path, overwriting
        /// whatever NewAppl held.
        /// </summary>
        private void ddSystems_ae_ValueChanged(object sender, EventArgs e)
        {
            _CreateAutoGeneratedSavedConfig();
        }

        /// <summary>
        /// Builds the progress path in NewAppl from the configuration file's folder, the selected
        /// system name and the current time. Splitting on backslashes and re-joining all parts but
        /// the last keeps the folder with a trailing separator, e.g. C:\cfg\sys.xml gives C:\cfg\.
        /// </summary>
        private void _CreateAutoGeneratedSavedConfig()
        {
            string[] fileSplit = this.fileChooser_SystemConfiguration.ap_Path.Split('\\');
            string tempFilePath = "";
            for (int i = 0; i < fileSplit.Length - 1; i++)
            {
                tempFilePath += fileSplit[i] + "\\";
            }
            this.NewAppl.ap_Path = tempFilePath;
            // GetDirectoryName of a path ending in a separator returns the folder itself, so
            // C:\cfg\ gives C:\cfg as the chooser's start folder.
            this.NewAppl.ap_InitialDirectory = System.IO.Path.GetDirectoryName(tempFilePath);
            // File name is the cleaned system name, an underscore, the wizard type,
            // WizardProgress_, year month day, an underscore, then hour minute second and .prg;
            // the numbers are not zero-padded, so 9:05:30 yields 9530.
            this.NewAppl.ap_Path += AB_GenerationWizardShared.am_RemoveIllegalCharacters(((AB_SystemEntity)ddSystems.ap_CurrentSelectedEntity).SystemName) + "_" + this._SharedObject.ap_WizardType.ToString() + "WizardProgress_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + "_" + DateTime.Now.TimeOfDay.Hours.ToString() + DateTime.Now.TimeOfDay.Minutes.ToString() + DateTime.Now.Second.ToString() + ".prg";
        }
    }
}
