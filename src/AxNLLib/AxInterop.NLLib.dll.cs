/*
 * Turns each NLLib.IDrabevikEvents callback into a .NET event on the owning AxDrabevik. The
 * multicaster keeps one parent reference, set at construction. Each callback builds a new
 * EventArgs and passes it to the matching RaiseOn method on the parent, with the parent as sender.
 */
namespace AxNLLib {
    
    
    /// <summary>
    ///ActiveX Control 'AxDrabevikEventMulticaster' に付けられたクラスを表します。
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxDrabevikEventMulticaster : NLLib.IDrabevikEvents {
        
        /// <summary>
        /// Every handler calls into this reference. A null passed to the constructor would throw a
        /// NullReferenceException at the first callback, not at construction.
        /// </summary>
        private AxDrabevik parent;
        
        public AxDrabevikEventMulticaster(AxDrabevik parent) {
            this.parent = parent;
        }
        
        #region virtual methods
        /// <summary>
        /// Each handler is virtual, so a subclass can override a single callback while the others
        /// keep forwarding to the parent.
        /// </summary>
        public virtual void ConnectStateChanged() {
            // None of the callbacks carries data, so an empty EventArgs is all listeners receive.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnConnectStateChanged(parent, e);
        }
        
        public virtual void TitleChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnTitleChanged(parent, e);
        }
        
        public virtual void ViewChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnViewChanged(parent, e);
        }
        
        public virtual void StatusChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnStatusChanged(parent, e);
        }
        
        public virtual void FunctionKeyChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnFunctionKeyChanged(parent, e);
        }
        
        public virtual void ControlChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnControlChanged(parent, e);
        }
        
        /// <summary>
        /// The interface name already starts with On, so its raise method on the parent is
        /// RaiseOnOnClick.
        /// </summary>
        public virtual void OnClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnClick(parent, e);
        }
        
        public virtual void Sent() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnSent(parent, e);
        }
        
        public virtual void Received() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnReceived(parent, e);
        }
        
        public virtual void Refreshed() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnRefreshed(parent, e);
        }
        
        public virtual void Opened() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOpened(parent, e);
        }
        
        public virtual void Closed() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnClosed(parent, e);
        }
		#endregion
    }
}
