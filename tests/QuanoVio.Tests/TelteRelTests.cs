using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TelteRel;
using TelteRel.DataAnalytics;
using Xunit;

namespace QuanoVio.Tests
{
    public class TelteRelTests
    {
        private class Patient
        {
            public string Name { get; set; }
            public int Age { get; set; }
        }

        private static IEnumerable<Control> AllControls(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        [Fact]
        public void VerticalTrackBarShowsTheValueTheUserMovesItTo()
        {
            using (var form = new Form())
            {
                var control = new EvVertTrackBarControlEx { MinValue = 0, MaxValue = 100, TrackCaption = "Contrast" };
                form.Controls.Add(control);
                form.Show();

                var slider = AllControls(control).OfType<TrackBar>().Single();
                slider.Value = 40;
                Application.DoEvents();

                Assert.Equal(40, control.TrackBar.Value);
                var labels = AllControls(control).OfType<LabelControl>().Select(l => l.Text).ToList();
                Assert.Contains("40", labels);
                Assert.Contains("Contrast", labels);
            }
        }

        [Fact]
        public void GridShowsTheBoundListAndReturnsTheRowTheUserFocuses()
        {
            var patients = new List<Patient> { new Patient { Name = "Li", Age = 30 }, new Patient { Name = "Wang", Age = 41 }, new Patient { Name = "Zhao", Age = 9 } };
            using (var form = new Form())
            {
                var grid = new LvGridControl { Dock = DockStyle.Fill };
                var view = (GridView)grid.MainView;
                view.Columns.AddRange(new[]
                {
                    new GridColumn { FieldName = "Name", Caption = "Name", Visible = true, VisibleIndex = 0 },
                    new GridColumn { FieldName = "Age", Caption = "Age", Visible = true, VisibleIndex = 1 },
                });
                form.Controls.Add(grid);
                grid.DataSource = patients;
                form.Show();
                Application.DoEvents();

                Assert.Equal(3, view.RowCount);
                Assert.Same(patients[0], view.GetFocusedRow());

                int focused = -1;
                view.FocusedRowChanged += (s, e) => focused = e.FocusedRowHandle;
                var table = AllControls(grid).OfType<DataGridView>().Single();
                Assert.Equal("Wang", table[0, 1].FormattedValue);
                table.CurrentCell = table[1, 1];

                Assert.Equal(1, focused);
                Assert.Same(patients[1], view.GetFocusedRow());
                Assert.Equal(new[] { 1 }, view.GetSelectedRows());
            }
        }
    }
}
