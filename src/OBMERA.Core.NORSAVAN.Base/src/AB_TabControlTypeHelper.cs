/*
 * Maps a tab control type to the class names of the control and its items; only Docking gets the
 * docking names.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public static class AB_TabControlTypeHelper
    {
        public static string am_GetClassType(AB_TabControlTypes? tabControlType)
        {
            switch (tabControlType)
            {
                case AB_TabControlTypes.Docking:
                    return "AB_DockingTabControl";
            }
            // Any other value, including null, falls through to the plain tab control name.
            return "AB_TabControl";
        }

        public static string am_GetTabItemType(AB_TabControlTypes? tabControlType)
        {
            switch (tabControlType)
            {
                case AB_TabControlTypes.Docking:
                    return "AB_DockingTabItem";
            }
            return "AB_TabItem";
        }
    }
}
