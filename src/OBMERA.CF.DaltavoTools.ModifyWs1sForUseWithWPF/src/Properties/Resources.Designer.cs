// ModifyWs1sForWpfMainWindow reads Properties.Resources.ParseUniqueKeySnippet.
namespace OBMERA.CF.DaltavoTools.ModifyWs1sForUseWithWPF.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("OBMERA.CF.DaltavoTools.ModifyWs1sForUseWithWPF.Properties.Resources", typeof(Resources).Assembly);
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

        /// <summary>
        ///   Looks up a localized string similar to the RDMLX block that fills the primary key fields from #FW_UNKEY
        ///   (placeholders &lt;FirstPrimaryKey&gt;, &lt;BxName&gt;, &lt;PrimaryKeyFieldParms&gt;).
        /// </summary>
        internal static string ParseUniqueKeySnippet
        {
            get { return ResourceManager.GetString("ParseUniqueKeySnippet", resourceCulture); }
        }
    }
}
