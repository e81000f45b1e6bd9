/*
 * Holds a pair of strings, Source and Target.
 */
namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers.SmartAdmin
{
    class AB_PropertyMapping
    {
        public string Source { get; set; }
        public string Target { get; set; }
    }
}
