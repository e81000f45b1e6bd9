using OBMERA.Core.WPF.Base.WizardBase;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// The search child part that AB_ModuleManagerWizardPart.am_EnrollChildParts creates (each child
    /// part with its init args). It enrolls no step of its own.
    /// </summary>
    public class AB_OBDVSearchWizardPart : AB_WizardPartBase
    {
        public AB_OBDVSearchWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs) { }
    }
}
