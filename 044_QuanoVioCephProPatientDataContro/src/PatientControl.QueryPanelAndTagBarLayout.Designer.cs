#pragma warning disable 1591

namespace QuanoVio.CephPro.PatientDataControl
{
    partial class PatientControl
    {
        private void InitializeComponentPart3() {

            #region controls
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientControl));
            this.tabHeightQuery.Controls.Add(this.panelControl13, 0, 3);
            this.tabHeightQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabHeightQuery.Location = new System.Drawing.Point(2,2);
            this.tabHeightQuery.Name = "tabHeightQuery";
            this.tabHeightQuery.RowCount = 4;
            this.tabHeightQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,35F));
            this.tabHeightQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,39F));
            this.tabHeightQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,39F));
            this.tabHeightQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,15F));
            this.tabHeightQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,21F));
            this.tabHeightQuery.Size = new System.Drawing.Size(593,158);
            this.tabHeightQuery.TabIndex = 26;
            // 
            // panelControl25
            // 
            this.panelControl25.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl25.Controls.Add(this.chkCombTags);
            this.panelControl25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl25.Location = new System.Drawing.Point(78,77);
            this.panelControl25.Name = "panelControl25";
            this.panelControl25.Padding = new System.Windows.Forms.Padding(0,4,0,0);
            this.panelControl25.Size = new System.Drawing.Size(215,33);
            this.panelControl25.TabIndex = 24;
            // 
            // chkCombTags
            // 
            this.chkCombTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCombTags.EditValue = "";
            this.chkCombTags.Location = new System.Drawing.Point(0,4);
            this.chkCombTags.Name = "chkCombTags";
            this.chkCombTags.Properties.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.True;
            this.chkCombTags.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.chkCombTags.Properties.NullText = "";
            this.chkCombTags.Properties.PopupFormSize = new System.Drawing.Size(274,300);
            this.chkCombTags.Properties.PopupView = this.gridLookUpEdit1View;
            this.chkCombTags.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemImageComboBox1});
            this.chkCombTags.Properties.SearchMode = DevExpress.XtraEditors.Repository.GridLookUpSearchMode.AutoSearch;
            this.chkCombTags.Properties.ShowFooter = false;
            this.chkCombTags.Properties.ShowPopupShadow = false;
            this.chkCombTags.Properties.AutoSearch += new DevExpress.XtraEditors.Controls.LookUpEditAutoSearchEventHandler(this.chkCombTags_Properties_AutoSearch);
            this.chkCombTags.Properties.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkCombTags_Properties_KeyPress);
            this.chkCombTags.Size = new System.Drawing.Size(215,24);
            this.chkCombTags.TabIndex = 13;
            this.chkCombTags.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.chkCombTags_Closed);
            this.chkCombTags.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.chkCombTags_CustomDisplayText);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Appearance.HorzLine.BackColor = System.Drawing.Color.White;
            this.gridLookUpEdit1View.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridLookUpEdit1View.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            this.gridLookUpEdit1View.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridLookUpEdit1View.Appearance.VertLine.BackColor = System.Drawing.Color.White;
            this.gridLookUpEdit1View.Appearance.VertLine.Options.UseBackColor = true;
            this.gridLookUpEdit1View.AutoFillColumn = this.gridColumn1;
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3});
            this.gridLookUpEdit1View.FixedLineWidth = 3;
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsBehavior.AutoPopulateColumns = false;
            this.gridLookUpEdit1View.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridLookUpEdit1View.OptionsBehavior.Editable = false;
            this.gridLookUpEdit1View.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.gridLookUpEdit1View.OptionsCustomization.AllowFilter = false;
            this.gridLookUpEdit1View.OptionsCustomization.AllowGroup = false;
            this.gridLookUpEdit1View.OptionsCustomization.AllowSort = false;
            this.gridLookUpEdit1View.OptionsDetail.ShowDetailTabs = false;
            this.gridLookUpEdit1View.OptionsEditForm.PopupEditFormWidth = 200;
            this.gridLookUpEdit1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridLookUpEdit1View.OptionsFilter.AllowFilterEditor = false;
            this.gridLookUpEdit1View.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridLookUpEdit1View.OptionsFilter.AllowMRUFilterList = false;
            this.gridLookUpEdit1View.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridLookUpEdit1View.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gridLookUpEdit1View.OptionsFilter.ShowCustomFunctions = DevExpress.Utils.DefaultBoolean.True;
            this.gridLookUpEdit1View.OptionsFind.AllowFindPanel = false;
            this.gridLookUpEdit1View.OptionsFind.Behavior = DevExpress.XtraEditors.FindPanelBehavior.Filter;
            this.gridLookUpEdit1View.OptionsFind.ClearFindOnClose = false;
            this.gridLookUpEdit1View.OptionsFind.Condition = DevExpress.Data.Filtering.FilterCondition.Contains;
            this.gridLookUpEdit1View.OptionsFind.FindNullPrompt = "";
            this.gridLookUpEdit1View.OptionsFind.ShowClearButton = false;
            this.gridLookUpEdit1View.OptionsFind.ShowCloseButton = false;
            this.gridLookUpEdit1View.OptionsFind.ShowFindButton = false;
            this.gridLookUpEdit1View.OptionsFind.ShowSearchNavButtons = false;
            this.gridLookUpEdit1View.OptionsHint.ShowColumnHeaderHints = false;
            this.gridLookUpEdit1View.OptionsMenu.EnableColumnMenu = false;
            this.gridLookUpEdit1View.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridLookUpEdit1View.OptionsSelection.CheckBoxSelectorField = "Check";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridLookUpEdit1View.OptionsSelection.MultiSelect = true;
            this.gridLookUpEdit1View.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit1View.OptionsView.AllowHtmlDrawGroups = false;
            this.gridLookUpEdit1View.OptionsView.AllowHtmlDrawHeaders = true;
            this.gridLookUpEdit1View.OptionsView.ColumnAutoWidth = false;
            this.gridLookUpEdit1View.OptionsView.ShowColumnHeaders = false;
            this.gridLookUpEdit1View.OptionsView.ShowDetailButtons = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.gridLookUpEdit1View.OptionsView.ShowIndicator = false;
            this.gridLookUpEdit1View.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridLookUpEdit1View_RowCellClick);
            this.gridLookUpEdit1View.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridLookUpEdit1View_CellValueChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "简码";
            this.gridColumn1.FieldName = "MnemonicCode";
            this.gridColumn1.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumn1.MinWidth = 11;
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn4.Caption = "图标";
            this.gridColumn4.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gridColumn4.FieldName = "Check";
            this.gridColumn4.ImageOptions.Alignment = System.Drawing.StringAlignment.Far;
            this.gridColumn4.ImageOptions.SvgImageSize = new System.Drawing.Size(25,25);
            this.gridColumn4.MaxWidth = 25;
            this.gridColumn4.MinWidth = 25;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 25;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("",true,1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("",false,-1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.svgImageCollection1;
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("Shaixuan",((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Shaixuan"))));
            this.svgImageCollection1.Add("Xuanzhong",((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Xuanzhong"))));
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn2.Caption = "名称";
            this.gridColumn2.FieldName = "Text";
            this.gridColumn2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumn2.MinWidth = 19;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 200;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn3.Caption = "操作";
            this.gridColumn3.FieldName = "Check";
            this.gridColumn3.MaxWidth = ShowPatientCount;
            this.gridColumn3.MinWidth = ShowPatientCount;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Width = ShowPatientCount;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "操作";
            this.repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit1.FullFocusRect = true;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullText = "操作";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute,21F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panelControl24,2,0);
            this.tableLayoutPanel2.Controls.Add(this.panelControl23,1,0);
            this.tableLayoutPanel2.Controls.Add(this.panelControl19,0,0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(78,38);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(215,33);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // panelControl24
            // 
            this.panelControl24.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl24.Controls.Add(this.teUpperLimit);
            this.panelControl24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl24.Location = new System.Drawing.Point(121,3);
            this.panelControl24.Name = "panelControl24";
            this.panelControl24.Size = new System.Drawing.Size(91,27);
            this.panelControl24.TabIndex = 17;
            // 
            // teUpperLimit
            // 
            this.teUpperLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teUpperLimit.Location = new System.Drawing.Point(0,0);
            this.teUpperLimit.MenuManager = this.barManager1;
            this.teUpperLimit.Name = "teUpperLimit";
            this.teUpperLimit.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.teUpperLimit.Properties.Appearance.Options.UseFont = true;
            this.teUpperLimit.Properties.Mask.EditMask = "([1-9][0-9])|([0-9])";
            this.teUpperLimit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teUpperLimit.Properties.Mask.ShowPlaceHolders = false;
            this.teUpperLimit.Properties.NullValuePrompt = "年龄上限";
            this.teUpperLimit.Size = new System.Drawing.Size(91,26);
            this.teUpperLimit.TabIndex = 11;
            this.teUpperLimit.TextChanged += new System.EventHandler(this.teUpperLimitAge_TextChanged);
            // 
            // panelControl23
            // 
            this.panelControl23.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl23.Controls.Add(this.labelControl21);
            this.panelControl23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl23.Location = new System.Drawing.Point(100,3);
            this.panelControl23.Name = "panelControl23";
            this.panelControl23.Size = new System.Drawing.Size(15,27);
            this.panelControl23.TabIndex = 16;
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.labelControl21.Appearance.Options.UseFont = true;
            this.labelControl21.Appearance.Options.UseTextOptions = true;
            this.labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl21.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl21.Location = new System.Drawing.Point(0,0);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(15,27);
            this.labelControl21.TabIndex = 4;
            this.labelControl21.Text = "至";
            // 
            // panelControl19
            // 
            this.panelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl19.Controls.Add(this.teLowerLimit);
            this.panelControl19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl19.Location = new System.Drawing.Point(3,3);
            this.panelControl19.Name = "panelControl19";
            this.panelControl19.Size = new System.Drawing.Size(91,27);
            this.panelControl19.TabIndex = 15;
            // 
            // teLowerLimit
            // 
            this.teLowerLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teLowerLimit.Location = new System.Drawing.Point(0,0);
            this.teLowerLimit.MenuManager = this.barManager1;
            this.teLowerLimit.Name = "teLowerLimit";
            this.teLowerLimit.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.teLowerLimit.Properties.Appearance.Options.UseFont = true;
            this.teLowerLimit.Properties.Mask.EditMask = "([1-9][0-9])|([0-9])";
            this.teLowerLimit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teLowerLimit.Properties.Mask.ShowPlaceHolders = false;
            this.teLowerLimit.Properties.NullValuePrompt = "年龄下限";
            this.teLowerLimit.Size = new System.Drawing.Size(91,26);
            this.teLowerLimit.TabIndex = 10;
            this.teLowerLimit.TextChanged += new System.EventHandler(this.teLowerLimitAge_TextChanged);
            // 
            // panelControl22
            // 
            this.panelControl22.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl22.Controls.Add(this.labelControl19);
            this.panelControl22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl22.Location = new System.Drawing.Point(3,77);
            this.panelControl22.Name = "panelControl22";
            this.panelControl22.Size = new System.Drawing.Size(69,33);
            this.panelControl22.TabIndex = 23;
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.labelControl19.Appearance.Options.UseFont = true;
            this.labelControl19.Appearance.Options.UseTextOptions = true;
            this.labelControl19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl19.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl19.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl19.Location = new System.Drawing.Point(0,0);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(69,33);
            this.labelControl19.TabIndex = 2;
            this.labelControl19.Text = "标签:";
            // 
            // panelControl21
            // 
            this.panelControl21.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl21.Controls.Add(this.cbeTimeSpan);
            this.panelControl21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl21.Location = new System.Drawing.Point(374,38);
            this.panelControl21.Name = "panelControl21";
            this.panelControl21.Size = new System.Drawing.Size(216,33);
            this.panelControl21.TabIndex = 22;
            // 
            // cbeTimeSpan
            // 
            this.cbeTimeSpan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbeTimeSpan.EditValue = "不限";
            this.cbeTimeSpan.Location = new System.Drawing.Point(3,3);
            this.cbeTimeSpan.MenuManager = this.barManager1;
            this.cbeTimeSpan.Name = "cbeTimeSpan";
            this.cbeTimeSpan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.cbeTimeSpan.Properties.Appearance.Options.UseFont = true;
            this.cbeTimeSpan.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑",9F);
            this.cbeTimeSpan.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbeTimeSpan.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑",9F);
            this.cbeTimeSpan.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbeTimeSpan.Properties.AppearanceItemHighlight.Font = new System.Drawing.Font("微软雅黑",9F);
            this.cbeTimeSpan.Properties.AppearanceItemHighlight.Options.UseFont = true;
            this.cbeTimeSpan.Properties.AppearanceItemSelected.Font = new System.Drawing.Font("微软雅黑",9F);
            this.cbeTimeSpan.Properties.AppearanceItemSelected.Options.UseFont = true;
            this.cbeTimeSpan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTimeSpan.Properties.Items.AddRange(new object[] {
            "不限",
            "今天",
            "一周",
            "两周",
            "一月",
            "两月",
            "半年"});
            this.cbeTimeSpan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeTimeSpan.Size = new System.Drawing.Size(210,26);
            this.cbeTimeSpan.TabIndex = 12;
            // 
            // panelControl20
            // 
            this.panelControl20.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl20.Controls.Add(this.labelControl22);
            this.panelControl20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl20.Location = new System.Drawing.Point(299,38);
            this.panelControl20.Name = "panelControl20";
            this.panelControl20.Size = new System.Drawing.Size(69,33);
            this.panelControl20.TabIndex = 21;
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.labelControl22.Appearance.Options.UseFont = true;
            this.labelControl22.Appearance.Options.UseTextOptions = true;
            this.labelControl22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl22.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl22.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl22.Location = new System.Drawing.Point(0,0);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(69,33);
            this.labelControl22.TabIndex = 5;
            this.labelControl22.Text = "初诊时间:";
            // 
            // panelControl18
            // 
            this.panelControl18.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl18.Controls.Add(this.labelControl18);
            this.panelControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl18.Location = new System.Drawing.Point(3,38);
            this.panelControl18.Name = "panelControl18";
            this.panelControl18.Size = new System.Drawing.Size(69,33);
            this.panelControl18.TabIndex = 19;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Appearance.Options.UseTextOptions = true;
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl18.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl18.Location = new System.Drawing.Point(0,0);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(69,33);
            this.labelControl18.TabIndex = 1;
            this.labelControl18.Text = "初诊年龄:";
            // 
            // panelControl17
            // 
            this.panelControl17.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl17.Controls.Add(this.deEndTime);
            this.panelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl17.Location = new System.Drawing.Point(374,3);
            this.panelControl17.Name = "panelControl17";
            this.panelControl17.Size = new System.Drawing.Size(216,29);
            this.panelControl17.TabIndex = 18;
            // 
            // deEndTime
            // 
            this.deEndTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deEndTime.EditValue = null;
            this.deEndTime.Location = new System.Drawing.Point(0,0);
            this.deEndTime.MenuManager = this.barManager1;
            this.deEndTime.Name = "deEndTime";
            this.deEndTime.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.deEndTime.Properties.Appearance.Options.UseFont = true;
            this.deEndTime.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑",9F);
            this.deEndTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.deEndTime.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑",9F);
            this.deEndTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.deEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndTime.Size = new System.Drawing.Size(216,26);
            this.deEndTime.TabIndex = 9;
            this.deEndTime.EditValueChanged += new System.EventHandler(this.deEndTime_EditValueChanged);
            // 
            // panelControl16
            // 
            this.panelControl16.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl16.Controls.Add(this.labelControl20);
            this.panelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl16.Location = new System.Drawing.Point(299,3);
            this.panelControl16.Name = "panelControl16";
            this.panelControl16.Size = new System.Drawing.Size(69,29);
            this.panelControl16.TabIndex = 17;
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Appearance.Options.UseTextOptions = true;
            this.labelControl20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl20.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl20.Location = new System.Drawing.Point(0,0);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(69,29);
            this.labelControl20.TabIndex = 3;
            this.labelControl20.Text = "至";
            // 
            // panelControl15
            // 
            this.panelControl15.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl15.Controls.Add(this.deStartTime);
            this.panelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl15.Location = new System.Drawing.Point(78,3);
            this.panelControl15.Name = "panelControl15";
            this.panelControl15.Size = new System.Drawing.Size(215,29);
            this.panelControl15.TabIndex = 16;
            // 
            // deStartTime
            // 
            this.deStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deStartTime.EditValue = null;
            this.deStartTime.Location = new System.Drawing.Point(0,0);
            this.deStartTime.MenuManager = this.barManager1;
            this.deStartTime.Name = "deStartTime";
            this.deStartTime.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.deStartTime.Properties.Appearance.Options.UseFont = true;
            this.deStartTime.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑",9F);
            this.deStartTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.deStartTime.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑",9F);
            this.deStartTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.deStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStartTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStartTime.Size = new System.Drawing.Size(215,26);
            this.deStartTime.TabIndex = 8;
            this.deStartTime.EditValueChanged += new System.EventHandler(this.deStartTime_EditValueChanged);
            // 
            // panelControl14
            // 
            this.panelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl14.Controls.Add(this.labelControl17);
            this.panelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl14.Location = new System.Drawing.Point(3,3);
            this.panelControl14.Name = "panelControl14";
            this.panelControl14.Size = new System.Drawing.Size(69,29);
            this.panelControl14.TabIndex = 15;
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.labelControl17.Appearance.Options.UseTextOptions = true;
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl17.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl17.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl17.Location = new System.Drawing.Point(0,0);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(69,29);
            this.labelControl17.TabIndex = 0;
            this.labelControl17.Text = "起止日期:";
            // 
            // panelControl13
            // 
            this.panelControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabHeightQuery.SetColumnSpan(this.panelControl13,4);
            this.panelControl13.Controls.Add(this.btnSearchData);
            this.panelControl13.Controls.Add(this.btnClearOptions);
            this.panelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl13.Location = new System.Drawing.Point(3,116);
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.Size = new System.Drawing.Size(587,39);
            this.panelControl13.TabIndex = 14;
            // 
            // btnSearchData
            // 
            this.btnSearchData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchData.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.btnSearchData.Appearance.Options.UseFont = true;
            this.btnSearchData.Location = new System.Drawing.Point(404,3);
            this.btnSearchData.Name = "btnSearchData";
            this.btnSearchData.Size = new System.Drawing.Size(82,31);
            this.btnSearchData.TabIndex = 1;
            this.btnSearchData.Text = "搜索";
            this.btnSearchData.Click += new System.EventHandler(this.btnSearchData_Click);
            // 
            // btnClearOptions
            // 
            this.btnClearOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearOptions.Appearance.Font = new System.Drawing.Font("微软雅黑",9F);
            this.btnClearOptions.Appearance.Options.UseFont = true;
            this.btnClearOptions.Location = new System.Drawing.Point(497,3);
            this.btnClearOptions.Name = "btnClearOptions";
            this.btnClearOptions.Size = new System.Drawing.Size(82,31);
            this.btnClearOptions.TabIndex = 0;
            this.btnClearOptions.Text = "清空";
            this.btnClearOptions.Click += new System.EventHandler(this.btnClearOptions_Click);
            // 
            // stackPanel1
            // 
            this.tpPatients.SetColumn(this.stackPanel1,0);
            this.stackPanel1.Controls.Add(this.checkBtnLocal);
            this.stackPanel1.Controls.Add(this.checkBtnCloud);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.Location = new System.Drawing.Point(0,1);
            this.stackPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.stackPanel1.Name = "stackPanel1";
            this.tpPatients.SetRow(this.stackPanel1,1);
            this.stackPanel1.Size = new System.Drawing.Size(603,69);
            this.stackPanel1.TabIndex = 23;
            this.stackPanel1.Visible = false;
            // 
            // checkBtnLocal
            // 
            this.checkBtnLocal.AllowFocus = false;
            this.checkBtnLocal.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.checkBtnLocal.Appearance.Options.UseFont = true;
            this.checkBtnLocal.Checked = true;
            this.checkBtnLocal.GroupIndex = 1;
            this.checkBtnLocal.Location = new System.Drawing.Point(3,12);
            this.checkBtnLocal.Name = "checkBtnLocal";
            this.checkBtnLocal.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.checkBtnLocal.Size = new System.Drawing.Size(125,44);
            this.checkBtnLocal.TabIndex = 0;
            this.checkBtnLocal.Text = "本地数据";
            this.checkBtnLocal.CheckedChanged += new System.EventHandler(this.checkBtnLocal_CheckedChanged);
            // 
            // checkBtnCloud
            // 
            this.checkBtnCloud.AllowFocus = false;
            this.checkBtnCloud.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.checkBtnCloud.Appearance.Options.UseFont = true;
            this.checkBtnCloud.GroupIndex = 1;
            this.checkBtnCloud.Location = new System.Drawing.Point(134,12);
            this.checkBtnCloud.Name = "checkBtnCloud";
            this.checkBtnCloud.Size = new System.Drawing.Size(125,44);
            this.checkBtnCloud.TabIndex = 1;
            this.checkBtnCloud.TabStop = false;
            this.checkBtnCloud.Text = "云端数据";
            this.checkBtnCloud.Visible = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(238,238,242);
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnFileType);
            this.panelControl2.Location = new System.Drawing.Point(613,52);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(2,3,2,3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1259,221);
            this.panelControl2.TabIndex = 8;
            // 
            // btnFileType
            // 
            this.btnFileType.AllowTouchScroll = true;
            this.btnFileType.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.btnFileType.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,198F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,150F)
            });
            this.btnFileType.Controls.Add(this.flpPtLabel);
            this.btnFileType.Controls.Add(this.labelControl24);
            this.btnFileType.Controls.Add(this.comOrgan);
            this.btnFileType.Controls.Add(this.labelAttendingPhysician);
            this.btnFileType.Controls.Add(this.labelControl1);
            this.btnFileType.Controls.Add(this.tablePanel1);
            this.btnFileType.Controls.Add(this.gridAvatar);
            this.btnFileType.Controls.Add(this.labelTeethAge);
            this.btnFileType.Controls.Add(this.labelControl8);
            this.btnFileType.Controls.Add(this.labelAge);
            this.btnFileType.Controls.Add(this.labelName);
            this.btnFileType.Controls.Add(this.labelControl4);
            this.btnFileType.Controls.Add(this.labelCheckTime);
            this.btnFileType.Controls.Add(this.labelControl12);
            this.btnFileType.Controls.Add(this.labelControl3);
            this.btnFileType.Controls.Add(this.labelControl6);
            this.btnFileType.Controls.Add(this.labelUID);
            this.btnFileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFileType.FireScrollEventOnMouseWheel = true;
            this.btnFileType.InvertTouchScroll = true;
            this.btnFileType.Location = new System.Drawing.Point(0,0);
            this.btnFileType.Margin = new System.Windows.Forms.Padding(0);
            this.btnFileType.MinimumSize = new System.Drawing.Size(0,225);
            this.btnFileType.Name = "btnFileType";
            this.btnFileType.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,6F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,9F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,11F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,11F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,11F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,11F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,15.04F)});
            this.btnFileType.Size = new System.Drawing.Size(1259,225);
            this.btnFileType.TabIndex = 29;
            // 
            // flpPtLabel
            // 
            this.flpPtLabel.AutoScroll = true;
            this.btnFileType.SetColumn(this.flpPtLabel,5);
            this.btnFileType.SetColumnSpan(this.flpPtLabel,4);
            this.flpPtLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPtLabel.Location = new System.Drawing.Point(382,149);
            this.flpPtLabel.Margin = new System.Windows.Forms.Padding(0);
            this.flpPtLabel.Name = "flpPtLabel";
            this.flpPtLabel.Padding = new System.Windows.Forms.Padding(0,3,0,0);
            this.btnFileType.SetRow(this.flpPtLabel,6);
            this.btnFileType.SetRowSpan(this.flpPtLabel,2);
            this.flpPtLabel.Size = new System.Drawing.Size(727,76);
            this.flpPtLabel.TabIndex = 32;
            this.flpPtLabel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flpPtLabel_ControlRemoved);
            // 
            // labelControl24
            // 
            this.labelControl24.Anchor = ((System.Windows.Forms.AnchorStyles.Left));
            this.labelControl24.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl24.Appearance.Options.UseFont = true;
            this.btnFileType.SetColumn(this.labelControl24,3);
            this.btnFileType.SetColumnSpan(this.labelControl24,2);
            this.labelControl24.Location = new System.Drawing.Point(240,151);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(11,0,3,4);
            this.labelControl24.Name = "labelControl24";
            this.btnFileType.SetRow(this.labelControl24,6);
            this.labelControl24.Size = new System.Drawing.Size(107,24);
            this.labelControl24.TabIndex = ShowPatientCount;
            this.labelControl24.Text = "       患者标签";
            // 
            // comOrgan
            // 
            this.btnFileType.SetColumn(this.comOrgan,3);
            this.comOrgan.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,0.7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,0.7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,0.7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,5F)});
            this.btnFileType.SetColumnSpan(this.comOrgan,6);
            this.comOrgan.Controls.Add(this.btnEdit);
            this.comOrgan.Controls.Add(this.btnOrthodonticInfo);
            this.comOrgan.Controls.Add(this.btnQRCode);
            this.comOrgan.Controls.Add(this.tablePanel12);
            this.comOrgan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comOrgan.Location = new System.Drawing.Point(229,9);
            this.comOrgan.Margin = new System.Windows.Forms.Padding(0);
            this.comOrgan.Name = "comOrgan";
            this.btnFileType.SetRow(this.comOrgan,1);
            this.comOrgan.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute,1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,5F)});
            this.btnFileType.SetRowSpan(this.comOrgan,2);
            this.comOrgan.Size = new System.Drawing.Size(880,44);
            this.comOrgan.TabIndex = 36;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comOrgan.SetColumn(this.btnEdit,3);
            this.btnEdit.ImageOptions.SvgImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.Edit;
            this.btnEdit.ImageOptions.SvgImageSize = new System.Drawing.Size(15,15);
            this.btnEdit.Location = new System.Drawing.Point(453,12);
            this.btnEdit.Name = "btnEdit";
            this.comOrgan.SetRow(this.btnEdit,1);
            this.btnEdit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnEdit.Size = new System.Drawing.Size(40,19);
            this.btnEdit.TabIndex = 19;
            this.btnEdit.ToolTip = "编辑患者";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnOrthodonticInfo
            // 
            this.btnOrthodonticInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOrthodonticInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOrthodonticInfo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comOrgan.SetColumn(this.btnOrthodonticInfo,1);
            this.btnOrthodonticInfo.ImageOptions.SvgImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.PatientInfo;
            this.btnOrthodonticInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(15,15);
            this.btnOrthodonticInfo.Location = new System.Drawing.Point(401,12);
            this.btnOrthodonticInfo.Name = "btnOrthodonticInfo";
        }
        #endregion
    }
}
