/*
 * Describes a task pane item: file object name and key, title, detail type and an optional module
 * number.
 */
using System;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public interface AB_ITaskPaneEntity
    {
        string FileObjectName { get; set; }
        string FileObjectKey { get; set; }
        string Title { get; set; }
        string DetailType { get; set; }
        Int32? ModuleNumber { get; set; }
    }
}
