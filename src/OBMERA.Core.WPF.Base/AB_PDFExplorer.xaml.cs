using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_PDFExplorer.xaml
    /// </summary>
    /// 
    /// <example>
    /// This example shows how to create the PDFExplorer and inject it into the NavigationFrame.
    /// <code>
    /// AB_PDFExplorer viewer = new AB_PDFExplorer(Initialization);
    /// NavigationControl.Content = viewer;
    /// </code>
    /// </example>
    public partial class AB_PDFExplorer : AB_ModuleExplorerBase
    {

        /// <summary>
        /// Default Constructor for Xaml designer
        /// </summary>
        public AB_PDFExplorer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor used by work flow to instantiate the AB_PDFExplorer and populate defaults.
        /// </summary>
        /// <param name="InitializationArgs"></param>
        public AB_PDFExplorer(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
            InitializeComponent();
            Uri aURL = GetPath(InitializationArgs);
            PDFWebBrowser.Source = aURL;
        }

        protected override void am_SetParentProperties()
        {
            base.am_SetParentProperties();
            ap_RecordsLoadedVisibility = Visibility.Collapsed;
            ap_ContentType = AB_ContentType.HeaderBarOnly;
        }

        /// <summary>
        /// Gets the PDF path from the initialization information
        /// </summary>
        /// <param name="InitArgs"></param>
        /// <returns></returns>
        private Uri GetPath(AB_VisualComponentInitializationArgs InitArgs)
        {
            string Url = InitArgs.ap_ModuleExplorerEntity.Path;
            if (!Url.Contains(".pdf"))
            {
                Url = Url + ".pdf";
            }
            if (!Url.Contains(":\\"))
            {
                return new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Url));
            }
            else
            {
                return new Uri(Url);
            }
        }
    }
}
