/*
 * Builds a refactoring view model when the window is created and immediately runs a version update
 * against two fixed configuration files, showing any failure in a message box. A separate
 * maintenance entry point repeats the same update over a fixed list of generation configuration
 * files, passing null where the constructor passes a standards file. The view model sits in a
 * dependency property so XAML bindings can reach it, and every update goes through that one
 * instance.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.RefactorTool;

namespace OBMERA.CF.RefactorToolUI
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Registered without default metadata, so the property is null until the constructor
        /// assigns it.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty
    = DependencyProperty.Register(
            "ViewModel",
            typeof(RefactorToolVM),
            typeof(MainWindow));

        public RefactorToolVM ViewModel
        {
            get { return (RefactorToolVM)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
        public MainWindow()
        {
            // Assigned before InitializeComponent so bindings created while the XAML loads resolve
            // against a non-null view model.
            ViewModel = new RefactorToolVM();
            InitializeComponent();

            // Target and previous versions are fixed strings here, whereas RunForMaintenance takes
            // them as arguments.
            string versionNumber = "6.1.1.0";
            string oldVersionNumber = "6.0.0.0";
            try
            {
                ViewModel.UpdateCodeForVersion("C:\\VendorSystems\\AcceleratorStandardsPluginsAndSolutionDemos\\StandardsConfiguration\\AdventureWorks\\StandardsConfiguration.xml", "C:\\DockingTabTestSystem\\@GenerationInfo\\Docking Tab Test SystemGenerationConfiguration.xml", versionNumber, oldVersionNumber, false);
            }
            catch (System.Exception except)
            {
                // Only the message is shown, and the constructor still completes, so the window
                // opens even after a failed update.
                MessageBox.Show(except.Message);
            }
        }
        public void RunForMaintenance(string versionNumber, string oldVersionNumber)
        {
            List<System.Exception> errors = new List<System.Exception>();
            // Each call has its own try so one failing configuration does not stop the later ones;
            // if two of the five fail, the other three still run and the AggregateException
            // carries two inner exceptions.
            try
            {
                ViewModel.UpdateCodeForVersion(null, "C:\\VendorCore\\AcceleratorForDotNet\\AcceleratorWorkflow\\@GenerationInfo\\Accelerator WorkflowGenerationConfiguration.xml", versionNumber, oldVersionNumber, false);
            }
            catch (System.Exception except1)
            {
                errors.Add(except1);
            }
            try
            {
                ViewModel.UpdateCodeForVersion(null, "C:\\VendorCore\\AcceleratorForDotNet\\Accelerator\\@GenerationInfo\\AcceleratorGenerationConfiguration.xml", versionNumber, oldVersionNumber, false);
            }
            catch (System.Exception except2)
            {
                errors.Add(except2);
            }
            try
            {
                ViewModel.UpdateCodeForVersion(null, "C:\\VendorCore\\AcceleratorForDotNet\\AcceleratorCustomField\\@GenerationInfo\\Accelerator Custom FieldGenerationConfiguration.xml", versionNumber, oldVersionNumber, false);
            }
            catch (System.Exception except3)
            {
                errors.Add(except3);
            }
            try
            {
                ViewModel.UpdateCodeForVersion(null, "C:\\VendorCore\\AcceleratorForDotNet\\AcceleratorJobManagement\\@GenerationInfo\\Accelerator Custom FieldGenerationConfiguration.xml", versionNumber, oldVersionNumber, false);
            }
            catch (System.Exception except4)
            {
                errors.Add(except4);
            }
            try
            {
                ViewModel.UpdateCodeForVersion(null, "C:\\VendorCore\\AcceleratorForDotNet\\AcceleratorJobMonitor\\@GenerationInfo\\AcceleratorJobMonitorGenerationConfiguration.xml", versionNumber, oldVersionNumber, false);
            }
            catch (System.Exception except5)
            {
                errors.Add(except5);
            }
            // Throws only when some call failed; with an empty list the method returns normally.
            if (errors.Count > 0)
            {
                throw new AggregateException(errors);
            }
        }
    }

}
