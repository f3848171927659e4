using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Transfer;
using Xunit;

namespace QuanoVio.Tests
{
    // The controls keep their states in StartupPath\TFState; every test puts the shipped files back.
    public class TransferTests : IDisposable
    {
        static readonly string MapXml = Path.Combine(Application.StartupPath, "TFState", "MapStates.xml");
        static readonly string RampXml = Path.Combine(Application.StartupPath, "TFState", "RampStates.xml");
        readonly string shippedMap = File.ReadAllText(MapXml);
        readonly string shippedRamp = File.ReadAllText(RampXml);
        readonly List<Form> hosts = new List<Form>();

        public void Dispose()
        {
            File.WriteAllText(MapXml, shippedMap);
            File.WriteAllText(RampXml, shippedRamp);
            hosts.ForEach(f => f.Close());
        }

        // As a program hosts them: shown, OnTFUpdate handled before the histogram is set.
        ControlMap NewMap()
        {
            var map = Host(new ControlMap());
            map.OnTFUpdate += (s, e) => { };
            map.ArrayBackground = Histogram();
            return map;
        }

        ControlRamp NewRamp()
        {
            var ramp = Host(new ControlRamp());
            ramp.OnTFUpdate += (s, e) => { };
            ramp.ArrayBackground = Histogram();
            return ramp;
        }

        T Host<T>(T control) where T : Control
        {
            var host = new Form { ClientSize = new Size(500, 400) };
            hosts.Add(host);
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            host.Show();
            Application.DoEvents();
            return control;
        }

        static int[] Histogram() => Enumerable.Range(0, 4096).Select(i => i % 97 + 1).ToArray();

        static void Mouse(Control render, string method, Point at) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(render, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });

        // Where an intensity and alpha stand on a render area with its margin of 20.
        static Point At(Control render, float position, float alpha) =>
            new Point((int)Math.Round(20 + position / 4095 * (render.Width - 40)),
                      (int)Math.Round(render.Height - 20 - alpha / 4095 * (render.Height - 40)));

        static ToolStripItem Item(Control control, string name) =>
            ((ToolStrip)control.Controls.Find("toolStrip1", true)[0]).Items[name];

        // Acts on the next dialog of type T from inside its modal loop.
        static void OnDialog<T>(Action<T> act) where T : Form => ShownWindows.OnShown(act);

        static void Press(Form form, string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();

        static void SaveAs(string name) =>
            OnDialog<FormSave>(f => { f.Controls.Find("txtName", true)[0].Text = name; Press(f, "btnOK"); });

        static XmlNode State(string file, string name)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            return doc.SelectSingleNode("//*[@Name='" + name + "']");
        }

        [Fact]
        public void MapSetsParamsAddsAndMovesKeysAndRaisesTheNewFunction()
        {
            var map = NewMap();
            float[] sent = null;
            map.OnTFUpdate += (s, e) => sent = map.Intensity;

            map.SetParams(3000, 1000);
            Assert.Equal(64, map.Contrast);
            Assert.Equal(2000, map.Brightness);

            Item(map, "tsbtnAlign").PerformClick();
            var render = map.Controls.Find("renderMap", true)[0];
            float pixel = 4095f / (render.Width - 40) + 1;
            Mouse(render, "OnMouseDown", At(render, 1500, 3000));
            Assert.Contains(sent, v => Math.Abs(v - 1500) < pixel);

            Mouse(render, "OnMouseMove", At(render, 2500, 1000));
            Mouse(render, "OnMouseUp", At(render, 2500, 1000));
            Assert.Contains(sent, v => Math.Abs(v - 2500) < pixel);
            Assert.DoesNotContain(sent, v => Math.Abs(v - 1500) < pixel);
            Assert.Equal(3 + 6, sent.Length);
        }

        [Fact]
        public void MapExportsTheRightThresholdChosenOnItsBox()
        {
            var map = NewMap();
            float[] intensity = null, colors = null;
            map.OnTFUpdate += (s, e) => { intensity = map.Intensity; colors = map.Colors; };

            ((DomainUpDown)map.Controls.Find("dudMax", true)[0]).SelectedIndex = 4095 - 3000;

            Assert.Equal(3000, intensity[intensity.Length - 3], 2);
            Assert.Equal(0, colors[colors.Length - 1]);
            Assert.DoesNotContain(colors, float.IsNaN);
        }

        [Fact]
        public void MapExportsAnIncreasingTableWithTheRightThresholdAt4094()
        {
            var map = NewMap();
            float[] intensity = null;
            map.OnTFUpdate += (s, e) => intensity = map.Intensity;

            ((DomainUpDown)map.Controls.Find("dudMax", true)[0]).SelectedIndex = 4095 - 4094;

            Assert.Equal(4094, intensity[intensity.Length - 2], 2);
            Assert.All(intensity.Skip(1).Zip(intensity, (b, a) => b - a), step => Assert.True(step > 0));
        }

