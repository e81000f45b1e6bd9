using OBMERA.Core.WPF.Base.WizardBase;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Written for this build from its caller (AB_ModuleManagerWizardPart.am_EnrollChildParts, which creates each child
    /// part with its init args): the search child part. It enrolls no step of its own.
    /// </summary>
    public class AB_OBDVSearchWizardPart : AB_WizardPartBase
    {
        public AB_OBDVSearchWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs) { }
    }
}
