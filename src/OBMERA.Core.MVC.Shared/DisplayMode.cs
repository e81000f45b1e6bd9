/*
 * Three device classes: Desktop is 0, Tablet 1, Mobile 2.
 */
namespace OBMERA.Core.MVC.Shared {
    public enum DisplayMode {
        Desktop,
        Tablet,
        Mobile
    }
}
