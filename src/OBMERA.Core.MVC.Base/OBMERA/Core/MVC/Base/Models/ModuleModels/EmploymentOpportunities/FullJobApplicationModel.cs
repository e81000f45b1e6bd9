/*
 * Pairs an applicant with its job application for the printable view.
 */
namespace OBMERA.Core.MVC.Base.Models.ModuleModels.EmploymentOpportunities
{
    public class FullJobApplicationModel
    {
        public ApplicantModel Applicant { get; set; }

        public JobApplicationModel JobApplication { get; set; }
    }
}
