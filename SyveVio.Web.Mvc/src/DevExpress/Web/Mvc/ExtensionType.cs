/*
 * Enumerates the kinds of MVC extensions in three groups: extension controls, editors, and a final
 * set of further controls that has no region.
 */
namespace DevExpress.Web.Mvc
{
    public enum ExtensionType
    {
        #region Extensions

        /// <summary>
        /// Members take implicit values from zero in declared order, so GridView is 0 and Button,
        /// the first editor, is 12. Inserting or reordering a member shifts every later value.
        /// </summary>
        GridView,
        HtmlEditor,
        CallbackPanel,
        Menu,
        NavBar,
        PopupControl,
        RoundPanel,
        Splitter,
        PageControl,
        TabControl,
        TreeView,
        UploadControl,

        #endregion

        #region Editors 
        Button,
        BinaryImage,
        ButtonEdit,
        Calendar,
        CheckBox,
        CheckBoxList,
        ColorEdit,
        ComboBox,
        DateEdit,
        DropDownEdit,
        TrackBar,
        HyperLink,
        Image,
        Label,
        ListBox,
        Memo,
        ProgressBar,
        RadioButton,
        RadioButtonList,
        SpinEdit,
        TextBox,
        TimeEdit,
        ValidationSummary,

        #endregion

        /// <summary>
        /// These members carry no region but continue the same numbering, starting with Chart at
        /// 35.
        /// </summary>
        Chart,
        ReportViewer,
        ReportToolbar,
        PivotGrid,
        PivotCustomizationExtension,
        PopupMenu,
        LoadingPanel,
        Scheduler,
        TimeZoneEdit,
        AppointmentRecurrenceForm,
        SchedulerStatusInfo,
        DateNavigator,
        DockManager,
        DockPanel,
        DockZone,
        DataView,
        TreeList
    }
}
