/*
 * Copies the command-line arguments into Args when the application starts; Args stays null until
 * then.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace OBMERA.CF.BuildTool
{
	public partial class App : Application
	{

        public List<string> Args { get; set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Args = e.Args.ToList();

        }
	}
}
