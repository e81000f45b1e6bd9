/*
 * A ToolBar that restyles itself and its buttons through four string states: "LARGE", "MEDIUM",
 * "SMALL" and "COLLAPSED". am_ReduceState and am_IncreaseState move one step along that order, so
 * a ribbon can shrink or grow groups as space changes. Every assignment to ap_State raises
 * ea_StateChanged first and then applies styles by resource key. Button styles use live resource
 * references, but the group style is looked up once.
 */
using System;
using System.Collections.Generic;
using System.Collections;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace OBMERA.Core.WPF.Controls
{
  public class AB_RibbonGroup : System.Windows.Controls.ToolBar 
  {
    #region Events

    public event EventHandler ea_StateChanged;

    #endregion Events

    #region Private members

    /// <summary>
    /// Null until first set. The step methods match no case while it is null, so they do nothing.
    /// </summary>
    private string state;

    #endregion Private members

    #region Interface

    public string ap_State
    {
      get
      {
        return this.state;
      }
      set
      {
        this.state = value;
        // Raised on every assignment, before restyling, even when the value is unchanged or is not
        // one of the four states.
        if (this.ea_StateChanged != null) { this.ea_StateChanged(this, new EventArgs()); }
        if (this.state == "LARGE")
        {
          foreach (object v in this.Items)
          {

            // An item that is not an AB_ImageButton fails the cast. The empty catch leaves that
            // item unchanged.
            try
            {
              ((AB_ImageButton)v).SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyle");
            }
            catch { }

          }
          // FindResource throws when the key is not found, so the style must exist in scope.
          this.Style = (Style)this.FindResource("RibbonGroupStyle");
          return;
        }

        if (this.state == "MEDIUM")
        {
          // Every button is made small, then the first two items are set back to the large style,
          // so the group shows two large buttons followed by small ones. The two lines after the
          // loop need at least two items; an item that is not an AB_ImageButton keeps its style.
          foreach (object u in this.Items)
          {
            try
            {
              ((AB_ImageButton)u).SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyleSmall");
            }
            catch
            { }
          }
          (this.Items[0] as AB_ImageButton)?.SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyle");
          (this.Items[1] as AB_ImageButton)?.SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyle");
          this.Style = (Style)this.FindResource("RibbonGroupStyleMedium");
          return;
        }

        if (this.state == "SMALL")
        {
          // Here a control that is not an image button is not skipped: the catch sets it to a fixed
          // height of 18. The first two items again get the large style.
          foreach (object w in this.Items)
          {
            try
            {
              ((AB_ImageButton)w).SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyleCollapsed");
            }
            catch
            {
              if (w is Control control) control.Height = 18;
            }
          }
          (this.Items[0] as AB_ImageButton)?.SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyle");
          (this.Items[1] as AB_ImageButton)?.SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyle");
          // SMALL reuses the medium group style; it differs from MEDIUM only in the button styles.
          this.Style = (Style)this.FindResource("RibbonGroupStyleMedium");
          return;
        }

        // Only the group style shows this state; the buttons go back to the large style. A string
        // that matches none of the four states is stored and raises the event but restyles
        // nothing.
        if (this.state == "COLLAPSED")
        {
          foreach (object x in this.Items)
          {
            try
            {
              ((AB_ImageButton)x).SetResourceReference(AB_ImageButton.StyleProperty, "ImageButtonStyle");
            }
            catch { }
          }
          this.Style = (Style)this.FindResource("EA_RibbonGroupCollapsedStyle");
        }
      }
    }

    public AB_RibbonGroup()
    {

    }

    /// <summary>
    /// Steps one size down. For example, LARGE becomes MEDIUM. COLLAPSED and any unknown state stay
    /// as they are.
    /// </summary>
    public void am_ReduceState()
    {
      switch (ap_State)
      {
        case "LARGE": 
          {
            ap_State = "MEDIUM"; 
            break; 
          }
        case "MEDIUM": 
          {
            ap_State = "SMALL"; 
            break; 
          }
        case "SMALL":      
          {
            ap_State = "COLLAPSED";  
            break; 
          }
      }
    }

    /// <summary>
    /// Steps one size up. For example, COLLAPSED becomes SMALL, and LARGE stays LARGE.
    /// </summary>
    public void am_IncreaseState()
    {
      switch (ap_State)
      {
        case "LARGE": 
          return;
        case "MEDIUM": 
          {
            ap_State = "LARGE"; 
            break;
          }
        case "SMALL": 
          {
            ap_State = "MEDIUM"; 
            break;
          }
        case "COLLAPSED": 
          {
            ap_State = "SMALL";   
            break;
          }
      }
    }

    /// <summary>
    /// The strings become the items. The state loops skip them because they are not AB_ImageButton.
    /// An ItemsControl does not accept ItemsSource while Items already holds directly added
    /// children.
    /// </summary>
    public void am_SetSource(IEnumerable<string> s)
    {
      this.ItemsSource = s;
    }

    #endregion Interface
  }
}
