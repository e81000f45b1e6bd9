/*
 * Shows the build options from the owner window as checked controls, and copies the choices back
 * to that owner only when OK is pressed; Cancel closes without changing anything.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.BuildTool {
    /// <summary>
    /// Interaction logic for wOptions.xaml
    /// </summary>
    public partial class wOptions : Window {
        /// <summary>
        /// The caller must be a Window4, or the cast fails; the controls are filled from its
        /// current buildBy, buildConfiguration and buildType.
        /// </summary>
        public wOptions(Window caller) {
            owner = (Window4)caller;
            InitializeComponent();
            setAllOptions();
        }

        private Window4 owner;

        private void setAllOptions() {
            // The checkbox is only ever set here, never cleared, so a fresh window leaves it
            // unchecked for Solution.
            if (owner.buildBy == BuildBy.Project) {
                cbBuildByProject.IsChecked = true;
            }
            if (owner.buildConfiguration == BuildConfiguration.Debug) {
                rbDebug.IsChecked = true;
            } else {
                rbRelease.IsChecked = true;
            }
            if (owner.buildType == BuildType.Build) {
                rbBuild.IsChecked = true;
            } else {
                rbClean.IsChecked = true;
            }
        }

        private void getAllOptions() {
            if (rbBuild.IsChecked == true) {
                owner.buildType = BuildType.Build;
            } else {
                // Any state other than "Build" checked, including neither radio checked, becomes
                // Rebuild.
                owner.buildType = BuildType.Rebuild;
            }
            if (rbDebug.IsChecked == true) {
                owner.buildConfiguration = BuildConfiguration.Debug;
            } else {
                owner.buildConfiguration = BuildConfiguration.Release;
            }
            // Unchecked or indeterminate both map to Solution.
            if (cbBuildByProject.IsChecked == true) {
                owner.buildBy = BuildBy.Project;
            } else {
                owner.buildBy = BuildBy.Solution;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            getAllOptions();
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e) {
            Close();
        }
    }
}
