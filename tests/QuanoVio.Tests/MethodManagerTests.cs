using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.ConfigurationUI;
using QuanoVio.CephPro.MeasurementMethods;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.Interface.DataType.Database;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>
    /// The measurement method manager (008 FrmMeasurementMethod, as MainForm opens it) and the
    /// settings window, on new SQLite files in a temp folder. Adding a method, item or point first
    /// passes the user center's permission check; these tests begin behind it, with what the add
    /// button does next (the panel turns to the edit control, which is bound to a new entry).
    /// </summary>
    public class MethodManagerTests : LocalDatabaseTest
    {
        public MethodManagerTests()
        {
            UseDatabase("db1");
        }

        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            base.Dispose();
        }

        private void UseDatabase(string name)
        {
            Directory.CreateDirectory(Path.Combine(folder, name));
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(folder, name) + Path.DirectorySeparatorChar);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            GlobalConfig.ResetGlobalConfig();
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        private static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>Brings the tab pages that hold a control to the front, as the user does before using it.</summary>
        private static void Front(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                if (c is XtraTabPage page && page.Parent is XtraTabControl tabs) tabs.SelectedTabPage = page;
            }
            Application.DoEvents();
        }

        private static void Click(Control button)
        {
            Front(button);
            ((Button)button).PerformClick();
            Application.DoEvents();
        }

        private static void Click(object owner, string button) => Click(Field<Control>(owner, button));

        /// <summary>
        /// The face tab's add and delete buttons are hidden in the designer (only editing is offered
        /// there); their handlers are run as the button would.
        /// </summary>
        private static void ClickOrRun(object owner, string button)
        {
            var control = Field<Control>(owner, button);
            Front(control);
            if (control.Visible) Click(control);
            else Call(owner, button + "_Click", control, EventArgs.Empty);
        }

        /// <summary>Acts on the next dialog (message box, file or colour dialog) from inside its modal loop.</summary>
        private static void OnNextDialog(Action<Form> act)
        {
            var open = Application.OpenForms.Cast<Form>().ToList();
            ShownWindows.OnShown(act, f => !open.Contains(f));
        }

        private static void Answer(DialogResult result) => OnNextDialog(f => f.DialogResult = result);

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>Presses the dialog's button with this text (Mono's file, colour and folder dialogs).</summary>
        private static void PressOnNextDialog(string text) =>
            OnNextDialog(f => All(f).OfType<Button>().First(b => b.Text == text).PerformClick());

        private static FrmMeasurementMethod OpenManager(bool face = false)
        {
            var form = new FrmMeasurementMethod { Size = new Size(1400, 900) };
            form.Show();
            Application.DoEvents();
            if (face)
            {
                Field<XtraTabControl>(form, "tabContainer").SelectedTabPage = Field<XtraTabPage>(form, "faceAnalysePage");
            }
            return form;
        }

        private static string Suffix(bool face) => face ? "Face" : "";

        private static string NameOf(object row) => (string)row.GetType().GetProperty("NameStr").GetValue(row);

        private static int Row(GridView view, Func<object, bool> match) =>
            Enumerable.Range(0, view.RowCount).First(h => match(view.GetRow(h)));

        /// <summary>Focuses each named point in turn and moves it to the selected list.</summary>
        private static void Pick(object edit, string alternativeView, string addButton, params string[] names)
        {
            var view = Field<GridView>(edit, alternativeView);
            foreach (string name in names)
            {
                view.FocusedRowHandle = Row(view, r => NameOf(r) == name);
                Click(edit, addButton);
            }
        }

        private static void AddPoint(FrmMeasurementMethod form, bool face, string name, float x, float y)
        {
            var edit = Field<MeasurementPointsEditControl>(form, "pointsEditControl" + Suffix(face));
            Front(Field<Control>(form, "btnAddPoints" + Suffix(face)));
            Call(form, "SetBaseControlEnabled" + Suffix(face), false);
            Call(form, "SetPointPanel" + Suffix(face), false);
            edit.BindPointsToControls(null);
            Application.DoEvents();

            Field<TextEdit>(edit, "teCustomPointName").Text = name;
            Field<CheckButton>(edit, "btnPaint").Checked = true;
            var picture = Field<PictureEdit>(edit, "peCustomPoint");
            Call(edit, "peCustomPoint_MouseClick", picture,
                new MouseEventArgs(MouseButtons.Left, 1, (int)(picture.Width * x), (int)(picture.Height * y), 0));
            Click(edit, "btnConfirm");
        }

        private static MeasurementItemEditControl BeginAddItem(FrmMeasurementMethod form, bool face)
        {
            var edit = Field<MeasurementItemEditControl>(form, "itemEditControl" + Suffix(face));
            Front(Field<Control>(form, "btnAddItems" + Suffix(face)));
            Call(form, "SetBaseControlEnabled" + Suffix(face), false);
            Call(form, "SetItemPanel" + Suffix(face), false);
            edit.BindPointsToControls(null);
            Application.DoEvents();
            return edit;
        }

        private static void FillItem(MeasurementItemEditControl edit, string name, CephItemType type, params string[] points)
        {
            if (name != null) Field<TextEdit>(edit, "teCustomItemName").Text = name;
            Field<ComboBoxEdit>(edit, "cbeItemType").SelectedItem = type;
            Pick(edit, "viewMeasurementAlternativePoints", "btnAddPoint", points);
            Field<TextEdit>(edit, "teItemReference").Text = "ref " + type;
        }

        private static void AddMethod(FrmMeasurementMethod form, bool face, string name, params string[] items)
        {
            var edit = Field<MeasurementMethodEditControl>(form, "methodEditControl" + Suffix(face));
            Front(Field<Control>(form, "btnAddMethods" + Suffix(face)));
            Call(form, "SetBaseControlEnabled" + Suffix(face), false);
            Call(form, "SetMethodPanel" + Suffix(face), false);
            edit.BindItemsToControls(null);
            Application.DoEvents();
            Field<TextEdit>(edit, "teMethodName").Text = name;
            Pick(edit, "viewAlternativeItems", "btnAddItem", items);
            Click(edit, "btnConfirm");
        }

        private static void Focus(FrmMeasurementMethod form, string view, string name)
        {
            var grid = Field<GridView>(form, view);
            grid.FocusedRowHandle = Row(grid, r => NameOf(r) == name);
        }

        // Exports every method through the manager's save dialog, into methods.json.
        private string ExportAll(FrmMeasurementMethod form)
        {
            string file = Path.Combine(folder, "methods.json");
            Field<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
            OnNextDialog(save =>
            {
                Answer(DialogResult.OK);
                All(save).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Click(form, "btnExportAll");
            return file;
        }

        private static T Ok<T>(CephNex.Common.Result.Result<T> result)
        {
            Assert.True(result.Success, result.Error?.message);
            return result.ResultInfo;
        }

        private void MethodIsCreatedEditedAndDeleted(bool face)
        {
            int business = face ? (int)IprsBusinessType.FaceAnalyse : (int)IprsBusinessType.CephProMesure;
            // A method of the other tab, which this tab's lists never show.
            GlobalConfig.GetInstance();
            Ok(MethodService.CreateMethod(new MethodVO { NameStr = "Other", BusinessType = 1 - business }));
            var form = OpenManager(face);
            AddPoint(form, face, "S", 0.3f, 0.3f);
            AddPoint(form, face, "N", 0.7f, 0.3f);
            AddPoint(form, face, "Me", 0.5f, 0.8f);
            var points = Ok(PointService.GetPoints(business));
            Assert.Equal(new[] { "Me", "N", "S" }, points.Select(p => p.NameStr).OrderBy(n => n, StringComparer.Ordinal));
            Assert.All(points, p => Assert.Equal(business, p.BusinessType));
            Assert.True(points.Single(p => p.NameStr == "N").X > points.Single(p => p.NameStr == "S").X);

            var itemEdit = BeginAddItem(form, face);
            FillItem(itemEdit, "S-N", CephItemType.PointToPointDistance, "S", "N");
            Click(itemEdit, "btnConfirm");
            var item = Ok(ItemService.GetItems(business)).Single();
            Assert.Equal((int)CephItemType.PointToPointDistance, item.ItemType);
            Assert.Equal(new[] { "S", "N" }, Ok(ItemService.GetPointsList(item.Id)).Select(p => p.NameStr));

            // The item's type and points are changed while no method uses it.
            Focus(form, "viewMeasurementItems" + Suffix(face), "S-N");
            Click(form, "btnEditItems" + Suffix(face));
            FillItem(itemEdit = Field<MeasurementItemEditControl>(form, "itemEditControl" + Suffix(face)), null, CephItemType.Angle3P, "N", "S", "Me");
            Click(itemEdit, "btnConfirm");
            item = Ok(ItemService.GetItems(business)).Single();
            Assert.Equal((int)CephItemType.Angle3P, item.ItemType);
            Assert.Equal(new[] { "N", "S", "Me" }, Ok(ItemService.GetPointsList(item.Id)).Select(p => p.NameStr));

            AddMethod(form, face, "Downs", "S-N");
            var method = Ok(MethodService.GetMethods(business)).Single(m => m.NameStr == "Downs");
            Assert.Equal(new[] { "S-N" }, Ok(MethodService.GetItemList(method.Id)).Select(i => i.NameStr));
            Assert.Equal(new[] { "Downs" }, ((IEnumerable<MethodVO>)Field<GridControl>(form, "gridMeasurementMethod" + Suffix(face)).DataSource).Select(m => m.NameStr));

            Focus(form, "viewMeasurementMethod" + Suffix(face), "Downs");
            Answer(DialogResult.OK);
            ClickOrRun(form, "btnDeleteMethods" + Suffix(face));
            Assert.Equal(new[] { "Other" }, Ok(MethodService.GetMethods(1 - business)).Select(m => m.NameStr));
            Assert.Empty((IEnumerable<MethodVO>)Field<GridControl>(form, "gridMeasurementMethod" + Suffix(face)).DataSource);

            Focus(form, "viewMeasurementItems" + Suffix(face), "S-N");
            Answer(DialogResult.OK);
            ClickOrRun(form, "btnDeleteItems" + Suffix(face));
            Assert.Empty(Ok(ItemService.GetItems(business)));

            Focus(form, "viewMeasurementPoint" + Suffix(face), "Me");
            Answer(DialogResult.OK);
            ClickOrRun(form, "btnDeletePoints" + Suffix(face));
            Assert.Equal(new[] { "N", "S" }, Ok(PointService.GetPoints(business)).Select(p => p.NameStr).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void CephMethodIsCreatedWithItemsAndPointsEditedAndDeleted() => MethodIsCreatedEditedAndDeleted(false);

        [Fact]
        public void FaceMethodIsCreatedWithItemsAndPointsEditedAndDeleted() => MethodIsCreatedEditedAndDeleted(true);
        [Fact]
        public void ItemTypesAreListedOnceEachThoughTheEnumHasSeveralNamesForThem()
        {
            var types = Field<ComboBoxEdit>(Field<MeasurementItemEditControl>(OpenManager(), "itemEditControl"), "cbeItemType").Properties.Items.Cast<CephItemType>().ToList();
            Assert.Equal(types.Distinct().Count(), types.Count);
            Assert.Contains(CephItemType.Angle4P, types);
            Assert.Equal(CephItemType.None, types[0]);
        }

        [Fact]
        public void AnItemNeedsAllItsPointsAndOneUsedByAMethodKeepsItsTypeAndPoints()
        {
            var form = OpenManager();
            AddPoint(form, false, "S", 0.3f, 0.3f);
            AddPoint(form, false, "N", 0.7f, 0.3f);
            var edit = BeginAddItem(form, false);
            FillItem(edit, "S-N", CephItemType.PointToPointDistance, "S");
            Answer(DialogResult.OK);
            Click(edit, "btnConfirm");
            Assert.Empty(Ok(ItemService.GetItems(0)));
            Assert.Contains(edit, Field<Control>(form, "panelMeasurementItem").Controls.Cast<Control>());

            Pick(edit, "viewMeasurementAlternativePoints", "btnAddPoint", "N");
            Click(edit, "btnConfirm");
            AddMethod(form, false, "Downs", "S-N");

            Focus(form, "viewMeasurementItems", "S-N");
            Click(form, "btnEditItems");
            Assert.False(Field<Control>(edit, "cbeItemType").Enabled);
            Assert.False(Field<Control>(edit, "btnAddPoint").Enabled);
            Assert.Equal(new[] { "S", "N" }, ((IEnumerable<PointVO>)Field<GridControl>(edit, "gridMeasurementSelectedPoints").DataSource).Select(p => p.NameStr));
        }

        [Fact]
        public void MethodsAreExportedToJsonAndImportedIntoAFreshDatabase()
        {
            var form = OpenManager();
            AddPoint(form, false, "S", 0.3f, 0.3f);
            AddPoint(form, false, "N", 0.7f, 0.3f);
            AddPoint(form, false, "Me", 0.5f, 0.8f);
            var itemEdit = BeginAddItem(form, false);
            FillItem(itemEdit, "SNMe", CephItemType.Angle3P, "S", "N", "Me");
            Click(itemEdit, "btnConfirm");
            AddMethod(form, false, "Downs", "SNMe");

            string file = ExportAll(form);
            Assert.True(File.Exists(file));
            form.Close();

            UseDatabase("db2");
            var fresh = OpenManager();
            Assert.Empty(Ok(PointService.GetPoints(null)));
            Field<OpenFileDialog>(fresh, "openFileDialog1").FileName = file;
            PressOnNextDialog("Open");
            Click(fresh, "btnImportMethods");

            var method = Ok(MethodService.GetMethods((int)IprsBusinessType.CephProMesure)).Single();
            Assert.Equal("Downs", method.NameStr);
            var item = Ok(MethodService.GetItemList(method.Id)).Single();
            Assert.Equal(new object[] { "SNMe", (int)CephItemType.Angle3P }, new object[] { item.NameStr, item.ItemType });
            Assert.Equal(new[] { "S", "N", "Me" }, Ok(ItemService.GetPointsList(item.Id)).Select(p => p.NameStr));
            Assert.Equal(new[] { "Downs" }, ((IEnumerable<MethodVO>)Field<GridControl>(fresh, "gridMeasurementMethod").DataSource).Select(m => m.NameStr));
        }

        [Fact]
        public void AnImportedItemTakesTheLocalPointTheUserKeptInsteadOfTheFilesOne()
        {
            var form = OpenManager();
            AddPoint(form, false, "S", 0.3f, 0.3f);
            AddPoint(form, false, "N", 0.7f, 0.3f);
            var itemEdit = BeginAddItem(form, false);
            FillItem(itemEdit, "S-N", CephItemType.PointToPointDistance, "S", "N");
            Click(itemEdit, "btnConfirm");
            string file = ExportAll(form);
            form.Close();

            // Another database holds its own S elsewhere; the user keeps it.
            UseDatabase("db2");
            var other = OpenManager();
            AddPoint(other, false, "S", 0.4f, 0.6f);
            Field<OpenFileDialog>(other, "openFileDialog1").FileName = file;
            PressOnNextDialog("Open");
            ShownWindows.OnShown<CephPro.FrmCoverOption>(cover => ((Button)Field<Control>(cover, "btnNotCover")).PerformClick());
            Click(other, "btnImportMethods");

            var item = Ok(ItemService.GetItems((int)IprsBusinessType.CephProMesure)).Single();
            Assert.Equal(new[] { "S", "N" }, Ok(ItemService.GetPointsList(item.Id)).Select(p => p.NameStr));
        }

        [Fact]
        public void AnImportedMethodKeepsItsReferenceToAnotherMethodOfTheFile()
        {
            var form = OpenManager();
            AddPoint(form, false, "S", 0.3f, 0.3f);
            AddPoint(form, false, "N", 0.7f, 0.3f);
            var itemEdit = BeginAddItem(form, false);
            FillItem(itemEdit, "S-N", CephItemType.PointToPointDistance, "S", "N");
            Click(itemEdit, "btnConfirm");
            AddMethod(form, false, "Downs", "S-N");
            AddMethod(form, false, "Tweed", "S-N");
            // Downs, written first in the file, refers to Tweed, written after it.
            Focus(form, "viewMeasurementMethod", "Downs");
            Click(form, "btnEditMethods");
            var edit = Field<MeasurementMethodEditControl>(form, "methodEditControl");
            Field<ComboBoxEdit>(edit, "cbeRefMethod").SelectedItem = "Tweed";
            Click(edit, "btnConfirm");
            string file = ExportAll(form);
            form.Close();

            UseDatabase("db2");
            var fresh = OpenManager();
            Field<OpenFileDialog>(fresh, "openFileDialog1").FileName = file;
            PressOnNextDialog("Open");
            Click(fresh, "btnImportMethods");

            var methods = Ok(MethodService.GetMethods((int)IprsBusinessType.CephProMesure));
            Assert.Equal(methods.Single(m => m.NameStr == "Tweed").Id, methods.Single(m => m.NameStr == "Downs").RefMethodID);
        }

        [Fact]
        public void CurveTemplateIsEditedAndSaved()
        {
            var form = OpenManager();
            var curves = Field<MeasurementCurveTemplate>(form, "curveTemplateControl");
            Front(curves);
            // All curves start selected: Chin and Orbit are taken out, and Orbit is put back.
            var selected = Field<GridView>(curves, "viewSelectedCurves");
            foreach (var zone in new[] { ZoneType.Chin, ZoneType.Orbit })
            {
                selected.FocusedRowHandle = Row(selected, r => ((CurveTemplateDisplay)r).Type == zone);
                Click(curves, "btnRemoveCurve");
            }
            var alternative = Field<GridView>(curves, "viewAlternativeCurves");
            alternative.FocusedRowHandle = Row(alternative, r => ((CurveTemplateDisplay)r).Type == ZoneType.Orbit);
            Click(curves, "btnAddCurve");
            Click(curves, "btnConfirm");

            // The templates are stored in their own order.
            var expected = Enum.GetValues(typeof(ZoneType)).Cast<ZoneType>().Where(z => z >= 0 && z != ZoneType.Chin).ToList();
            Assert.False(form.Visible);
            Assert.Equal(expected.Cast<int>(), Ok(LvIpsConfigService.GetCurveTemplates()));
            Assert.Equal(expected, CurveTemplateConfig.Instance.SelectedCurves.Select(c => c.Type).OrderBy(z => z));
            var again = Field<MeasurementCurveTemplate>(OpenManager(), "curveTemplateControl");
            Assert.Equal(ZoneType.Chin, ((IEnumerable<CurveTemplateDisplay>)Field<GridControl>(again, "gridAlternativeCurves").DataSource).Single().Type);
        }

        private static PointVO NewPoint(string name, int x, int y) =>
            new PointVO { NameStr = name, X = x, Y = y, TextX = x + 20, TextY = 950, BusinessType = (int)IprsBusinessType.CephProMesure };

        private static int RedPixels(Bitmap image, Point centre) =>
            (from x in Enumerable.Range(centre.X - 3, 7) from y in Enumerable.Range(centre.Y - 3, 7)
             let c = image.GetPixel(x, y) where c.R > 150 && c.G < 100 && c.B < 100 select c).Count();

        [Fact]
        public void MethodItemsAreDrawnOnTheNavigationImage()
        {
            GlobalConfig.GetInstance();
            var points = new[] { NewPoint("A", 200, 200), NewPoint("B", 800, 800), NewPoint("C", 200, 800), NewPoint("D", 800, 200), NewPoint("E", 100, 100), NewPoint("F", 900, 100) };
            foreach (var point in points) point.Id = Ok(PointService.CreatePoint(point));
            var angle = new ItemVO { NameStr = "AB-CD", ItemType = (int)CephItemType.Angle4P, BusinessType = 0, Points = points.Take(4).ToList() };
            var distance = new ItemVO { NameStr = "E-F", ItemType = (int)CephItemType.PointToPointDistance, BusinessType = 0, Points = points.Skip(4).ToList() };
            Ok(ItemService.CreateOrUpdateItemWithPoints(angle));
            Ok(ItemService.CreateOrUpdateItemWithPoints(distance));
            Ok(MethodService.CreateMethod(new MethodVO { NameStr = "Test", BusinessType = 0, Items = Ok(ItemService.GetItems(0)) }));

            // The manager shows the focused method's items; the focused item is drawn on the template.
            var normal = Field<MeasurementMethodNormalControl>(OpenManager(), "methodNormalControl");
            var view = Field<GridView>(normal, "viewMeasurementItems");
            view.FocusedRowHandle = Row(view, r => NameOf(r) == "AB-CD");
            var image = (Bitmap)Field<PictureEdit>(normal, "peNormalMethod").Image;
            Assert.Equal(new Size(1000, 1000), image.Size);
            Assert.True(RedPixels(image, new Point(350, 350)) > 0 && RedPixels(image, new Point(350, 650)) > 0);
            Assert.Equal(0, RedPixels(image, new Point(500, 100)));

            view.FocusedRowHandle = Row(view, r => NameOf(r) == "E-F");
            image = (Bitmap)Field<PictureEdit>(normal, "peNormalMethod").Image;
            Assert.True(RedPixels(image, new Point(500, 100)) > 0);
            Assert.Equal(0, RedPixels(image, new Point(350, 350)));
        }

        [Fact]
        public void MarkColoursChangedInTheSettingsWindowAreSavedAndLoadedAgain()
        {
            var config = GlobalConfig.GetInstance(false);
            var settings = new ConfigurationForm(config);
            OnNextDialog(f =>
            {
                var mark = Field<MeasureMarkControl>(f, "measureMarkControl");
                Front(mark);
                // The colour the user picks in the colour dialog, then OK.
                Field<ColorDialog>(mark, "colorPick").Color = Color.Red;
                PressOnNextDialog("OK");
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Field<Control>(mark, "pctPoint"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Click(f, "btnOK");
            });
            // What MainForm's settings button does with the window.
            Assert.Equal(DialogResult.OK, settings.ShowDialog());
            Assert.True(config.IpsConfigChanged);
            Assert.True(config.Save());

            GlobalConfig.ResetGlobalConfig();
            Assert.Equal(Color.Red.ToArgb(), GlobalConfig.GetInstance(false).IpsConfig.ColorPoint.ToArgb());
            var again = Field<MeasureMarkControl>(new ConfigurationForm(GlobalConfig.GetInstance(false)), "measureMarkControl");
            Assert.Equal(Color.Red.ToArgb(), Field<Control>(again, "pctPoint").BackColor.ToArgb());
        }

        [Fact]
        public void AnIdleLogoutPickedFromItsListWithTheMouseIsTakenOnOk()
        {
            var config = GlobalConfig.GetInstance(false);
            var settings = new ConfigurationForm(config);
            OnNextDialog(f =>
            {
                // The list's button, its entry "10分钟", then OK: each a click of the mouse in the modal window.
                var logout = Field<ComboBoxEdit>(f, "cbeLogoutInterval");
                UserMouse.Click(logout.Controls.OfType<Button>().Single());
                ShownWindows.Until(() => logout.IsPopupOpen);
                var list = (ListBox)((ToolStripControlHost)((ToolStripDropDown)logout.PopupWindow).Items[0]).Control;
                var entry = list.GetItemRectangle(2);
                UserMouse.Click(list, new Point(entry.X + entry.Width / 2, entry.Y + entry.Height / 2));
                ShownWindows.Until(() => !logout.IsPopupOpen);
                UserMouse.Click(Field<Control>(f, "btnOK"));
            });

            Assert.Equal(DialogResult.OK, settings.ShowDialog());
            Assert.Equal(LogoutIntervalEnum.TenMinutes, config.SystemConfig.LogoutInterval);
        }
        [Fact]
        public void OldXmlMethodFolderIsImportedIntoTheDataSetAndTheDatabase()
        {
            // The program's own data set (024) starts empty; the folder to import is an old export.
            string parentPath = MethodBasicInfo.ParentPath;
            MethodBasicInfo.ParentPath = "XMLFile-" + Guid.NewGuid().ToString("N");
            try
            {
                Directory.CreateDirectory(MethodBasicInfo.XMLFileParentFullPath);
                File.WriteAllText(MethodBasicInfo.PointXMLFullPath, "<Points></Points>");
                File.WriteAllText(MethodBasicInfo.ItemXMLFullPath, "<Items></Items>");
                File.WriteAllText(MethodBasicInfo.MethodXMLFullPath, "<Methods></Methods>");
                string old = Path.Combine(folder, "old");
                Directory.CreateDirectory(Path.Combine(old, "XML"));
                Directory.CreateDirectory(Path.Combine(old, "Images"));
                File.WriteAllText(Path.Combine(old, "XML", "Points.xml"), "<Points>" +
                    "<Point Name=\"OldS\" IsBuildIn=\"0\" HasImage=\"0\" IsCompute=\"0\"><Describe>sella</Describe><X>300</X><Y>310</Y><TextX>320</TextX><TextY>330</TextY><PointTextLoc>0</PointTextLoc><FullName>Sella</FullName></Point>" +
                    "<Point Name=\"OldN\" IsBuildIn=\"0\" HasImage=\"0\" IsCompute=\"0\"><Describe>nasion</Describe><X>700</X><Y>290</Y><TextX>720</TextX><TextY>300</TextY><PointTextLoc>0</PointTextLoc><FullName>Nasion</FullName></Point></Points>");
                File.WriteAllText(Path.Combine(old, "XML", "Items.xml"),
                    "<Items><Item Name=\"OldSN\" Type=\"PointToPointDistance\" IsBuildIn=\"0\" Mean_T=\"\" SD_T=\"\" Mean=\"70\" SD=\"3\" Reference=\"\" Desc=\"S-N\" /></Items>");
                File.WriteAllText(Path.Combine(old, "XML", "Methods.xml"),
                    "<Methods><Method Name=\"OldMethod\" IsBuildIn=\"0\" Desc=\"old\" HasParent=\"0\"><Item Name=\"OldSN\" /></Method></Methods>");

                var form = OpenManager();
                OnNextDialog(browse =>
                {
                    ((FolderBrowserDialog)browse.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browse)).SelectedPath = old;
                    All(browse).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                // The button is hidden in the designer, like the face tab's add buttons.
                ClickOrRun(form, "simpleButton1");

                // The data set's files now hold the folder's points, item and method.
                Func<string, string, IEnumerable<string>> names = (file, element) =>
                    System.Xml.Linq.XDocument.Load(file).Root.Elements(element).Select(e => (string)e.Attribute("Name"));
                Assert.Equal(new[] { "OldS", "OldN" }, names(MethodBasicInfo.PointXMLFullPath, "Point"));
                Assert.Equal(new[] { "OldSN" }, names(MethodBasicInfo.ItemXMLFullPath, "Item"));
                Assert.Equal(new[] { "OldMethod" }, names(MethodBasicInfo.MethodXMLFullPath, "Method"));
                Assert.Contains(MeasurementClassHelper.Instance.cephPoints, p => p.Attribute_Name == "OldN" && p.X == 700);

                // On to the database through AutoMapper's static Mapper, with the profiles the start sets.
                ProgramMapper.Ensure();
                MeasurementMethodHelper.Instance.UpdatePoints();
                var stored = Ok(PointService.GetPoints(null)).ToDictionary(p => p.NameStr);
                Assert.Equal(new[] { 300, 310, 320, 330 }, new[] { stored["OldS"].X, stored["OldS"].Y, stored["OldS"].TextX, stored["OldS"].TextY });
                Assert.Equal("Nasion", stored["OldN"].FullName);
            }
            finally
            {
                Directory.Delete(MethodBasicInfo.XMLFileParentFullPath, true);
                MethodBasicInfo.ParentPath = parentPath;
            }
        }
    }
}
