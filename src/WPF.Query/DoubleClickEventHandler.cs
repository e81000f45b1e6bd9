using System;

namespace WPF.Query {

    #region DOUBLE CLICK EVENT HANDLER DELEGATE
    // Define the delegate
    public delegate  void DoubleClickEventHandler(object sender, EventArgs e);
    #endregion
}
