/*
 * Gives typed access to this assembly's message resources through a ResourceManager created on
 * first use and an optional culture override; WF_WorkflowEntity passes this class to
 * am_GetPropertyInfo.
 */
namespace OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
     [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
		 private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Internal constructor; all members are static, so no instance is needed.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResource() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null check is not locked, so two threads reading at once may each build a
                // manager, and the later assignment is kept; both load the same base name from
                // this assembly.
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.Properties.MessageResource", typeof(MessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Null until a caller sets it; because the field is static, the setter changes it
                // for every user of this class.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
    }
}
