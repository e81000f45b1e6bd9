// Stand-in for System.Windows.UIPropertyMetadata of WPF's PresentationCore (Mono has no WPF): the metadata that view
// models (Remark, Users, ModuleM) give their dependency properties, so that they load outside WPF. Only its default value.
namespace System.Windows
{
    public class UIPropertyMetadata : PropertyMetadata
    {
        public UIPropertyMetadata(object defaultValue) : base(defaultValue)
        {
        }
    }
}
