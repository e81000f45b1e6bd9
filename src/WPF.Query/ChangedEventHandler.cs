namespace WPF.Query {

    #region CHANGED EVENT HANDLER DELEGATE
    // Define the delegate
    public delegate void ChangedEventHandler(object sender, System.EventArgs e);
    #endregion
}
