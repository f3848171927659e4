/*
 * Hosts a RenderRamp drawing area and keeps its low and high thresholds, gamma, stretch and zoom
 * mode in step with two trackbars, two up-down lists, a gamma slider and a toolstrip. Setting
 * ArrayBackground is the entry point: it records the array length, loads the "Default" state from
 * the RampStates.xml file under the startup folder, builds the controls and sets isInitialized,
 * and until then nearly every handler returns at once. Named states are stored per tab as State
 * elements under the root child at index tabName, and are read by LoadXml and written by the save
 * and delete handlers. Changes made by the user are pushed into renderRamp and re-raised to the
 * host through OnTFUpdate, while a 20 ms timer repaints the drawing area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Transfer.Properties;

namespace Transfer
{
    /// <summary>
    /// 可视化的拉幕技术
    /// 在用户主界面中使用
    /// </summary>
    public partial class ControlRamp : UserControl
    {
        #region 域属性定义

        TabStyle tabName;           // tab页的名称
        float stretch;              // 控件中控制区域的相对窗体的斜率
        bool isZoom;                // 是否进行放大模式
        string strXml;              // XML文件
        /// <summary>
        /// Left threshold in array-index units; the controls keep it within 0..arrLength-2 and
        /// below thresRight.
        /// </summary>
        int thresLeft;              // 阈值左
        /// <summary>
        /// Right threshold, kept within 1..arrLength-1 and above thresLeft.
        /// </summary>
        int thresRight;             // 阈值右
        float gamma;                // 伽玛函数
        /// <summary>
        /// Length of the background array; the slider maxima and the up-down lists are built from
        /// it.
        /// </summary>
        int arrLength;              // 数组的长度
        /// <summary>
        /// Name of the state last loaded or chosen in the save dialog; it is also the state that is
        /// overwritten on save.
        /// </summary>
        string strStateName;        // 具体状态的名称
        /// <summary>
        /// Becomes true only at the end of the ArrayBackground setter; the guards in the handlers
        /// read it so that nothing touches the XML file or renderRamp before a background exists.
        /// </summary>
        bool isInitialized = false; // 默认没有经过初始化

        /// <summary>
        /// A single save dialog is reused for every save; its TabName and StrXml are set from this
        /// control.
        /// </summary>
        FormSave frmSave = new FormSave();                  // 保存窗体
        FormAssureDelete frmAssureDel = new FormAssureDelete();

        // 控制该控件是否为加载模式
        // true：加载模式 false：删除模式
        bool isLoad = true; 
        
        #endregion

        #region 构造函数
        /// <summary>
        /// 可视化的拉幕技术
        /// </summary>
        public ControlRamp()
        {
            // Must run first, because the event hookups and the MouseMove loop below need the
            // child controls it creates.
            InitializeComponent();

            this.renderRamp.OnTFUpdate += new EventHandler(renderRamp_OnTFUpdate);

            frmSave.OnSave += new DelegateSave(frmSave_OnSave);

            // Points the save dialog at the same file that ArrayBackground later puts into strXml.
            frmSave.StrXml = System.Windows.Forms.Application.StartupPath + "\\TFState\\RampStates.xml";


            // Only direct children are covered (renderRamp, the panels and the toolstrip);
            // controls nested inside the panels get no MouseMove hook here.
            foreach (Control item in this.Controls)
            {
                item.MouseMove += new MouseEventHandler(Control_MouseMove);
            }
        }
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            // Takes focus as soon as the mouse moves over a child, so keyboard input goes to this
            // control without a click.
            this.Focus();
        } 
        #endregion

        #region 事件以及外界可访问属性的定义
        /// <summary>
        /// 转换函数更新时触发的事件
        /// </summary>
        public event EventHandler OnTFUpdate;
        /// <summary>
        /// 绘制区区域的更新事件对应的响应函数
        /// 如果图像更新事件不为空
        /// <para>则引发其含参数的图像更新事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void renderRamp_OnTFUpdate(object sender, EventArgs e)
        {
            // Forwards the drawing area's update with null sender and arguments, so subscribers
            // must not rely on either.
            if (OnTFUpdate != null)
            {
                OnTFUpdate(null, null);
            }
        }
        /// <summary>
        /// 所在tab页的名称
        /// </summary>
        public TabStyle TabName
        {
            set
            {
                // Converted to an int, this value picks the tab node in the XML file, so it should
                // be set before ArrayBackground; until then the enum's default (zero) selects the
                // first node.
                tabName = value;
                frmSave.TabName = value;
            }
        }
        #endregion 

        #region 关于对比度以及亮度的计算属性,控件来自绘制区
        /// <summary>
        /// 对比度
        /// </summary>
        public int Contrast
        {
            // Read straight from renderRamp; this control keeps no copy of contrast, brightness,
            // gamma or the table.
            get { return renderRamp.Contrast; }
        }
        /// <summary>
        /// 亮度
        /// </summary>
        public int BrightNess
        {
            get { return renderRamp.Brightness; }
        }
        public float Gamma
        {
            get
            {
                return renderRamp.Gamma;
            }
        }
        /// <summary>
        /// 转换数组
        /// </summary>
        public ushort[] ArrayTab
        {
            get { return renderRamp.ArrayTab; }
        }
        /// <summary>
        /// 通过调用绘制区的参数设置函数来设置参数
        /// </summary>
        /// <param name="highLevel">最大亮度值</param>
        /// <param name="lowLevel">最小亮度值</param>
        public void SetParams(int highLevel, int lowLevel)
        {
            // Only forwards to renderRamp; the trackbars, up-down lists and the fields of this
            // control are left unchanged.
            renderRamp.SetParams(highLevel, lowLevel);
        }
        /// <summary>
        /// 设置伽玛函数
        /// </summary>
        /// <param name="gamma"></param>
        public void SetParams(float gamma)
        {
            renderRamp.SetParams(gamma);
        }
        #endregion

        #region 函数定义

        /// <summary>
        /// 根据外部设置设置控件的组态,在开始设置的情况下
        /// 我们任务调用该函数设置控件时认为是开始设置还是该控件被
        /// 加载自张量底片数据的情况
        /// </summary>
        private void InitialControls()
        {
            // The lists are cleared before being rebuilt, so calling this again after a new
            // background does not pile up duplicate items.
            dudMin.Items.Clear();
            dudMax.Items.Clear();

            // The low slider stops one below the high slider's top so there is always room for
            // thresRight > thresLeft; with arrLength 4096 the maxima are 4094 and 4095.
            trackBarMin.Maximum = arrLength - 2;
            trackBarMax.Maximum = arrLength - 1;
            // Both lists are filled in descending order: dudMin holds arrLength-2 down to 0 and
            // dudMax holds arrLength-1 down to 1, so value v sits at index arrLength-2-v and
            // arrLength-1-v respectively, which the handlers below rely on.
            for (int i = 0; i < arrLength - 1; i++)
            {
                dudMin.Items.Add(arrLength - 2 - i);
                dudMax.Items.Add(arrLength - 1 - i);
            }


            SetControls();
        }
        /// <summary>
        /// 对控件的设置
        /// </summary>
        private void SetControls()
        {
            // TrackBar.Value throws if it is outside Minimum..Maximum, so the loaded thresholds
            // must fit the ranges set in InitialControls.
            trackBarMin.Value = thresLeft;
            trackBarMax.Value = thresRight;
            renderRamp.ThresLeft = thresLeft;
            renderRamp.ThresRight = thresRight;
            dudMin.Text = thresLeft.ToString();
            dudMax.Text = thresRight.ToString();

            // 设置伽玛对应的伽玛Label以及trackbar
            if (gamma <= 1)
            {
                trackBarGamma.Value = Convert.ToInt32(gamma * 50);
            }
            else
            {
                trackBarGamma.Value = Convert.ToInt32((gamma - 1) * 50 / 9 + 50);
            }
            // Formatted to one decimal; the save handler later stores this label text as the Gamma
            // attribute.
            labelGamma.Text = gamma.ToString("F1");
        }
        /// <summary>
        /// 将控件复位到初始默认状态
        /// </summary>
        public void Reset()
        {
            // Before a background has been set there is no length or file path, so reset does
            // nothing.
            if (!isInitialized)  // 如果没有初始化
            {
                return;
            }
            // If no "Default" state is found, LoadXml only shows a message and the fields keep
            // their current values, which SetControls then reapplies.
            LoadXml("Default");  // 设置最基本状态
            SetControls();       // 更新控件
            // Reset always returns to load mode, so the button text and isLoad are forced back
            // together.
            tsbtnLoadOrDelete.Text = Properties.Resources.loadLabel;
            isLoad = true;       // 最原始的情况是加载状态
            strStateName = "Default";
            // With isLoad true this fills the combo box and selects "Default"; selecting an item
            // raises tscbLoad_SelectedIndexChanged, which loads that state once more.
            UpdateTscbLoad();    // 加载tsbtnLoad
        }
        #endregion

        #region 用于加载参数以及保存参数的XML文件

        /// <summary>
        /// 从XML文件中加载参数
        /// </summary>
        /// <param name="strStateName"></param>
        private void LoadXml(string strStateName)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(this.strXml);

            XmlElement xEle = xDoc.DocumentElement;
            XmlNode xNode;
            // Each direct child of the root element holds the states of one tab, picked by
            // position rather than by name.
            xNode = xDoc.DocumentElement.ChildNodes[Convert.ToInt32(tabName)];

            int num = -1;  // 用于保存状态的子项的ID
            // The first State whose Name attribute matches wins; later duplicates of the same name
            // are ignored.
            for (int i = 0, count = xNode.ChildNodes.Count; i < count; i++)
            {
                if (xNode.ChildNodes[i].Attributes["Name"].Value == strStateName)
                {
                    num = i;
                    break;
                }
            }
            // An unknown name leaves every field and renderRamp unchanged, apart from the message
            // box.
            if (num == -1)
            {
                MessageBox.Show(Properties.Resources.LoadXml_noMatchState);
                return;
            }

            xNode = xEle.ChildNodes[Convert.ToInt32(tabName)].ChildNodes[num];

            // Any text other than exactly "True" reads as not zoomed, which matches bool.ToString
            // used by the save handler.
            isZoom = xNode.Attributes["IsZoom"].Value == "True" ? true : false;
            thresLeft = Convert.ToInt32(xNode.Attributes["ThresLeft"].Value);
            thresRight = Convert.ToInt32(xNode.Attributes["ThresRight"].Value);
            stretch = Convert.ToSingle(xNode.Attributes["Stretch"].Value);
            gamma = Convert.ToSingle(xNode.Attributes["Gamma"].Value);

            // Read as float and then rounded to the nearest int with ties to even, so "127.5"
            // gives 128 and "126.5" gives 126.
            int highLevel = Convert.ToInt32(Convert.ToSingle(xNode.Attributes["HighLevel"].Value));
            int lowLevel = Convert.ToInt32(Convert.ToSingle(xNode.Attributes["LowLevel"].Value));
            // All loaded values reach renderRamp in one call; the trackbars and labels are updated
            // later by SetControls.
            renderRamp.SetParams(isZoom, thresLeft, thresRight, stretch, highLevel, lowLevel, gamma);
        }
        /// <summary>
        /// 要进行拉幕的背景为
        /// </summary>
        public int[] ArrayBackground
        {
            set
            {
                // Setting a new background rebuilds the whole control: length, saved states,
                // slider ranges and the combo box.
                renderRamp.ArrayBackground = value;
                arrLength = value.Length;
                this.strXml = System.Windows.Forms.Application.StartupPath + "\\TFState\\RampStates.xml";

                // Every new background starts from the "Default" state, dropping whatever state
                // was loaded before.
                strStateName = "Default";
                LoadXml(strStateName);
                // Re-applies the current size, presumably so the drawing area can lay itself out
                // against the new array.
                renderRamp.SetSize(renderRamp.Width, renderRamp.Height);
                InitialControls();
                UpdateTscbLoad();
                // Set last, so the handlers fired by the setup steps above still see the control
                // as uninitialized and return early.
                isInitialized = true;
            }
        }
        #endregion

        #region 控件响应函数
        private void ControlRamp_Load(object sender, EventArgs e)
        {
            // The timer runs from load onward, but each tick only repaints once the control is
            // visible and initialized.
            this.timerUpdate.Start();
        }
        /// <summary>
        /// 保存窗体中对应的响应函数
        /// </summary>
        /// <param name="str"></param>
        void frmSave_OnSave(string str)
        {
            // Raised by the save dialog with the chosen name; the save handler returns without
            // writing if this was never set.
            strStateName = str;
        }
        /// <summary>
        /// 更新保存状态的comboxBox
        /// </summary>
        private void UpdateTscbLoad()
        {
            // When the file is missing the combo box keeps its old items and a message is shown.
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\TFState\\RampStates.xml"))
            {
                MessageBox.Show(Properties.Resources.cannotFindXml);
                return;
            }
            this.tscbLoad.Items.Clear();
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(strXml);
            XmlNode xNode;
            xNode = xDoc.DocumentElement.ChildNodes[Convert.ToInt32(tabName)];

            for (int i = 0, count = xNode.ChildNodes.Count; i < count; i++)
            {
                // In load mode every state is listed and the current one is selected; in delete
                // mode "Default" is left out so it cannot be deleted, and nothing is selected.
                if (isLoad)
                {
                    this.tscbLoad.Items.Add(xNode.ChildNodes[i].Attributes["Name"].Value);
                    if (xNode.ChildNodes[i].Attributes["Name"].Value == strStateName)
                    {
                        tscbLoad.SelectedIndex = i;
                    }
                }
                else // 删除模式时不加入默认状态
                {
                    if (xNode.ChildNodes[i].Attributes["Name"].Value != "Default")
                    {
                        tscbLoad.Items.Add(xNode.ChildNodes[i].Attributes["Name"].Value);
                    }
                }

            }
        }
        /// <summary>
        /// 定时界面调用,更新绘制区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // With a 20 ms interval this repaints about 50 times a second while the control is
            // shown.
            if (this.Visible && isInitialized)
            {
                this.renderRamp.Invalidate();
            }
        }

        private void renderRamp_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// TSB绘制区上方增加控件复用的斜率和原比例
        /// 增大斜率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnStretchPlus_Click(object sender, EventArgs e)
        {
            if (!isInitialized)  
            {
                return;
            }
            // Each click adds 0.2 while stretch is below 3, so starting from 1.0 it takes ten
            // clicks to reach the top.
            if (stretch < 3)
            {
                stretch += 0.2f;
            }
            else
            {
                return;
            }
            // Only the drawing area is told; the field is saved on the next save but not written
            // to the file now.
            renderRamp.Stretch = stretch;
        }
        /// <summary>
        /// TSB绘制区上方增加控件复用的斜率和原比例
        /// 减小斜率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnStretchDecrease_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            // Steps down by 0.2 until stretch reaches 1 or less, mirroring the increase button.
            if (stretch > 1)
            {
                stretch -= 0.2f;
            }
            else
            {
                return;
            }
            renderRamp.Stretch = stretch;
        }
        /// <summary>
        /// TSB绘制区上方增加控件
        /// 切换放大模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbChangeZoomStyle_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            // The button text names the action the next click will take, so it shows "exit" while
            // zoomed.
            isZoom = !isZoom;
            if (isZoom)
            {
                tsbChangeZoomStyle.Text = Properties.Resources.tsbChangeZoomStyle_Click_exitZoomMode;
            }
            else
            {
                tsbChangeZoomStyle.Text = Properties.Resources.tsbChangeZoomStyle_Click_enterZoomMode;
            }

            renderRamp.IsZoom = isZoom;
        }
        /// <summary>
        /// trackBar拖动时对应的响应函数,用于设置伽玛参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarGamma_Scroll(object sender, EventArgs e)
        {
            if(!isInitialized)
            {
                return;
            }
            float gamma;
            // Maps slider 5..100 to gamma in two linear pieces: 5..50 gives 0.1..1 and 50..100
            // gives 1..10; for example 75 gives (25/50)*9+1 = 5.5, which lets the lower half cover
            // fine values below 1.
            if (trackBarGamma.Value <= 50)
            {
                gamma = Convert.ToSingle(trackBarGamma.Value) / 50;
            }
            else
            {
                gamma = (Convert.ToSingle(trackBarGamma.Value) - 50) / 50 * 9 + 1;
            }

            // Unlike SetControls this writes the raw float plus two spaces, and that text is what
            // gets saved as Gamma.
            labelGamma.Text = gamma + "  ";
            renderRamp.SetParams(gamma);
            if (OnTFUpdate != null)
            {
                OnTFUpdate(null, null);
            }
        }

        /// <summary>
        /// 控件重比例和斜率复用的trackbar事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarMin_Scroll(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            else
            {
                // This handler only updates the up-down text and the high slider;
                // renderRamp.ThresLeft itself is assigned in dudMin_SelectedItemChanged.
                this.dudMin.Text = this.trackBarMin.Value.ToString();
                // Keeps the thresholds apart: if the low slider is dragged onto or past the high
                // one, the high one is pushed to low+1, e.g. low 4094 moves high to 4095, and
                // dudMax is moved to index arrLength-1-high.
                if (trackBarMin.Value >= trackBarMax.Value)
                {
                    trackBarMax.Value = trackBarMin.Value + 1;
                    dudMax.SelectedIndex = arrLength - 1 - trackBarMax.Value;
                }
            }
        }
        /// <summary>
        /// 控件重比例和斜率复用的trackbar事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarMax_Scroll(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            else
            {
                this.dudMax.Text = trackBarMax.Value.ToString();
                // Mirror of the low slider: dragging high onto or below low pushes low to high-1
                // and moves dudMin to index arrLength-2-low.
                if (trackBarMax.Value <= trackBarMin.Value)
                {
                    trackBarMin.Value = trackBarMax.Value - 1;
                    dudMin.SelectedIndex = arrLength - 1 - 1 - trackBarMin.Value;
                }
            }
        }
        /// <summary>
        /// 当选择的index发生变化时，响应该字段.
        /// <para/>判断dudMin中数值和最大值的相对关系
        /// <para/>如果dudMin中的值大于DudMax中的值，那么用DudMax中的值
        /// <para/>减1对其重新赋值，相当于强制转化成相对定制。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dudMin_SelectedItemChanged(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            // An empty box is treated as 0; otherwise the typed value is clamped to at most
            // trackBarMax.Value-1, so with high at 300 an entry of 500 becomes 299.
            if (dudMin.Text == "")
            {
                trackBarMin.Value = 0;          
            }
            else if (int.Parse(dudMin.Text) >= trackBarMax.Value)
            {
                dudMin.Text = (trackBarMax.Value - 1).ToString();
                trackBarMin.Value = Convert.ToInt32(dudMin.Text);
            }
            else
            {
                trackBarMin.Value = Convert.ToInt32(dudMin.Text);
            }
            // Moves the list selection onto the clamped value using the descending layout built in
            // InitialControls.
            dudMin.SelectedIndex = arrLength - 2 - trackBarMin.Value;
            this.renderRamp.ThresLeft = trackBarMin.Value;
            if (OnTFUpdate != null)
            {
                OnTFUpdate(null, null);
            }
        }
        /// <summary>
        /// 对dudMin控件做键盘响应限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dudMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            // Once initialized, only digits and backspace (char 8) reach the box; every other key
            // is marked handled and dropped.
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8))
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// 当选择的index发生变化时，响应该字段.
        /// <para/>判断dudMax中数值和最小值的相对关系
        /// <para/>如果dudMax中的值小于dudMin中的值，那么用dudMin中的值
        /// <para/>加1对其难度赋值，相当于强制转化成相对定制。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dudMax_SelectedItemChanged(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            try
            {
                // An empty box maps to 1; a value at or below low becomes low+1, and a value above
                // the slider maximum is clamped to that maximum.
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
            this.renderRamp.ThresRight = trackBarMax.Value;
            if (OnTFUpdate != null)
            {
                OnTFUpdate(null, null);
            }
        }
        /// <summary>
        /// 对dudMax控件做键盘响应限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dudMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8))
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// renderRamp所触发的鼠标按下事件对应的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void renderRamp_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 保存控件所处状态到XML文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            if (!isInitialized)
            {
                return;
            }
            // The dialog needs a concrete tab; when none was assigned it falls back to ThreeD.
            if (frmSave.TabName == TabStyle.Null)
            {
                frmSave.TabName = TabStyle.ThreeD;
            }
            frmSave.ShowDialog();

            if (frmSave.DialogResult != DialogResult.OK)
            {
                return;
            }
            else
            {
                // The save dialog reports its name through frmSave_OnSave; without one there is
                // nothing to save under.
                if (strStateName == null)
                {
                    return;
                }
            }
            string directoryPath = System.Windows.Forms.Application.StartupPath + "\\TFState";
            if (!System.IO.Directory.Exists(directoryPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(directoryPath);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(string.Format(Properties.Resources.tsbSave_Click_createDirError, directoryPath, exc.Message));
                    return;
                }
            }


            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(strXml);
            XmlNode xNode;
            xNode = xDoc.DocumentElement.ChildNodes[Convert.ToInt32(tabName)];


            // Saving under an existing name first removes that State, so a save overwrites instead
            // of adding a duplicate.
            for (int i = 0, count = xNode.ChildNodes.Count; i < count; i++)
            {
                if (xNode.ChildNodes[i].Attributes["Name"].Value == this.strStateName)
                {
                    xNode.RemoveChild(xNode.ChildNodes[i]);
                    break;
                }
            }
  
            XmlElement xElem1 = xDoc.CreateElement("State");
            xElem1.SetAttribute("Name", strStateName);
            xElem1.SetAttribute("IsZoom", isZoom.ToString());
            // The slider positions are written rather than the thresLeft and thresRight fields, so
            // what is saved is what the user currently sees.
            xElem1.SetAttribute("ThresLeft", trackBarMin.Value.ToString());
            xElem1.SetAttribute("ThresRight", trackBarMax.Value.ToString());
            xElem1.SetAttribute("Stretch", stretch.ToString());
            xElem1.SetAttribute("Gamma", labelGamma.Text);
            xElem1.SetAttribute("HighLevel", (renderRamp.HighLevel).ToString());
            xElem1.SetAttribute("LowLevel", (renderRamp.LowLevel).ToString());

            // The new State is appended at the end of the tab node, so an overwritten state moves
            // to the bottom of the list.
            xDoc.DocumentElement.ChildNodes[Convert.ToInt32(tabName)].AppendChild(xElem1);
            xDoc.Save(this.strXml);

            // Rebuilds the combo box so the new name appears and, in load mode, is selected.
            UpdateTscbLoad();
        }
        /// <summary>
        /// tscbLoad所触发的事件对应的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tscbLoad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono raises this with nothing selected when the selected item is removed.
            if (tscbLoad.SelectedItem == null)
            {
                return;
            }
            //////////////// 加载模式 //////////////////
            if (isLoad)
            {
                // If the chosen state cannot be read, the control falls back to "Default" after a
                // message, so the user is never left with half-applied values.
                try
                {
                    LoadXml(tscbLoad.SelectedItem.ToString());
                    SetControls();
                    if (OnTFUpdate != null)
                    {
                        OnTFUpdate(null, null);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.tscbLoad_SelectedIndexChanged_loadStateFail);
                    LoadXml("Default");
                    SetControls();
                    if (OnTFUpdate != null)
                    {
                        OnTFUpdate(null, null);
                    }
                }

            }
            //////////////// 删除模式 //////////////////
            else
            {
                // Deletion only happens when the confirm dialog leaves DialogResult OK; the combo
                // box item is removed together with the XML node.
                frmAssureDel.Show(tscbLoad.SelectedItem.ToString());
                if (frmAssureDel.DialogResult == DialogResult.OK)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(strXml);
                    XmlNode xNode;
                    xNode = xDoc.DocumentElement.ChildNodes[Convert.ToInt32(tabName)];
                    for (int i = 0, count = xNode.ChildNodes.Count; i < count; i++)
                    {
                        if (xNode.ChildNodes[i].Attributes["Name"].Value == tscbLoad.SelectedItem.ToString())
                        {
                            xNode.RemoveChild(xNode.ChildNodes[i]);
                            tscbLoad.Items.Remove(tscbLoad.SelectedItem);
                            break;
                        }
                    }
                    // The file is saved even when no matching node was found, which leaves its
                    // content unchanged.
                    xDoc.Save(this.strXml);
                }
            }
        }

        private void trackBarMin_Enter(object sender, EventArgs e)
        {
            // Focus is moved off the trackbars and onto the render area as soon as one of them is
            // entered. While renderRamp is being disposed it is no longer a child, and focus stays.
            if (this.Contains(renderRamp)) this.ActiveControl = renderRamp;
        }

        private void trackBarMax_Enter(object sender, EventArgs e)
        {
            // Same focus hand-off as for the low slider.
            if (this.Contains(renderRamp)) this.ActiveControl = renderRamp;
        }
        /// <summary>
        /// 加载模式还是删除模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnLoadOrDelete_Click(object sender, EventArgs e)
        {
            // The flag flips first, so the branches below set up the mode that was just entered.
            isLoad = !isLoad;

            if (isLoad)    // 加载模式
            {
                tsbtnLoadOrDelete.Text = Properties.Resources.loadLabel;
                // Returning here leaves the control in load mode with the old list items still in
                // place.
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\TFState\\RampStates.xml"))
                {
                    MessageBox.Show(Properties.Resources.cannotFindXml);
                    return;
                }
                this.tscbLoad.Items.Clear();
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strXml);
                XmlNode xNode;
                xNode = xDoc.DocumentElement.ChildNodes[Convert.ToInt32(tabName)];
                // Unlike UpdateTscbLoad this lists every state but selects none, so switching
                // modes never triggers a load.
                for (int i = 0, count = xNode.ChildNodes.Count; i < count; i++)
                {
                    this.tscbLoad.Items.Add(xNode.ChildNodes[i].Attributes["Name"].Value);
                }
            }
            else  // 删除模式
            {
                tsbtnLoadOrDelete.Text = Properties.Resources.tsbtnLoadOrDelete_Click_delLabel;

                // In delete mode the list is trimmed from its current items instead of re-read
                // from the file.
                for (int i = 0; i < tscbLoad.Items.Count; i++)
                {
                    if (tscbLoad.Items[i].ToString() == "Default")
                    {
                        tscbLoad.Items.RemoveAt(i);
                    }
                }
            }
        }

        private void renderRamp_MouseEnter(object sender, EventArgs e)
        {
           // Gives the drawing area keyboard focus as soon as the mouse is over it.
           renderRamp.Focus();
        }

        private void tscbLoad_MouseLeave(object sender, EventArgs e)
        {
            // Moving off the combo box returns focus to the drawing area, so key presses no longer
            // change the selected state.
            renderRamp.Focus();
        }

        #endregion
    
    }
}
