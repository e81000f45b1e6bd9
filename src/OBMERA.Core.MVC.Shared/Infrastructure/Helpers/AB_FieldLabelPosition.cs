/*
 * Label placement for form fields, with fixed values Top 0, Left 1.
 */
namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers {
    public enum AB_FieldLabelPosition {

        Top = 0,

        Left = 1
    }
}
