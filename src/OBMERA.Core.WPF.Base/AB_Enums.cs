// The enumerations of OBMERA.Core.WPF.Base that the shell, explorers, details and controls share.
// Several are written in more than one way by their callers; the other spellings are the same values.
namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// The mode a detail is open in (AB_SystemPropertyMethods.am_ConvertDetailModeToRecordMode maps the first five).
    /// </summary>
    public enum AB_DetailModes
    {
        Uninitialized = 0,
        New = 1,
        Open = 2,
        Display = 3,
        Preview = 4,
        Delete = 5,
        NEW = New, INSERT = New, ADD_MODE = New, AddMode = New, COPY = New,
        Edit = Open, EditMode = Open, Modify = Open, UPDATE = Open,
        DISPLAY = Display, DISPLAY_MODE = Display, View = Display, ViewMode = Display, Read = Display,
        DELETE_MODE = Delete
    }

    /// <summary>
    /// The record input/output a detail reports to its listeners.
    /// </summary>
    public enum AB_DetailIoType
    {
        None = 0,
        Insert = 1,
        Update = 2,
        Delete = 3,
        Read = 4,
        RecordChanges = 5,
        Write = Update
    }

    /// <summary>
    /// Whether a data container (grid, list, tree list) is read only or edited in place.
    /// </summary>
    public enum AB_DataGridMode
    {
        ReadOnly = 0,
        Editable = 1,
        LOADING_DATA = 2,
        View = ReadOnly, List = ReadOnly,
        Edit = Editable, EditingUsingGrid = Editable
    }

    public enum AB_DataContainers
    {
        DataGrid,
        ListBox,
        TreeList
    }

    /// <summary>
    /// How a column shows its value when it is not being edited.
    /// </summary>
    public enum AB_DataColumnVisualizations
    {
        Text,
        CheckBox,
        Date,
        Time
    }

    public enum AB_DataGridColumnOverrideUse
    {
        Both,
        ReadOnly,
        Editable,
        Always = Both
    }

    public enum AB_DataSummaryMode
    {
        Standard,
        FilterResults,
        Filter = FilterResults
    }

    public enum AB_GridSelectionUnit
    {
        FullRow,
        Cell
    }

    public enum AB_FilterContainer
    {
        Column
    }

    public enum AB_Meridiem
    {
        AM,
        PM
    }

    public enum AB_DateTimePickerFormat
    {
        Default,
        Short,
        Long,
        Time,
        Custom
    }

    public enum AB_CurrentTimeDisplayMode
    {
        Time,
        Date,
        DateAndTime,
        CurrentTimeOnly = Time,
        CurrentDayDateShort = Date
    }

    /// <summary>
    /// Where an input control places its label.
    /// </summary>
    public enum AB_LabelPositions
    {
        Left,
        Top
    }

    public enum AB_TaskPaneHostState
    {
        Created,
        Docked,
        AutoHide
    }

    public enum AB_TaskPaneHolderState
    {
        Active,
        Closed
    }

    public enum AB_HistoryVisulization
    {
        GroupByDate,
        GroupByModule,
        LastVisited
    }

    public enum AB_PreviewPanePosition
    {
        Normal,
        Minimize,
        Maximize
    }

    public enum AB_BrowseFor
    {
        File,
        Folder
    }
}

namespace OBMERA.Core.WPF.Base.WizardBase
{
    /// <summary>
    /// The navigation buttons of a wizard.
    /// </summary>
    public enum AB_WizardButtons
    {
        Back,
        Next,
        Skip,
        Finish,
        Reset,
        Close
    }
}

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    public enum AB_DashboardViews
    {
        Default,
        Zoomed,
        Maximized
    }
}

namespace OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor
{
    /// <summary>
    /// The editor shown by AB_HtmlEditor: the HTML designer, the source editor (also alone), or a preview.
    /// </summary>
    public enum AB_HtmlEditorMode
    {
        Design,
        Source,
        SourceOnly,
        Preview
    }
}

namespace OBMERA.Core.WPF.Base.MapViewing
{
    public enum AB_PanDirection
    {
        Up,
        Down,
        Left,
        Right
    }
}
