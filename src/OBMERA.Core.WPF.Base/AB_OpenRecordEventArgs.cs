/*
 * Event data naming the business-object record to open. The inherited Handled flag, false by
 * default, lets a handler claim the request.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    public class AB_OpenRecordEventArgs : HandledEventArgs
    {
        public readonly AB_BusinessObjectEntityBase RecordToOpen;
        public AB_OpenRecordEventArgs(AB_BusinessObjectEntityBase recordToOpen)
        {
            RecordToOpen = recordToOpen;
        }
    }
}
