/*
 * Contract for a form model posted in stages: stage number, error message and level, and a
 * getter-only map from stage number to string.
 */
using System.Collections.Generic;
using System.Web;

namespace OBMERA.Core.MVC.Shared.Infrastructure {
    public interface IAB_StagedFormModel {

        int? ap_StageNumber { get; set; }
        string ap_ErrorMessage { get; set; }
        AB_ERRORLEVEL ap_ErrorLevel { get; set; }
        Dictionary<int, string> ap_MethodForStage { get; }
    }   

}
