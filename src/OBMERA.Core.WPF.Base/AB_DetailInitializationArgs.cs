using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DetailInitializationArgs
    {
        public NORSAVAN.FrameworkEntity.AB_ModuleEntity ap_Module { get; set; }
        public bool ap_IsPreview { get; set; }
        public bool ap_IsWizardDetail { get; set; } = false; // Owning detail is a wizard
        public AB_MessageConsole ap_MessageConsole { get; set; }
        /// <summary>
        /// Enable passing of the command that created the detail into as part of the initialization arguments.
        /// </summary>
        public NORSAVAN.ViewModel.AB_Command ap_Command { get; set; }

        /// <summary>
        /// Keys from the parent detail.  These are to associate the child with the parent (e.g. invoice detail lines with invoice headers).
        /// </summary>
        public List<NORSAVAN.Base.AB_KeyValueHolder> ap_KeysFromParent { get; set; }

        /// <summary>
        /// The most basic initialization arguments.
        /// <para>The Module Entity is what tells the corresponding detail the schema name of the of the database table used to initialize the component.</para>
        /// </summary>
        /// <param name="ModuleEntity">Module entity.</param>
        public AB_DetailInitializationArgs(NORSAVAN.FrameworkEntity.AB_ModuleEntity ModuleEntity)
        {
            ap_Module = ModuleEntity;
        }
        /// <summary>
        /// Preview detail initialization args.
        /// <para>The Module Entity is what tells the corresponding detail the schema name of the of the database table used to initialize the component.</para>
        /// </summary>
        /// <param name="ModuleEntity">Module entity.</param>
        /// <param name="IsPreview">Show as preview.</param>
        public AB_DetailInitializationArgs(NORSAVAN.FrameworkEntity.AB_ModuleEntity ModuleEntity, bool IsPreview)
            : this(ModuleEntity)
        {
            ap_IsPreview = IsPreview;
        }
        /// <param name="ModuleEntity">
        ///  The Module Entity is what tells the corresponding detail the schema name of the of the database table used to initialize the component.
        /// </param>
        /// <param name="IsWizardDetail">
        /// Pass this value if the detail is intended to be used as part of a wizard.
        /// This value does not change whether this detail gets a .IsWizard = True on its viewmodel, it merely signals this call came off a wizard
        /// and can be acted on in the constructor of the detail.
        /// </param>
        public AB_DetailInitializationArgs(NORSAVAN.FrameworkEntity.AB_ModuleEntity ModuleEntity, AB_MessageConsole MessageConsole = null, bool IsWizardDetail = false, List<NORSAVAN.Base.AB_KeyValueHolder> KeysFromParent = null, NORSAVAN.ViewModel.AB_Command Command = null)
            : this(ModuleEntity)
        {
            ap_MessageConsole = MessageConsole;
            ap_IsWizardDetail = IsWizardDetail;
            ap_KeysFromParent = KeysFromParent;
            ap_Command = Command;
        }
    }
}
