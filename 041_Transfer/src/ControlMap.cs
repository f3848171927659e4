/*
 * Hosts a RenderMap with two threshold track bars, two up-down boxes and a tool strip, and keeps
 * them in step with named transfer-function states stored in the MapStates.xml file under the
 * TFState folder of the startup path. Setting ArrayBackground must come first: it records the
 * array length, loads the Default state, sizes the threshold ranges and fills the state list, and
 * only then sets isInitialized, which many handlers check before acting. Threshold edits from
 * either the track bars or the up-down boxes are clamped so the left value stays below the right
 * one, then pushed to renderMap and announced through OnTFUpdate. The tool strip saves the current
 * state into the file, loads or deletes states picked in the combo box, and toggles the stretch,
 * zoom and align settings, while a 20 ms timer repaints renderMap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Transfer
{
    public partial class ControlMap : UserControl
    {
        /// <summary>
        /// Raised with null sender and null arguments, both when renderMap reports a change and
        /// when this control changes a threshold or loads a state.
        /// </summary>
        public event EventHandler OnTFUpdate;//传递函数更新的事件

        private FormSave formSave = new FormSave();
        private FormAssureDelete frmAssureDel = new FormAssureDelete();//确认删除传递函数的窗体
        /// <summary>
        /// LoadXml clears this list and refills it from the file; tsbSave_Click replaces it with
        /// renderMap.ListPointData before writing.
        /// </summary>
        private List<PointData> listPointData = new List<PointData>();//初始化节点数据链表
        private const string _defaultStateName = "Default";//默认Xml文件中的状态格式
        /// <summary>
        /// Read from the state's ThresLeft attribute; SetControls copies it into trackBarMin, so it
        /// must lie in 0..arrLength-2 at that point or the assignment throws.
        /// </summary>
        private int thresLeft;//传递函数左端阈值
        /// <summary>
        /// Read from ThresRight; must lie in 1..arrLength-1 when SetControls assigns it to
        /// trackBarMax.
        /// </summary>
        private int thresRight;//传递函数右端阈值
        private bool isAlign;//是否使用色标模式
        private bool isInitialized = false;//是否初始化
        private FormSave frmSave = new FormSave();//创建保存窗体
        private FormNotCompatible formNotCompatible = new FormNotCompatible();//创建色标模式不兼容提醒窗体
        private bool isZoom;//是否使用伽玛模式
        /// <summary>
        /// True lists every state and loads the chosen one; false lists only deletable states and
        /// deletes the chosen one after confirmation.
        /// </summary>
        private bool isLoad = true;//“读取”或“删除”模式
        /// <summary>
        /// Moved by the tool strip buttons in steps of 0.2, raised only while below 3.0 and lowered
        /// only while above 1.0.
        /// </summary>
        private float stretch;
        private string strXml;//Xml文件的完整文件名
        /// <summary>
        /// Thresholds span 0..arrLength-1; for example 256 entries give a left range of 0..254 and
        /// a right range of 1..255.
        /// </summary>
        private int arrLength;//背景数组长度
        private string strStateName;//预设状态的名字

        public ControlMap()
        {
            InitializeComponent();

            renderMap.OnTFUpdate += new EventHandler(renderMap_OnTFUpdate);

            // The save dialog reports the chosen name through OnSave into strStateName, which
            // tsbSave_Click then writes.
            frmSave.OnSave += new DelegateSave(frmSave_OnSave);
            frmSave.StrXml = Application.StartupPath + "\\TFState\\MapStates.xml";

            // Only direct children are hooked, so controls nested inside panelMin and panelMax get
            // no focus-on-hover handler.
            foreach (Control ctr in this.Controls)
            {
                ctr.MouseMove += new MouseEventHandler(Control_MouseMove);
            }//添加事件，用鼠标悬停在控件上方时会选中控件
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            this.Focus();
        }
        /// <summary>
        /// Forwards renderMap's change notice as this control's own OnTFUpdate.
        /// </summary>
        void renderMap_OnTFUpdate(object sender, EventArgs e)
        {
            if (OnTFUpdate != null)
            {
                OnTFUpdate(null, null);
            }
        }
        /// <summary>
        /// The received name becomes the state name that tsbSave_Click writes, replacing any stored
        /// state of the same name.
        /// </summary>
        void frmSave_OnSave(string str)
        {
            strStateName = str;
        }

        /// <summary>
        /// Read-only pass-through of renderMap's value; nothing is cached here, and the same holds
        /// for the properties below.
        /// </summary>
        public int Contrast
        {
            get
            {
                return this.renderMap.Contrast;
            }
        }

        public int Brightness
        {
            get
            {
                return this.renderMap.Brightness;
            }
        }

        //窗宽窗位控件调用的属性：色强度数组Intensity
        public float[] Intensity
        {
            get
            {
                return this.renderMap.Intensity;
            }
        }

        //面板控件图像渲染调用的属性：颜色数组
        public float[] Colors
        {
            get
            {
                return this.renderMap.Colors;
            }
        }

        public bool IsAlign
        {
            get
            {
                return this.renderMap.IsAlign;
            }
        }

        /// <summary>
        /// Ignored before ArrayBackground has run; otherwise reloads Default, applies its
        /// thresholds to the controls and returns the combo box to load mode.
        /// </summary>
        public void Reset()
        {
            if (isInitialized == false)
            {
                return;
            }

            LoadXml(_defaultStateName);
            SetControls();
            tsbtnLoadOrDelete.Text = Properties.Resources.loadLabel;
            isLoad = true;
            strStateName = _defaultStateName;
            // Only the field is set here; renderMap keeps the align flag that LoadXml passed it
            // from the file.
            isAlign = true;

            UpdateTscbLoad();
        }

        /// <summary>
        /// 选择屏幕上角落选择按钮实现不同状态间的切换
        /// </summary>
        public string StateName
        {
            // Loads the named state into renderMap only; unlike the combo box path it neither
            // calls SetControls nor raises OnTFUpdate.
            set
            {
                if (isInitialized == false)
                {
                    return;
                }
                LoadXml(value);
            }
        }
        /// <summary>
        /// 获取默认状态的名称
        /// </summary>
        public List<string> DefaultStateNames
        {
            // Reads the file on every call and returns, in file order, the names whose Deletable
            // attribute is anything but "True"; a state lacking that attribute makes the lookup
            // throw.
            get
            {
                List<string> strNames = new List<string>();
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external resources such as DTDs
                // referenced by the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(this.strXml);
                XmlElement xmlEmt = xmlDoc.DocumentElement;
                for (int i = 0; i < xmlEmt.ChildNodes.Count; i++)
                {
                    if (xmlEmt.ChildNodes[i].Attributes["Deletable"].Value!="True")
                    {
                        strNames.Add(xmlEmt.ChildNodes[i].Attributes["Name"].Value);
                    }
                }
                return strNames;
            }          
        }
        /// <summary>
        /// 根据选择的传递函数名字，设置左右阈值
        /// </summary>
        /// <param name="strStateName">预设传递函数状态的名称</param>
        private void LoadXml(string strStateName)
        {
            // The name is stored before the search, so it stays set even when no matching state is
            // found.
            this.strStateName = strStateName;//传递函数状态名称
            listPointData.Clear();//清空之前点数据
            XmlDocument xDoc = new XmlDocument();//文档类对象
            xDoc.XmlResolver = null;
            xDoc.Load(this.strXml);//加载Xml文件
            XmlElement emt = xDoc.DocumentElement;//获取根节点
            int n = -1;//根节点中某节点的序号
            // The first state whose Name matches wins; later entries with the same name are never
            // loaded.
            for (int i = 0; i < emt.ChildNodes.Count; i++)//遍历节点
            {
                if (emt.ChildNodes[i].Attributes["Name"].Value == strStateName)//如果名称与选择匹配
                {
                    n = i;//确定序号
                    break;
                }
            }
            // On no match the point list has already been cleared and renderMap is left unchanged.
            if (n == -1)
            {
                MessageBox.Show(Properties.Resources.LoadXml_noMatchState);
                return;//此预设传递函数不存在
            }
            // A flag counts as true only when its text is exactly "True", the form bool.ToString()
            // produces in tsbSave_Click.
            isZoom = emt.ChildNodes[n].Attributes["IsZoom"].Value == "True";
            isAlign = emt.ChildNodes[n].Attributes["IsAlign"].Value == "True";
            if (isAlign)
            {
                tsbtnAlign.Text = Properties.Resources.exitLineMode;
            }
            else
            {
                tsbtnAlign.Text = Properties.Resources.enterLineMode;
            }
            // Non-numeric text makes Convert throw; tscbLoad_SelectedIndexChanged catches that and
            // falls back to Default, while the other callers here do not catch.
            thresLeft = Convert.ToInt32(emt.ChildNodes[n].Attributes["ThresLeft"].Value);
            thresRight = Convert.ToInt32(emt.ChildNodes[n].Attributes["ThresRight"].Value);
            stretch = Convert.ToSingle(emt.ChildNodes[n].Attributes["Stretch"].Value);
            // Each child element of the state becomes one PointData, in document order.
            for (int j = 0; j < emt.ChildNodes[n].ChildNodes.Count; j++)//遍历选中的某传递函
            {
                PointData point = new PointData();
                point.Red = Convert.ToInt32(emt.ChildNodes[n].ChildNodes[j].Attributes["Red"].Value);
                point.Green = Convert.ToInt32(emt.ChildNodes[n].ChildNodes[j].Attributes["Green"].Value);
                point.Blue = Convert.ToInt32(emt.ChildNodes[n].ChildNodes[j].Attributes["Blue"].Value);
                point.Alpha = Convert.ToSingle(emt.ChildNodes[n].ChildNodes[j].Attributes["Alpha"].Value);
                point.Position = Convert.ToSingle(emt.ChildNodes[n].ChildNodes[j].Attributes["Position"].Value);
                listPointData.Add(point);
            }
            // Everything loaded goes to renderMap in one call; thresholds reach the track bars and
            // boxes only when the caller follows with SetControls or InitialControls.
            this.renderMap.SetParams(isZoom, thresLeft, thresRight, stretch, isAlign, listPointData);
        }

        /// <summary>
        /// Forwards a high/low pair to renderMap's two-argument SetParams; no state in this control
        /// changes.
        /// </summary>
        public void SetParams(int highLevel, int lowLevel)
        {
            this.renderMap.SetParams(highLevel, lowLevel);
        }

        /// <summary>
        /// 初始化界面控件：按当前背景数组长度刷新阈值滚动范围，然后调用SetControls()方法赋予默认值
        /// </summary>
        private void InitialControls()
        {
            dudMin.Items.Clear();
            dudMax.Items.Clear();

            // The left range ends one below the right so every left value has a larger right
            // partner; trackBarMax keeps its designer minimum of 1.
            trackBarMin.Maximum = arrLength - 2;
            trackBarMax.Maximum = arrLength - 1;
            // Both lists are filled in descending order, so value v sits at index arrLength-2-v in
            // dudMin and arrLength-1-v in dudMax; with 256 entries dudMin holds 254 down to 0 and
            // value 10 is at index 244.
            for (int i = 0; i < arrLength - 1; i++)
            {
                dudMin.Items.Add(arrLength - 2 - i);
                dudMax.Items.Add(arrLength - 1 - i);
            }
            SetControls();
        }
        /// <summary>
        /// 为控件赋值：按当前左右阈值设置滚动条、渲染控件和数值框
        /// </summary> 
        private void SetControls()
        {
            // InitialControls must already have sized the ranges for the current arrLength, since
            // an out-of-range Value throws.
            trackBarMin.Value = thresLeft;
            trackBarMax.Value = thresRight;
            renderMap.ThresLeft = thresLeft;
            renderMap.ThresRight = thresRight;
            dudMin.Text = thresLeft.ToString();
            dudMax.Text = thresRight.ToString();
        }

        public int[] ArrayBackground
        {
            set
            {
                this.renderMap.ArrayBackground = value;
                arrLength = value.Length;
                // Each new array reloads the Default state from the fixed path, discarding
                // whatever state was in use.
                strXml = Application.StartupPath + "\\TFState\\MapStates.xml";
                strStateName = _defaultStateName;
                LoadXml(strStateName);
                //使得设置的宽度起作用
                renderMap.SetSize(renderMap.Width, renderMap.Height);
                // On the first call isInitialized is still false here, so handlers raised while
                // the boxes are filled and set return early.
                InitialControls();
                UpdateTscbLoad();
                isInitialized = true;
            }
        }


        /// <summary>
        /// 根据xml文件更新工具条下拉框的结点信息
        /// </summary>
        private void UpdateTscbLoad()
        {
            // Checks the fixed startup path while the load below uses strXml; both name the same
            // file once ArrayBackground has run.
            if (!System.IO.File.Exists(Application.StartupPath + "\\TFState\\MapStates.xml"))
            {
                MessageBox.Show(Properties.Resources.cannotFindXml);
                return;
            }
            this.tscbLoad.Items.Clear();//清空复合窗口列表项
                       
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(this.strXml);//加载Xml文件
            XmlElement xmlEmt = xmlDoc.DocumentElement;//获取而根元素
            if (isLoad)//“读取”模式
            {
                for (int i = 0; i < xmlEmt.ChildNodes.Count; i++)
                {
                    tscbLoad.Items.Add(xmlEmt.ChildNodes[i].Attributes["Name"].Value);//添加传递函数项
                    if (xmlEmt.ChildNodes[i].Attributes["Name"].Value == strStateName)//对于当前选中的传递函数
                    {
                        // Setting the index raises tscbLoad_SelectedIndexChanged, which in load
                        // mode loads this state again and raises OnTFUpdate.
                        tscbLoad.SelectedIndex = i;//定位
                    }
                }
            }
            else//“删除”模式
            {
                for (int i = 0; i < xmlEmt.ChildNodes.Count; i++)
                {
                    // Entries marked Deletable="False" are left out, so they can never be picked
                    // for deletion.
                    if (xmlEmt.ChildNodes[i].Attributes["Deletable"].Value != "False")
                    {
                        tscbLoad.Items.Add(xmlEmt.ChildNodes[i].Attributes["Name"].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Started in ControlMap_Load with a 20 ms interval, giving about 50 repaints a second
        /// while visible and initialized.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (this.Visible == true && isInitialized == true)
            {
                this.renderMap.Invalidate();
            }
        }

        /// <summary>
        /// The value grows only while below 3.0, so the largest reachable stretch is the first step
        /// that meets or passes 3.0.
        /// </summary>
        private void tsbtnStretchPlus_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            if (stretch < 3.0f)
            {
                stretch = stretch + 0.2f;
            }
            else
            {
                return;
            }
            renderMap.Stretch = stretch;
        }

        /// <summary>
        /// The value shrinks only while above 1.0, so the smallest reachable stretch is the first
        /// step that meets or falls below 1.0.
        /// </summary>
        private void tsbtnStretchDecrease_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            if (stretch > 1.0f)
            {
                stretch = stretch - 0.2f;
            }
            else
            {
                return;
            }
            renderMap.Stretch = stretch;
        }

        /// <summary>
        /// trackBarMin tops out at arrLength-2, so pushing the right bar to min+1 stays in range;
        /// with 256 entries, left 200 against right 150 moves right to 201 and dudMax to index 54.
        /// </summary>
        private void trackBarMin_Scroll(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            dudMin.Text = trackBarMin.Value.ToString();
            if (trackBarMin.Value >= trackBarMax.Value)
            {
                trackBarMax.Value = trackBarMin.Value + 1;
                dudMax.SelectedIndex = arrLength - 1 - trackBarMax.Value;
            }
        }

        /// <summary>
        /// trackBarMax bottoms out at 1, so the pushed left value max-1 never drops below 0; its
        /// dudMin index is arrLength-2-min.
        /// </summary>
        private void trackBarMax_Scroll(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            dudMax.Text = trackBarMax.Value.ToString();
            if (trackBarMax.Value <= trackBarMin.Value)
            {
                trackBarMin.Value = trackBarMax.Value - 1;
                dudMin.SelectedIndex = arrLength - 1 - 1 - trackBarMin.Value;
            }
        }

        /// <summary>
        /// With the right threshold at 100, typing 150 clamps to 99, empty text resets the left
        /// threshold to 0, and non-numeric text changes nothing.
        /// </summary>
        private void dudMin_SelectedItemChanged(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            int minValue;
            if (dudMin.Text == "")
            {
                trackBarMin.Value = 0;
            }
            else if (!int.TryParse(dudMin.Text, out minValue))
            {
                return;
            }
            else if (minValue >= trackBarMax.Value)
            {
                dudMin.Text = (trackBarMax.Value - 1).ToString();
                trackBarMin.Value = Convert.ToInt32(dudMin.Text);

            }
            else
            {
                trackBarMin.Value = minValue;
            }

            // Selecting the matching list entry, by the descending index rule from
            // InitialControls, keeps the box on an item that agrees with the track bar.
            dudMin.SelectedIndex = arrLength - 2 - trackBarMin.Value;

            this.renderMap.ThresLeft = trackBarMin.Value;//更改左阈值

            if (OnTFUpdate != null)
            {
                OnTFUpdate(null, null);
            }
        }

        /// <summary>
        /// Only digits and Backspace (character code 8) reach the box; every other key is marked
        /// handled and dropped.
        /// </summary>
        private void dudMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (8 == e.KeyChar))
            {
                e.Handled = false; //信息来源于键盘，且键入的键是数字或BackSpace键
            }
        }

        /// <summary>
        /// Unlike dudMin this also caps values above trackBarMax.Maximum, and any parse error or
        /// out-of-range assignment lands in the catch, leaving renderMap and subscribers untouched;
        /// with a maximum of 255 and left at 40, "30" becomes 41 and "999" becomes 255.
        /// </summary>
        private void dudMax_SelectedItemChanged(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            try
            {
                if (dudMax.Text == "")
                {
                    trackBarMax.Value = 1;
                }
                else if (int.Parse(dudMax.Text) <= trackBarMin.Value)
                {
                    dudMax.Text = (trackBarMin.Value + 1).ToString();
                    trackBarMax.Value = Convert.ToInt32(dudMax.Text);

                }
                else if (int.Parse(dudMax.Text) > trackBarMax.Maximum)
                {
                    dudMax.Text = trackBarMax.Maximum.ToString();
                    trackBarMax.Value = trackBarMax.Maximum;

                }
                else
                {
                    trackBarMax.Value = Convert.ToInt32(dudMax.Text);
                }

                dudMax.SelectedIndex = arrLength - 1 - trackBarMax.Value;  
            }
            catch
            {
                return;
            }

            this.renderMap.ThresRight = trackBarMax.Value;//更改右阈值

            if (OnTFUpdate != null)
            {
                OnTFUpdate(null, null);
            }
        }

        private void dudMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            // Same filtering as dudMin_KeyPress: digits and Backspace pass, all other keys are
            // swallowed.
            e.Handled = true;//不响应任何键盘事件
            int length = dudMax.Text.Length;//动态域文本长度
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (8 == e.KeyChar))
            {
                e.Handled = false; //信息来源于键盘，且键入的键是数字或BackSpace键
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            // Saving needs both an OK result and a name delivered through OnSave.
            frmSave.TabName = TabStyle.Null;
            frmSave.ShowDialog();
            if (frmSave.DialogResult != DialogResult.OK ||strStateName==null)//保存传递函数
            {
                return;
            }

            //“保存”操作之前，应判断TfState文件夹是否存在，若不存在则创建
            string path = Application.StartupPath + "\\TFState";
            //利用IO类判断文件夹是否存在，不存在的话创建相应文件夹
            if (!System.IO.Directory.Exists(path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception err)
                {
                    MessageBox.Show(string.Format(Properties.Resources.tsbSave_Click_createDirError, path, err.Message));
                    return;                    
                }
            }
            
            //Xml文档对象，用来保存ColorMap预设命名
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(this.strXml);//加载Xml文件
            XmlNode emt = xDoc.DocumentElement;//获取而根元素
            // An existing state with the same name is removed first, deletable or not, so saving
            // overwrites it.
            for (int i = 0, length = emt.ChildNodes.Count; i < length; i++)
            {
                if (emt.ChildNodes[i].Attributes["Name"].Value == strStateName)
                {
                    emt.RemoveChild(emt.ChildNodes[i]);//存在return等会报错
                    break;
                }
            }
            // The replacement is always marked Deletable="True", even when the removed state was
            // not.
            XmlElement xe = xDoc.CreateElement("state");//建1级节点
            xe.SetAttribute("Name", strStateName);//设置传递函数名称
            xe.SetAttribute("IsZoom", isZoom.ToString());//设置速度/伽玛模式
            xe.SetAttribute("ThresLeft", trackBarMin.Value.ToString());//设置左阈值
            xe.SetAttribute("ThresRight", trackBarMax.Value.ToString());//设置右阈值
            // Numbers are written in the current culture's format, matching Convert.ToSingle when
            // LoadXml reads them back.
            xe.SetAttribute("Stretch", stretch.ToString());//设置拉伸值
            xe.SetAttribute("IsAlign", this.renderMap.IsAlign.ToString());//是否用函数
            xe.SetAttribute("Deletable", "True");//“Default”和“Zoom”不可被删除
            // ChildNodes.Item(1) is taken as the root element, which holds when the file opens
            // with an XML declaration followed by the root.
            xDoc.ChildNodes.Item(1).AppendChild(xe);//添加节点
            listPointData = this.renderMap.ListPointData;//从控制类获取点数据
            for (int i = 0; i < listPointData.Count; i++)
            {
                xe = xDoc.CreateElement("Point");//2级节点
                xe.SetAttribute("Red", listPointData[i].Red.ToString());
                xe.SetAttribute("Green", listPointData[i].Green.ToString());
                xe.SetAttribute("Blue", listPointData[i].Blue.ToString());
                xe.SetAttribute("Alpha", listPointData[i].Alpha.ToString());//透明值
                xe.SetAttribute("Position", listPointData[i].Position.ToString());
                // LastChild is the state just appended, so points nest under it in list order.
                xDoc.ChildNodes.Item(1).LastChild.AppendChild(xe);
            }
            xDoc.Save(this.strXml);//保存Xml文件
            // In load mode the rebuilt list selects the saved name, which loads it back through
            // tscbLoad_SelectedIndexChanged.
            UpdateTscbLoad();//刷新下拉框
        }

        private void tscbLoad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono raises this with nothing selected when the selected item is removed.
            if (tscbLoad.SelectedItem == null)
            {
                return;
            }
            if (isLoad)//在读取模式下
            {
                try
                {
                    // A missing attribute, bad number or threshold outside the track bar range
                    // thrown during loading or SetControls all end in the catch below.
                    LoadXml(tscbLoad.SelectedItem.ToString());//从Xml预设中加载传递函数
                    SetControls();//修改界面实现控件
                    // Subscribers are notified only when present; a load failure makes the catch
                    // reload the default state.
                    if (OnTFUpdate != null)
                    {
                        OnTFUpdate(null, null);//该事件会刷新颜色显示，并通知外部窗口刷新数据
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.tscbLoad_SelectedIndexChanged_loadStateFail);
                    LoadXml(_defaultStateName);
                    SetControls();//修改界面实现控件
                    if (OnTFUpdate != null)
                    {
                        OnTFUpdate(null, null);
                    }
                }
            }
            else//“删除”模式
            {
                // The chosen name is passed to the confirmation form, and deletion proceeds only
                // when its DialogResult is OK afterwards.
                frmAssureDel.Show(tscbLoad.SelectedItem.ToString());//弹出窗体提示具体信息
                if (frmAssureDel.DialogResult != DialogResult.OK)//如果不确认
                {
                    return;
                }
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(this.strXml);//加载Xml文件
                XmlNode emt = xDoc.DocumentElement;//获取而根元素
                // Only the first node with the chosen name is removed, together with its combo
                // item; the file is saved even when nothing matched.
                for (int i = emt.ChildNodes.Count, j = 0; j < i; j++)
                {
                    if (emt.ChildNodes[j].Attributes["Name"].Value == tscbLoad.SelectedItem.ToString())
                    {
                        emt.RemoveChild(emt.ChildNodes[j]);//删除相应节点
                        tscbLoad.Items.Remove(tscbLoad.SelectedItem);
                        break;
                    }
                }
                xDoc.Save(this.strXml);//保存Xml文件
            }
        }

        /// <summary>
        /// The flipped flag lasts until the next LoadXml reads IsZoom from a state; tsbSave_Click
        /// writes the current value.
        /// </summary>
        private void tsbChangeZoomStyle_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }

            isZoom = !isZoom;
            if (isZoom)
            {
                tsbChangeZoomStyle.Text = Properties.Resources.tsbChangeZoomStyle_Click_exitZoomMode;
            }
            else
            {
                tsbChangeZoomStyle.Text = Properties.Resources.tsbChangeZoomStyle_Click_enterZoomMode;
            }

            this.renderMap.IsZoom = isZoom;
        }

        private void ControlMap_Load(object sender, EventArgs e)
        {
            timerUpdate.Start();
        }

        /// <summary>
        /// Entering align mode requires confirming the dialog, then reloads Default, takes its
        /// IsAlign value from the file and returns the combo box to load mode; leaving it only
        /// clears the flag on renderMap.
        /// </summary>
        private void tsbtnAlign_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            if (isAlign == false)
            {
                formNotCompatible.ShowDialog(this);
                if (formNotCompatible.DialogResult == DialogResult.OK)
                {
                    LoadXml(_defaultStateName);
                    isLoad = true;
                    tsbtnLoadOrDelete.Text = Properties.Resources.loadLabel;
                    UpdateTscbLoad();
                    if (OnTFUpdate != null)
                    {
                        OnTFUpdate(null, null);
                    }
                    // This replaces the label LoadXml chose from the file's IsAlign value.
                    tsbtnAlign.Text = Properties.Resources.exitLineMode;
                }
                else
                {
                    return;
                }
            }
            else
            {
                isAlign = !isAlign;
                this.renderMap.IsAlign = isAlign;
                tsbtnAlign.Text = Properties.Resources.enterLineMode;
            }
        }

        private void trackBarMin_Enter(object sender, EventArgs e)
        {
            // While renderMap is being disposed it is no longer a child, and focus stays.
            if (this.Contains(renderMap)) this.ActiveControl = renderMap;
        }

        /// <summary>
        /// Same redirect as trackBarMin_Enter: focus moves to renderMap as soon as the track bar is
        /// entered.
        /// </summary>
        private void trackBarMax_Enter(object sender, EventArgs e)
        {
            if (this.Contains(renderMap)) this.ActiveControl = renderMap;
        }

        /// <summary>
        /// Works even before initialization, and rebuilds the list from the file itself instead of
        /// calling UpdateTscbLoad, so load mode leaves nothing selected.
        /// </summary>
        private void tsbtnLoadOrDelete_Click(object sender, EventArgs e)
        {
            isLoad = !isLoad;
            if (isLoad)//如果是加载模式
            {
                tsbtnLoadOrDelete.Text = Properties.Resources.loadLabel;
                //考虑TfState文件夹是否存在
                if (!System.IO.File.Exists(Application.StartupPath + "\\TFState\\MapStates.xml"))
                {
                    MessageBox.Show(Properties.Resources.cannotFindXml);
                    return;//没有预设传递函数
                }
                this.tscbLoad.Items.Clear();//清空复合窗口列表项
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(this.strXml);//加载Xml文件
                XmlElement emt = xDoc.DocumentElement;//获取而根元素
                for (int i = 0; i < emt.ChildNodes.Count; i++)
                {
                    this.tscbLoad.Items.Add(emt.ChildNodes[i].Attributes["Name"].Value);//添加传递函数项
                }
            }
            else//删除模式
            {
                tsbtnLoadOrDelete.Text = Properties.Resources.tsbtnLoadOrDelete_Click_delLabel;
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(this.strXml);//加载Xml文件
                XmlElement emt = xDoc.DocumentElement;//获取而根元素
                // Walks backwards so each removal does not shift indices still to be checked; this
                // relies on the combo list mirroring the file's node order, as the load-mode list
                // does.
                for (int i = emt.ChildNodes.Count - 1; i >= 0; i--)
                {
                    if (emt.ChildNodes[i].Attributes["Deletable"].Value=="False")
                    {
                        tscbLoad.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Giving renderMap focus on entry lets it receive keyboard input without a click.
        /// </summary>
        private void renderMap_MouseEnter(object sender, EventArgs e)
        {
            renderMap.Focus();
        }

        /// <summary>
        /// Leaving the tool strip returns focus to renderMap, in the same way as entering renderMap
        /// does.
        /// </summary>
        private void toolStrip1_MouseLeave(object sender, EventArgs e)
        {
            renderMap.Focus();
        }
    }
}
