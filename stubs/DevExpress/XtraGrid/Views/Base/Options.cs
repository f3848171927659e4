// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.Base): a view's appearances and
// options. The views honour those that change what is seen or allowed (fonts and colours, headers,
// indicator, editing, sorting, multi-select); the others are kept as set.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ScrollVisibility { Never, Always, Auto, Horizontal, Vertical }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class ViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject EmptySpace { get; } = new AppearanceObject();
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject Group { get; } = new AppearanceObject();
        public AppearanceObject SeparatorLine { get; } = new AppearanceObject();
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemFocused { get; } = new AppearanceObject();
        public AppearanceObject ItemSelected { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
    }

    public class ViewOptions
    {
        public bool ShowDropIndicators { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public int PopupEditFormWidth { get; set; }
        public bool ShowColumnHeaderHints { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
    }

    public class ViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AllowSmoothScrolling { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; } = ScrollVisibility.Auto;
    }

    public class ViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public string CheckBoxSelectorField { get; set; }
    }

    public class ViewOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowBands { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public bool ShowHeaderPanel { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowCardLines { get; set; } = true;
        public bool ShowCardBorderIfCaptionHidden { get; set; } = true;
        public bool AllowHotTrackFields { get; set; } = true;
        public Layout.LayoutViewMode ViewMode { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
    }

    public class ViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowSearchNavButtons { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ClearFindOnClose { get; set; } = true;
        public string FindNullPrompt { get; set; }
        public Data.Filtering.FilterCondition Condition { get; set; }
        public FindPanelBehavior Behavior { get; set; }
    }

    public class ViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; } = true;
        public DefaultBoolean ShowCustomFunctions { get; set; }
        public DefaultBoolean AllowAutoFilterConditionChange { get; set; }
    }

    public class ViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; }
        public bool AllowBandMoving { get; set; } = true;
        public bool UseAdvancedRuntimeCustomization { get; set; }
        public bool ShowGroupCardCaptions { get; set; } = true;
    }

    public class ViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }
}
