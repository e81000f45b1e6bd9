namespace OBMERA.CF.ServiceWamGenerator.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("OBMERA.CF.ServiceWamGenerator.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string PCTWHBR1
        {
            get { return ResourceManager.GetString("PCTWHBR1", resourceCulture); }
        }

        internal static string PCTWHWD1
        {
            get { return ResourceManager.GetString("PCTWHWD1", resourceCulture); }
        }

        internal static string PCTWHWE1
        {
            get { return ResourceManager.GetString("PCTWHWE1", resourceCulture); }
        }

        internal static string PGMASBR1
        {
            get { return ResourceManager.GetString("PGMASBR1", resourceCulture); }
        }

        internal static string PGMASWD1
        {
            get { return ResourceManager.GetString("PGMASWD1", resourceCulture); }
        }

        internal static string PGMASWE1
        {
            get { return ResourceManager.GetString("PGMASWE1", resourceCulture); }
        }
    }
}
