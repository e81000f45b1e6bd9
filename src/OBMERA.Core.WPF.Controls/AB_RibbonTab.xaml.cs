/*
 * A ribbon tab that shrinks or grows its ribbon groups one at a time as the window in ap_Window is
 * resized. The groups are the children of Sp, and groupToChange is a cursor that walks them from
 * last to first when collapsing and back up when expanding, wrapping at each end. ap_Window must
 * be set before the tab loads, because the Loaded handler subscribes to its SizeChanged without a
 * null check. Widths are compared with the summed ActualWidth of the groups, so every child of Sp
 * must be an AB_RibbonGroup.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Controls
{
    /// <summary>
    /// Interaction logic for AB_RibbonTab.xaml
    /// </summary>
    public partial class AB_RibbonTab : TabItem
    {
        private int groupToChange;
        private double groupStartWidth;
        public Window ap_Window;
        private double currentWinSize;
        private string keytip;

        public string am_KeyTip
        {
            get { return keytip; }
            set { keytip = value; }
        }

        public AB_RibbonTab()
        {
            InitializeComponent();
            this.Loaded += RibbonTab_Loaded;
            this.Unloaded += RibbonTab_Unloaded;
        }

        private void RibbonTab_Unloaded(object sender, RoutedEventArgs e)
        {
            if (ap_Window != null)
                ap_Window.SizeChanged -= win_SizeChanged;
        }

        void RibbonTab_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing first keeps one subscription when the tab is loaded again after an unload.
            ap_Window.SizeChanged -= win_SizeChanged;
            ap_Window.SizeChanged += win_SizeChanged;
            // Collapsing starts from the last group.
            groupToChange = Sp.Children.Count-1;
            groupStartWidth = am_GetTotalWidth();
        }

        void win_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ap_Window.ActualWidth < am_GetTotalWidth())
            {
                GroupCollapse();
            }
            else if (ap_Window.ActualWidth > am_GetTotalWidth()+360 && ap_Window.ActualWidth > currentWinSize)
            {
                GroupExpand();
            }
            currentWinSize = ap_Window.ActualWidth;
        }

        void GroupCollapse()
        {
            // Groups with three or fewer items are never reduced, but the cursor still moves past
            // them.
            if (((AB_RibbonGroup)Sp.Children[groupToChange]).Items.Count > 3)
            {
                ((AB_RibbonGroup)Sp.Children[groupToChange]).am_ReduceState();
            }

            // The cursor always moves after a collapse, so the next expand (cursor + 1) restores
            // the group just reduced. For example, with 3 groups: collapse reduces group 2 and
            // moves the cursor to 1, then expand increases group 2 and moves the cursor back to 2.
            if (groupToChange > 0)
                groupToChange--;
            else if (groupToChange == 0)
            {
                groupToChange = Sp.Children.Count - 1;
            }
        }

        void GroupExpand()
        {
            if (groupToChange+1 < Sp.Children.Count)
            {
                ((AB_RibbonGroup)Sp.Children[groupToChange+1]).am_IncreaseState();
                groupToChange++;
            }
            else if (groupToChange == Sp.Children.Count - 1)
            {
                ((AB_RibbonGroup)Sp.Children[0]).am_IncreaseState();
                groupToChange = 0;
            }
            else
                MessageBox.Show("asdf");
        }

        public void am_AddGroup(AB_RibbonGroup rg)
        {
            Sp.Children.Add(rg);
        }

        public double am_GetTotalWidth()
        {
            double total = 0;
            // The foreach casts each child, so a child of any other type throws
            // InvalidCastException.
            foreach (AB_RibbonGroup rg in Sp.Children)
            {
                total += rg.ActualWidth;
            }
            return total;
        }

        public void am_ResizeGroupDown()
        {
                ((AB_RibbonGroup)Sp.Children[groupToChange]).am_ReduceState();
        }

        public void am_ResizeGroupUp()
        {
            ((AB_RibbonGroup)Sp.Children[(groupToChange + 1) % Sp.Children.Count]).am_IncreaseState();
        }

        public void am_CheckWidth()
        {
            if (ActualWidth < am_GetTotalWidth())
            {
                am_ResizeGroupDown();
                return;
            }
            // The 50-unit slack keeps a tab that has just shrunk from growing again at once.
            if (ActualWidth > am_GetTotalWidth() + 50)
                am_ResizeGroupUp();
        }
    }
}
