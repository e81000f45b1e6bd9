/*
 * Declares four registration and recovery email operations, each taking a model and application
 * name; both implementations return null when sending succeeds and an error text otherwise.
 */
namespace OBMERA.Core.MVC.AccountRegistration
{
  public interface AB_IRegistrationEmailService
  {
    string am_SendVerificationEmail(AB_AccountRegistrationModel model, string applicationName);
    string am_SendConfirmationEmail(AB_AccountRegistrationModel model, string applicationName);
    string am_SendPasswordRecoveryEmail(AB_AccountForgotPasswordModel model, string applicationName);
    string am_SendUserIDRecoveryEmail(AB_AccountForgotIDModel model, string applicationName);
  }
}
