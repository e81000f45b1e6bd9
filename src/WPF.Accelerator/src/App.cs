using System;
using System.CodeDom.Compiler;
using System.Diagnostics;

using OBMERA.Core.NORSAVAN.DataController;
using static OBMERA.Core.WPF.Base.AB_SystemController;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;

using WPF.AcceleratorMain;

namespace WPF.Accelerator
{
    public class App : AppMain
    {
        public App()
        {
        }

        protected override void am_Initialize()
        {
            String[] cap = Environment.GetCommandLineArgs();

            if (cap.Length != 7)
            {
                base.am_Initialize();
            }
            else
            {
                ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
                this.am_LoadSupportingApplicationResources();
                ap_SystemPropertyMethods.am_ReconcileBaseStyleInheritance();

                AB_DataPropertyController.ap_SetConnectionParmsDynamically = true;
                AB_DataPropertyController.am_SetAcceleratorDALAddress(cap[1]);
                AB_DataPropertyController.am_SetSystemDALAddress(cap[2]);
                AB_DataPropertyController.ap_Username = cap[3];
                AB_DataPropertyController.ap_PassWord = cap[4];
                AB_DataPropertyController.ap_SystemNumber = Convert.ToInt32(cap[5]);
                AB_DataPropertyController.ap_UseProxyServer = false;
                AB_DataPropertyController.am_SystemDalConnectionType(AB_ConnectionType.Service);
                AB_DataPropertyController.am_SystemBpConnectionType(AB_ConnectionType.Local);
                AB_DataPropertyController.am_AcceleratorDalConnectionType(AB_ConnectionType.Service);
                AB_DataPropertyController.am_AcceleratorBpConnectionType(AB_ConnectionType.Local);

                AB_FrameworkDataBP.ap_ClearCache = Boolean.Parse(cap[6]);
                am_DoLogin();
            }
        }

        [STAThread]
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            var app = new WPF.Accelerator.App();
            app.Run();
        }
    }
}
