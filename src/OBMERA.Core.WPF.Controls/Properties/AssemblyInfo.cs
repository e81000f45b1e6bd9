// Theme location for the controls that set DefaultStyleKey (AB_SplitButton, AB_MenuButton): Themes/Generic.xaml.
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
