/*
 * Declares four operations an implementation supplies: initialization from shared wizard state,
 * handling of view columns added to a module, module defaults, and a yes/no key prompt.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.WizardShared
{
    public interface AB_IGenerationWizardDefault
    {
        void am_Initialize(AB_GenerationWizardShared GenerationWizardShared);

        void am_ViewColumnsAddedToModule(AB_GenerationModuleEntity ModuleEntity);

        void am_SetDefaultForModule(AB_GenerationModuleEntity ModuleEntity);

        bool am_PromptForKeysIfNoneSpecified(AB_GenerationModuleEntity ModuleEntity);
    }
}
