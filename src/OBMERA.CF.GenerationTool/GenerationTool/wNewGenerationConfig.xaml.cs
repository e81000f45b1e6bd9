/*
 * Lets the user enter the system generation and accelerator export paths on an
 * AB_GenerationStandards object passed in by the caller. On OK, it checks that both paths are
 * filled in, asks where to save, writes them as XML and records the saved file's path back on that
 * same object.
 */
using OBMERA.CF.Generator.Core;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.GenerationTool
{
    /// <summary>
    /// Interaction logic for wNewGenerationConfig.xaml
    /// </summary>
    public partial class wNewGenerationConfig : Window
    {
        AB_GenerationStandards _stds;

        public wNewGenerationConfig(AB_GenerationStandards stds)
        {
            InitializeComponent();
            _stds = stds;
            // The caller's object is the binding source, and the OK handler reads the paths from
            // _stds rather than from the controls.
            this.DataContext = stds;

        }


        private void bOK_Click(object sender, RoutedEventArgs e)
        {
            // Each failed check returns early, so the window stays open for correction.
            if (string.IsNullOrEmpty(_stds.SystemGenerationPath))
            {
                MessageBox.Show("Please fill in the System Generation Path");
                return;
            }

            if (string.IsNullOrEmpty(_stds.AcceleratorExportPath))
            {
                MessageBox.Show("Please fill in the Accelerator Export Path");
                return;
            }

            System.Windows.Forms.SaveFileDialog lsd = new System.Windows.Forms.SaveFileDialog();

            lsd.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
            // If the dialog is cancelled, nothing is written and the window stays open.
            if (lsd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Xml.Linq.XElement xmlFile = new System.Xml.Linq.XElement("GenerationStandards");
                xmlFile.Add(new System.Xml.Linq.XElement("SystemGenerationPath", _stds.SystemGenerationPath));
                xmlFile.Add(new System.Xml.Linq.XElement("AcceleratorExportPath", _stds.AcceleratorExportPath));
                System.Xml.Linq.XDocument xDoc = new System.Xml.Linq.XDocument(xmlFile);

                xDoc.Save(lsd.FileName);
                // This is set only after Save succeeds, so the caller sees a path only when the
                // file was actually written.
                _stds.ConfigurationXMLPath = lsd.FileName;
                this.Close();
            }

            
        }
    }
}