        [Fact]
        public void MapColoursTheRightThresholdFromTheKeysEitherSideOfIt()
        {
            var map = NewMap();
            float[] colors = null;
            map.OnTFUpdate += (s, e) => { var intensity = map.Intensity; colors = map.Colors; };
            map.SetParams(3000, 1000);

            // Black at 1000 inside the window, white at 3000 above it: grey half way, at 2000.
            ((DomainUpDown)map.Controls.Find("dudMax", true)[0]).SelectedIndex = 4095 - 2000;

            Assert.Equal(new[] { 127.5f, 127.5f, 127.5f, 2047.5f }, colors.Skip(colors.Length - 12).Take(4));
        }

        [Fact]
        public void MapSavesAStateAndLoadsItBackFromItsFile()
        {
            var map = NewMap();
            map.SetParams(3000, 1000);
            SaveAs("Window");
            Item(map, "tsbSave").PerformClick();

            var state = State(MapXml, "Window");
            Assert.Equal("True", state.Attributes["Deletable"].Value);
            Assert.Equal("1000", state.ChildNodes[1].Attributes["Position"].Value);

            var again = NewMap();
            Assert.Equal(2048, again.Brightness);
            again.StateName = "Window";
            Assert.Equal(64, again.Contrast);
            Assert.Equal(2000, again.Brightness);
        }

        [Fact]
        public void SaveFormKeepsBuiltInStatesFromBeingOverwritten()
        {
            var map = NewMap();
            map.SetParams(3000, 1000);
            bool stayedOpen = false;
            OnDialog<FormSave>(f =>
            {
                f.Controls.Find("txtName", true)[0].Text = "Default";
                Press(f, "btnOK");
                stayedOpen = f.Visible && f.DialogResult == DialogResult.None;
                Press(f, "btnCancel");
            });
            Item(map, "tsbSave").PerformClick();

            Assert.True(stayedOpen);
            Assert.Equal(shippedMap, File.ReadAllText(MapXml));
        }

        [Theory]
        [InlineData("btnOK", false)]
        [InlineData("btnCancel", true)]
        public void MapDeletesAStateOnlyAfterTheConfirmForm(string button, bool kept)
        {
            var doc = new XmlDocument();
            doc.Load(MapXml);
            var old = (XmlElement)doc.DocumentElement.FirstChild.CloneNode(true);
            old.SetAttribute("Name", "Old");
            old.SetAttribute("Deletable", "True");
            doc.DocumentElement.AppendChild(old);
            doc.Save(MapXml);

            var map = NewMap();
            Item(map, "tsbtnLoadOrDelete").PerformClick();
            var states = (ToolStripComboBox)Item(map, "tscbLoad");
            Assert.Equal(1, states.Items.Count);
            Assert.Equal("Old", states.Items[0]);

            string asked = null;
            OnDialog<FormAssureDelete>(f => { asked = f.Controls.Find("labelName", true)[0].Text; Press(f, button); });
            states.SelectedItem = "Old";

            Assert.Equal("Old", asked);
            Assert.Equal(kept, State(MapXml, "Old") != null);
            Assert.NotNull(State(MapXml, "Default"));
        }

        [Fact]
        public void RampSetsParamsMovesItsEndAndRaisesTheNewTable()
        {
            var ramp = NewRamp();
            ushort[] sent = null;
            ramp.OnTFUpdate += (s, e) => sent = ramp.ArrayTab;

            ramp.SetParams(3000, 1000);
            ramp.SetParams(2f);
            Assert.Equal(64, ramp.Contrast);
            Assert.Equal(2000, ramp.BrightNess);
            Assert.Equal(1024, ramp.ArrayTab[2000]);

            var render = ramp.Controls.Find("renderRamp", true)[0];
            Mouse(render, "OnMouseDown", At(render, 3000, 4095));
            Mouse(render, "OnMouseMove", At(render, 2000, 4095));
            Mouse(render, "OnMouseUp", At(render, 2000, 4095));

            Assert.Equal(4095, sent[2100]);
            Assert.Equal(0, sent[1000]);
            Assert.InRange(sent[1500], 1, 1500);
        }

        [Fact]
        public void RampSavesAStateAndLoadsItBackFromItsFile()
        {
            var ramp = NewRamp();
            ramp.SetParams(3000, 1000);
            SaveAs("Window");
            Item(ramp, "tsbtnSave").PerformClick();
            Assert.Equal("3000", State(RampXml, "Window").Attributes["HighLevel"].Value);

            var again = NewRamp();
            ((ToolStripComboBox)Item(again, "tscbLoad")).SelectedItem = "Window";
            Assert.Equal(64, again.Contrast);
            Assert.Equal(2000, again.BrightNess);
        }
    }
}
