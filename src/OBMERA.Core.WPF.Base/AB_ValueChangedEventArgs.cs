/*
 * Immutable event payload that carries a value of any type before and after a change, both set
 * once in the constructor.
 */
#region

using System;

#endregion

namespace OBMERA.Core.WPF.Base {
    public class AB_ValueChangedEventArgs<T> : EventArgs {
        public readonly T NewValue;
        public readonly T OldValue;

        public AB_ValueChangedEventArgs(T oldValue, T newValue) {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
