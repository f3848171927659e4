/*
 * Maintains an editable transfer curve: a list of keys, each with a Position and an Alpha on a
 * 0–4095 scale and an RGB colour, drawn as a polyline with coloured dots inside a rectangle inset
 * by margin. Mouse handlers pick, add, drag, recolour and delete keys and raise OnTFUpdate. Render
 * sets the visible range (the full axis, or the reserve window when zoomed), and both drawing and
 * pixel-to-position mapping use that range. With IsAlign set, keys 1 and Count-2 are the ends of a
 * straight ramp, the inner keys keep the fractional places stored by RememberScale, SetParams lays
 * the ramp from two levels, and Contrast and Brightness read it back. Intensity and Colors export
 * matching position and RGBA arrays clipped to the reserve window; Colors reads counts that
 * Intensity leaves in fields, so Intensity must be read first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Transfer
{
    /// <summary>
    /// Index 0 and Count-1 are the end keys: free-mode drags change only their Alpha, align-mode
    /// drags leave them where they are, and the context menu hides Delete for them.
    /// </summary>
    class TransMapPoints : TransPoints
    {
        #region << Constructor >>
        /// <summary>
        /// initialize the instance of transfer box
        /// </summary>
        public TransMapPoints()
        {
            // The menu and dialog are built once here; both menu items act on whatever key
            // intChoose names at the moment they are clicked.
            this.cmsRightMouse = new System.Windows.Forms.ContextMenuStrip();
            this.tsmiChangeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cdMap = new System.Windows.Forms.ColorDialog();

            this.cmsRightMouse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChangeColor,
            this.tsmiDelete});
            this.cmsRightMouse.Name = "contextMenuStrip1";
            this.cmsRightMouse.Size = new System.Drawing.Size(193, 48);
            // 
            // tsmiChangeColor
            // 
            this.tsmiChangeColor.Name = "tsmiChangeColor";
            this.tsmiChangeColor.Size = new System.Drawing.Size(192, 22);
            this.tsmiChangeColor.Text = "change color of key";
            this.tsmiChangeColor.Click += new System.EventHandler(this.tsmiChangeColor_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(192, 22);
            this.tsmiDelete.Text = "delete the key";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // colorDialog
            // 
            this.cdMap.FullOpen = true;
            // Red is only the first preset; the same dialog instance is reused by the menu and by
            // double-click, so after an OK its Color holds the last chosen colour.
            this.cdMap.Color = Color.Red;
        }

        /// <summary>
        /// Recolours the key picked by the last mouse-down with the dialog's R, G and B only, so
        /// the key's Alpha (its height on the plot) is unchanged; OnTFUpdate is raised with null
        /// arguments, and only when the dialog returns OK.
        /// </summary>
        private void tsmiChangeColor_Click(object sender,EventArgs e)
        {
            if (this.cdMap.ShowDialog() == DialogResult.OK)
            {
                this.listPointData[intChoose].Red = cdMap.Color.R;
                this.listPointData[intChoose].Green = cdMap.Color.G;
                this.listPointData[intChoose].Blue = cdMap.Color.B;
                OnTFUpdate(null, null);
            }
        }

        /// <summary>
        /// Removes the picked key; OnMouseDown hides this item for the end keys, and in align mode
        /// also for the ramp ends. In align mode the number of inner keys changes, so listScale is
        /// rebuilt to keep its entry i-2 paired with key i.
        /// </summary>
        private void tsmiDelete_Click(object sender,EventArgs e)
        {
            this.listPointData.RemoveAt(intChoose);
            if (this.isAlign)
            {
                RememberScale();
            }
            OnTFUpdate(null, null);
        }

        #endregion

        #region << Properties >>
        /// <summary>
        /// False gives free editing; true gives ramp editing, where keys 1 and Count-2 bound a
        /// straight line that the inner keys follow. Setting it does not rebuild listScale; that is
        /// done by ListPointData, by adding, by deleting in align mode and by align-mode drags.
        /// </summary>
        public bool IsAlign
        {
            get { return this.isAlign; }
            set { this.isAlign = value; }
        }

        /// <summary>
        /// Keys kept in ascending Position order; Alpha is the key's height on the same 0–4095
        /// scale and Red, Green and Blue its colour. SortMapList places new keys, and drags keep
        /// the order.
        /// </summary>
        private List<PointData> listPointData = new List<PointData>();
        /// <summary>
        /// In align mode, the fractional place of each inner key 2..Count-3 between key 1 and key
        /// Count-2, filled by RememberScale; entry i-2 belongs to key i.
        /// </summary>
        private List<float> listScale = new List<float>();
        /// <summary>
        /// Stores the drawing width and sets the x of the four inset corner points from the margin
        /// value current at the call; for example, width 400 with margin 10 puts the left corners
        /// at 10 and the right ones at 390.
        /// </summary>
        public int RenderWidth
        {
            set
            {
                this.renderWidth = value;
                this.pointFleftUp.X = margin;
                this.pointFLeftDown.X = margin;
                this.pointFRightUp.X = value - margin;
                this.pointFRightDown.X = value - margin;
            }
        }

        /// <summary>
        /// Same as RenderWidth for the vertical axis: the top corners get y = margin and the bottom
        /// corners get y = height - margin.
        /// </summary>
        public int RenderHeight
        {
            set
            {
                this.renderHeight = value;
                this.pointFleftUp.Y = margin;
                this.pointFRightUp.Y = margin;
                this.pointFLeftDown.Y = value - margin;
                this.pointFRightDown.Y = value - margin;
            }
        }

        /// <summary>
        /// Replaces the key list by reference and rebuilds listScale from the new list's keys 1 and
        /// Count-2; with four or fewer keys the loop in RememberScale does not run and listScale
        /// stays empty.
        /// </summary>
        public List<PointData> ListPointData
        {
            get { return this.listPointData; }
            set
            {
                this.listPointData = value;
                RememberScale();
            }
        }

        /// <summary>
        /// Horizontal span of the ramp (keys 1 and Count-2) scaled to a full 4095 rise. Example
        /// after SetParams(3000, 1000): key 1 is at (1000, 0) and key Count-2 at (3000, 4095), so
        /// the first branch gives 2000*4095/4095 = 2000.
        /// </summary>
        private float Width
        {
            get
            {
                float width;
                if (listPointData[1].Position > 0)
                {
                    width = (listPointData[this.listPointData.Count - 2 ].Position
                        - listPointData[1].Position) * 4095 / (listPointData[this.listPointData.Count - 2].Alpha
                        - listPointData[1].Alpha);
                }
                else
                {
                    // Used when the ramp starts at Position 0 with a raised Alpha. Example after
                    // SetParams(2000, -1000): key 1 is at (0, 1365) and key Count-2 at (2000,
                    // 4095), so the result is 2000*4095/2730 = 3000.
                    width = (listPointData[this.listPointData.Count - 2].Position
                        - listPointData[1].Position) * listPointData[this.listPointData.Count - 2].Alpha /
                        (this.listPointData[this.listPointData.Count - 2].Alpha - listPointData[1].Alpha);
                }
                return width;
            }
        }

        public int Contrast
        {
            get
            {
                // Slope expressed as an angle in degrees: Width 2000 gives atan(2.048) ≈ 63.98°,
                // so 64. Width is a float, so a zero Width gives an infinite ratio, 90°, which the
                // branch below caps at 89.
                double angle = (Math.Atan(4096 / Width) / Math.PI) * 180;
                int contrast;
                if (angle > 89)
                {
                    contrast = 89;
                }
                else
                {
                    contrast = Convert.ToInt32(angle);
                    // A very wide ramp rounds to 0°, and that is raised to 1, so a non-negative
                    // angle always lands in 1..89.
                    if (contrast == 0)
                        contrast += 1;
                }
                return contrast;
            }
        }

        /// <summary>
        /// Position of the ramp's middle, rounded and clamped to 0..4095. After SetParams(3000,
        /// 1000) the first branch gives 1000 + 2000/2 = 2000.
        /// </summary>
        public int Brightness
        {
            get
            {
                float center;
                if (listPointData[1].Position > 0)
                {
                    center = listPointData[1].Position + this.Width / 2;
                }
                else
                {
                    // Solves the ramp line for the Position where Alpha is 0 and adds half the
                    // width. With key 1 at (0, 1365) and key Count-2 at (2000, 4095) that is -1000
                    // + 1500 = 500.
                    center = (listPointData[this.listPointData.Count - 2].Position * listPointData[1].Alpha
                    - listPointData[1].Position * listPointData[this.listPointData.Count - 2].Alpha)
                    / (listPointData[1].Alpha - listPointData[this.listPointData.Count - 2].Alpha) + this.Width / 2;
                }
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour.
                int brightness = Convert.ToInt32(center);
                if (brightness > 4095)
                {
                    brightness = 4095;
                }
                else if (brightness < 0)
                {
                    brightness = 0;
                }
                return brightness;
            }
        }

        /// <summary>
        /// Positions for export, clipped to thresLeftReserve..thresRightReserve and made strictly
        /// increasing; Colors fills RGBA entries in the same order.
        /// </summary>
        public float[] Intensity
        {
            get
            {
                #region<<  record the first intensity that between thresLeftReserve and thresRightReserve>>
                // numOfFirst and sum are fields because Colors reads them to size and fill its
                // array in step with this one.
                numOfFirst = -1;
                sum = 0;//record the number of the points that between left and right
                // Only inner keys 1..Count-2 are tested; the end keys are written as the first and
                // last entries regardless. Because the list is sorted, the matching keys form one
                // run starting at numOfFirst, which the copy below relies on.
                for (int i = 1; i < listPointData.Count - 1; i++)
                {
                    if (listPointData[i].Position >= thresLeftReserve
                        && listPointData[i].Position <= thresRightReserve)
                    {
                        if (numOfFirst == -1)
                        {
                            numOfFirst = i;
                        }
                        sum++;
                    }
                }
                #endregion

                // Layout of the sum+6 entries: first key position, left threshold twice, the sum
                // inner positions, right threshold twice, last key position. Thresholds 1000 and
                // 3000 with inner keys at 500, 1500, 2000 and 3500 give sum 2 and [P0, 1000, 1000,
                // 1500, 2000, 3000, 3000, Plast].
                float[] data = new float[sum + 6];

                #region << initialize the arrays >>
                data[0] = listPointData[0].Position;

                data[1] = thresLeftReserve;
                data[2] = thresLeftReserve;

                if (numOfFirst != -1)
                {
                    for (int i = numOfFirst; i < numOfFirst + sum; i++)
                    {
                        data[i - numOfFirst + 3] = listPointData[i].Position;
                    }
                }

                data[sum + 6 - 3] = thresRightReserve;
                data[sum + 6 - 2] = thresRightReserve;

                data[sum + 6 - 1] = listPointData[listPointData.Count - 1].Position;
                #endregion

                #region<< solve the same number problem >>
                // Equal neighbours are pulled apart in 0.001 steps so that no two entries share a
                // position; the tests read the unmodified data array, so one run is handled as a
                // whole.
                float[] datatemp = new float[data.Length];
                datatemp[0] = data[0];
                for (int i = 1; i < data.Length; i++)
                {
                    if (data[i] == data[i - 1])
                    {
                        // Below 4094 the run is pushed upward: num counts the equal values ending
                        // at i, so 0, 0, 0 becomes 0, 0.001, 0.002.
                        if (data[i] < 4094.0f)
                        {
                            int num = 1;
                            for (int j = i; j > 1; j--)
                            {
                                if (data[j - 1] == data[j - 2])
                                {
                                    num++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            datatemp[i] = data[i] + 0.001f * num;
                        }
                        else
                        {
                            // Near the top the run is pushed downward instead, so no entry exceeds
                            // its original value; three 4095s become 4094.998, 4094.999, 4095 as
                            // each later i rewrites the entries before it.
                            datatemp[i] = data[i];
                            int num = 1;
                            for (int j = i; j > 1; j--)
                            {
                                if (data[j - 1] == data[j - 2])
                                {
                                    num++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            for (int j = 1; j < num + 1; j++)
                            {
                                datatemp[i - j] = data[i] - 0.001f * j;
                            }
                        }
                    }
                    else
                    {
                        datatemp[i] = data[i];
                    }
                }
                #endregion

                return datatemp;
            }
        }

        /// <summary>
        /// RGBA for each position that Intensity returns, four floats per entry, so entry k here
        /// colours position k there; sum and numOfFirst must come from an earlier read of
        /// Intensity.
        /// </summary>
        public float[] Colors
        {
            get
            {
                #region<< record the numbers of points before and after location >>
                // startPo ends as the last inner key wholly left of the window and endPo as the
                // first inner key wholly right of it. If none exist they stay at the end keys 0
                // and Count-1. With keys at 0, 500, 1500, 3500, 4095 and a window of 1000..3000
                // they become 1 and 3.
                int startPo = 0;
                int endPo = listPointData.Count - 1;
                for (int i = 1; i < listPointData.Count - 1; i++)
                {
                    if (Math.Ceiling(listPointData[i].Position) < thresLeftReserve)
                    {
                        startPo = i;
                    }
                    else if (Math.Floor(listPointData[i].Position) > thresRightReserve)
                    {
                        endPo = i;
                        break;
                    }
                }
                #endregion

                // Same entry count as Intensity's sum+6.
                float[] data = new float[(sum + 6) * 4];

                #region << first point >>
                // A window that starts above 0 makes the first entry transparent black; a window
                // starting at 0 keeps the first key's own colour and alpha.
                if (thresLeftReserve != 0)
                {
                    data[0] = Color.Black.R;
                    data[1] = Color.Black.G;
                    data[2] = Color.Black.B;
                    data[3] = 0;
                }
                else
                {
                    data[0] = listPointData[0].Red;
                    data[1] = listPointData[0].Green;
                    data[2] = listPointData[0].Blue;
                    data[3] = listPointData[0].Alpha;
                }
                #endregion

                #region << let the first three points be black dot line >>
                // Entries 1 and 2 share the left threshold position in Intensity: entry 1 is
                // transparent black and entry 2 carries the curve's colour at that position.
                data[4] = Color.Black.R;
                data[5] = Color.Black.G;
                data[6] = Color.Black.B;
                data[7] = 0;

                if (numOfFirst != -1)
                {
                    // Linear interpolation at thresLeftReserve between the key before the window
                    // and the first key inside it. For example, keys at 1000 (Red 0) and 2000 (Red
                    // 200) with the threshold at 1500 give Red 100. Where the key before the window
                    // sits at the first inner key (both at 0 in the Default state), the line runs
                    // from endPo instead, which gives the first inner key's colour.
                    int leftPo = listPointData[startPo].Position < listPointData[numOfFirst].Position ? startPo : endPo;
                    data[8] = listPointData[leftPo].Red
                               + (thresLeftReserve - listPointData[leftPo].Position)
                               / (listPointData[numOfFirst].Position - listPointData[leftPo].Position)
                               * (listPointData[numOfFirst].Red - listPointData[leftPo].Red);

                    data[9] = listPointData[leftPo].Green
                               + (thresLeftReserve - listPointData[leftPo].Position)
                               / (listPointData[numOfFirst].Position - listPointData[leftPo].Position)
                               * (listPointData[numOfFirst].Green - listPointData[leftPo].Green);

                    data[10] = listPointData[leftPo].Blue
                               + (thresLeftReserve - listPointData[leftPo].Position)
                               / (listPointData[numOfFirst].Position - listPointData[leftPo].Position)
                               * (listPointData[numOfFirst].Blue - listPointData[leftPo].Blue);

                    data[11] = listPointData[leftPo].Alpha
                               + (thresLeftReserve - listPointData[leftPo].Position)
                               / (listPointData[numOfFirst].Position - listPointData[leftPo].Position)
                               * (listPointData[numOfFirst].Alpha - listPointData[leftPo].Alpha);

                    // Inner keys inside the window are copied as they are, starting at entry 3, in
                    // line with the positions Intensity wrote from data[3].
                    for (int i = numOfFirst; i < numOfFirst + sum; i++)
                    {
                        
                        data[(i - numOfFirst + 3) * 4] = listPointData[i].Red;
                        data[(i - numOfFirst + 3) * 4 + 1] = listPointData[i].Green;
                        data[(i - numOfFirst + 3) * 4 + 2] = listPointData[i].Blue;
                        data[(i - numOfFirst + 3) * 4 + 3] = listPointData[i].Alpha;
                    }
                    // The right edge colour is interpolated between the last inner key and endPo;
                    // where both sit at one place (4095), from startPo, which gives endPo's colour.
                    int lastPo = listPointData[numOfFirst + sum - 1].Position < listPointData[endPo].Position ? numOfFirst + sum - 1 : startPo;
                    data[(sum + 6 - 3) * 4] = listPointData[lastPo].Red
                                + (thresRightReserve - listPointData[lastPo].Position)
                                / (listPointData[endPo].Position - listPointData[lastPo].Position)
                                * (listPointData[endPo].Red - listPointData[lastPo].Red);

                    data[(sum + 6 - 3) * 4 + 1] = listPointData[lastPo].Green
                                + (thresRightReserve - listPointData[lastPo].Position)
                                / (listPointData[endPo].Position - listPointData[lastPo].Position)
                                * (listPointData[endPo].Green - listPointData[lastPo].Green);

                    data[(sum + 6 - 3) * 4 + 2] = listPointData[lastPo].Blue
                                + (thresRightReserve - listPointData[lastPo].Position)
                                / (listPointData[endPo].Position - listPointData[lastPo].Position)
                                * (listPointData[endPo].Blue - listPointData[lastPo].Blue);

                    data[(sum + 6 - 3) * 4 + 3] = listPointData[lastPo].Alpha
                                + (thresRightReserve - listPointData[lastPo].Position)
                                / (listPointData[endPo].Position - listPointData[lastPo].Position)
                                * (listPointData[endPo].Alpha - listPointData[lastPo].Alpha);
                }
                else
                {
                    //no point between the left and right
                    //so the end color is interpolation between the left and right point
                    data[8] = listPointData[startPo].Red
                               + (thresLeftReserve - listPointData[startPo].Position)
                               / (listPointData[endPo].Position - listPointData[startPo].Position)
                               * (listPointData[endPo].Red - listPointData[startPo].Red);

                    // Here one segment, startPo to endPo, spans the whole window. Example: startPo
                    // at 0 with Red 0, endPo at 4095 with Red 255, and a window of 1000..3000 give
                    // edge reds of about 62.3 and 186.8.
                    data[9] = listPointData[startPo].Green
                               + (thresLeftReserve - listPointData[startPo].Position)
                               / (listPointData[endPo].Position - listPointData[startPo].Position)
                               * (listPointData[endPo].Green - listPointData[startPo].Green);

                    data[10] = listPointData[startPo].Blue
                               + (thresLeftReserve - listPointData[startPo].Position)
                               / (listPointData[endPo].Position - listPointData[startPo].Position)
                               * (listPointData[endPo].Blue - listPointData[startPo].Blue);

                    data[11] = listPointData[startPo].Alpha
                               + (thresLeftReserve - listPointData[startPo].Position)
                               / (listPointData[endPo].Position - listPointData[startPo].Position)
                               * (listPointData[endPo].Alpha - listPointData[startPo].Alpha);

                    data[(sum + 6 - 3) * 4] = listPointData[startPo].Red
                                + (thresRightReserve - listPointData[startPo].Position)
                                / (listPointData[endPo].Position - listPointData[startPo].Position)
                                * (listPointData[endPo].Red - listPointData[startPo].Red);

                    data[(sum + 6 - 3) * 4 + 1] = listPointData[startPo].Green
                                + (thresRightReserve - listPointData[startPo].Position)
                                / (listPointData[endPo].Position - listPointData[startPo].Position)
                                * (listPointData[endPo].Green - listPointData[startPo].Green);

                    data[(sum + 6 - 3) * 4 + 2] = listPointData[startPo].Blue
                                + (thresRightReserve - listPointData[startPo].Position)
                                / (listPointData[endPo].Position - listPointData[startPo].Position)
                                * (listPointData[endPo].Blue - listPointData[startPo].Blue);

                    data[(sum + 6 - 3) * 4 + 3] = listPointData[startPo].Alpha
                                + (thresRightReserve - listPointData[startPo].Position)
                                / (listPointData[endPo].Position - listPointData[startPo].Position)
                                * (listPointData[endPo].Alpha - listPointData[startPo].Alpha);
                }

                // Entry sum+4, on the right threshold position, is transparent white, matching the
                // transparent entry 1 on the left.
                data[(sum + 6 - 2) * 4] = Color.White.R;
                data[(sum + 6 - 2) * 4 + 1] = Color.White.G;
                data[(sum + 6 - 2) * 4 + 2] = Color.White.B;
                data[(sum + 6 - 2) * 4 + 3] = 0;
                #endregion

                #region << the last point >>
                // A window ending below 4095 makes the last entry transparent black; a window
                // reaching 4095 keeps the last key's own colour and alpha.
                if (thresRightReserve != 4095)
                {
                    data[(sum + 6 - 1) * 4] = Color.Black.R;
                    data[(sum + 6 - 1) * 4 + 1] = Color.Black.G;
                    data[(sum + 6 - 1) * 4 + 2] = Color.Black.B;
                    data[(sum + 6 - 1) * 4 + 3] = 0;
                }
                else
                {
                    data[(sum + 6 - 1) * 4] = listPointData[listPointData.Count - 1].Red;
                    data[(sum + 6 - 1) * 4 + 1] = listPointData[listPointData.Count - 1].Green;
                    data[(sum + 6 - 1) * 4 + 2] = listPointData[listPointData.Count - 1].Blue;
                    data[(sum + 6 - 1) * 4 + 3] = listPointData[listPointData.Count - 1].Alpha;
                    #endregion
                }
                return data;
            }

        }

        #endregion


        #region << Methods >>

        /// <summary>
        /// Raised with null sender and arguments after a recolour, a delete, each drag step and
        /// every free-mode click that tries to add a key; align-mode adds do not raise it.
        /// </summary>
        public event EventHandler OnTFUpdate;
        #region<< Render >>
        /// <summary>
        /// thresLeft and thresRight set here are also what the mouse handlers use to turn pixels
        /// into positions, so the range chosen by the latest Render is the one a click is measured
        /// against.
        /// </summary>
        public void Render(Graphics grp)
        {
            if (!isZoom)
            {
                thresLeft = 0;
                thresRight = 4095;
            }
            else
            {
                thresLeft = thresLeftReserve;
                thresRight = thresRightReserve;
            }
            DrawLineAndPoint(grp);
        }

        /// <summary>
        /// Positions map to x = margin + (Position - thresLeft)/(thresRight -
        /// thresLeft)*(renderWidth - 2*margin), and Alpha maps to y = renderHeight - margin -
        /// Alpha/4095*(renderHeight - 2*margin), so Alpha 4095 is at the top.
        /// </summary>
        private void DrawLineAndPoint(Graphics grp)
        {
            #region  << pick the points between thresLeft and thresRight >>
            // Finds the first index and count of keys inside thresLeft..thresRight; the sorted
            // list makes them one contiguous run.
            int pointBegin = -1;// the first point between thresLeft and thresRight
            int pointNumber = 0;// number of points between thresLeft and thresRight
            for (int i = 0; i < listPointData.Count; i++)
            {
                if (Math.Ceiling(listPointData[i].Position) <= thresRight
                    && Math.Floor(listPointData[i].Position) >= thresLeft)
                {
                    if (pointBegin == -1)
                    {
                        pointBegin = i;
                    }
                    pointNumber++;
                }
                if (pointNumber == 0)
                {
                    pointBegin = -1;
                }
            }
            #endregion

            #region<< if no points between thresLeft and thresRight,use interpolation

            PointF lastPoint;
            // When no key lies in the visible range, one straight line is drawn across the plot,
            // its ends interpolated at thresLeft and thresRight on the segment from start (the
            // last key left of thresRight) to end (the next key).
            if (pointBegin == -1)
            {
                int start = 0, end = 0;
                for (int i = 0; i < listPointData.Count; i++)
                {
                    if (Math.Ceiling(listPointData[i].Position) < thresRight)
                    {
                        start = i;
                    }
                    else
                    {
                        end = i;
                        break;
                    }
                }
                // Example of the y mapping: margin 10, renderHeight 420 and Alpha 4095 give 410 -
                // 400 = 10; Alpha 0 gives 410.
                leftPoint.X = margin;
                float thisLeftL = renderHeight - margin -
                   (listPointData[start].Alpha / 4095 * (renderHeight - margin * 2));
                float thisLeftR = renderHeight - margin -
                    (listPointData[end].Alpha / 4095 * (renderHeight - margin * 2));
                leftPoint.Y = thisLeftL - (thisLeftL - thisLeftR)
                    * (thresLeft - listPointData[start].Position)
                    / (listPointData[end].Position - listPointData[start].Position);
                rightPoint.X = renderWidth - margin;
                rightPoint.Y = thisLeftL - (thisLeftL - thisLeftR)
                    * (thresRight - listPointData[start].Position)
                    / (listPointData[end].Position - listPointData[start].Position);
                grp.DrawLine(penLine, leftPoint, rightPoint);
            }
            #endregion
            else
            {
                #region << initialize the points >>
                // At thresLeft 0 the left edge takes key 0's height. Otherwise it is interpolated
                // between the key before pointBegin and pointBegin, which needs a key left of
                // thresLeft.
                if (thresLeft == 0)
                {
                    leftPoint.X = margin;
                    leftPoint.Y = renderHeight - margin
                           - (listPointData[0].Alpha / 4095 * (renderHeight - margin * 2));
                }
                else
                {
                    leftPoint.X = margin;
                    float thisLeftL = renderHeight - margin -
                     (listPointData[pointBegin - 1].Alpha / 4095 * (renderHeight - margin * 2));
                    float thisLeftR = renderHeight - margin -
                        (listPointData[pointBegin].Alpha / 4095 * (renderHeight - margin * 2));
                    leftPoint.Y = thisLeftL - (thisLeftL - thisLeftR)
                        * (thresLeft - listPointData[pointBegin - 1].Position)
                        / (listPointData[pointBegin].Position - listPointData[pointBegin - 1].Position);
                }

                // At thresRight 4095 the right edge takes the last key's height; otherwise it is
                // interpolated between the last visible key and the key after it.
                if (thresRight == 4095)
                {
                    rightPoint.X = renderWidth - margin;
                    rightPoint.Y = renderHeight - margin
                        - (listPointData[listPointData.Count - 1].Alpha / 4095 * (renderHeight - margin * 2));

                }
                else
                {
                    float thisRightL = renderHeight - margin -
                      (listPointData[pointBegin + pointNumber - 1].Alpha / 4095
                      * (renderHeight - margin * 2));
                    float thisRightR = renderHeight - margin -
                        (listPointData[pointBegin + pointNumber].Alpha / 4095
                        * (renderHeight - margin * 2));
                    rightPoint.X = renderWidth - margin;
                    rightPoint.Y = thisRightL - (thisRightL - thisRightR)
                        * (thresRight - listPointData[pointBegin + pointNumber - 1].Position)
                        / (listPointData[pointBegin + pointNumber].Position
                        - listPointData[pointBegin + pointNumber - 1].Position);
                }
                #endregion

                #region << draw the line >>
                //draw the first line
                float thisPoLeftL = renderHeight - margin -
                   (listPointData[pointBegin].Alpha / 4095 * (renderHeight - margin * 2));
                // Example of the x mapping: range 0..4095, width 420, margin 10 and Position
                // 2047.5 give 10 + 0.5*400 = 210.
                lastPoint = new PointF(
                    margin + (listPointData[pointBegin].Position - thresLeft)
                    / (thresRight - thresLeft) * (renderWidth - margin * 2), thisPoLeftL);
                grp.DrawLine(penLine, leftPoint, lastPoint);

                //draw the last line
                thisPoLeftL =
                    renderHeight - margin -
                    (listPointData[pointBegin + pointNumber - 1].Alpha / 4095
                    * (renderHeight - margin * 2));
                lastPoint = new PointF(
                    margin + (listPointData[pointBegin + pointNumber - 1].Position - thresLeft)
                    / (thresRight - thresLeft) * (renderWidth - margin * 2), thisPoLeftL);
                grp.DrawLine(penLine, rightPoint, lastPoint);


                //draw the rest lines
                for (int i = pointBegin; i < pointBegin + pointNumber - 1; i++)
                {
                    thisPoLeftL = renderHeight - margin -
                   (listPointData[i].Alpha / 4095 * (renderHeight - margin - margin));
                    PointF beginPoint = new PointF(
                        margin + (listPointData[i].Position - thresLeft)
                        / (thresRight - thresLeft) * (renderWidth - margin - margin), thisPoLeftL);

                    thisPoLeftL = renderHeight - margin -
                    (listPointData[i + 1].Alpha / 4095 * (renderHeight - margin - margin));
                    PointF endPoint = new PointF(
                        margin + (listPointData[i + 1].Position - thresLeft)
                        / (thresRight - thresLeft) * (renderWidth - margin - margin), thisPoLeftL);
                    grp.DrawLine(penLine, beginPoint, endPoint);
                }

                //draw ellipse
                for (int i = pointBegin; i < pointBegin + pointNumber; i++)
                {
                    thisPoLeftL = renderHeight - margin -
                   (listPointData[i].Alpha / 4095 * (renderHeight - margin - margin));
                    PointF LocPoint = new PointF(
                        margin + (listPointData[i].Position - thresLeft) / (thresRight - thresLeft)
                        * (renderWidth - margin - margin), thisPoLeftL);

                    // Dots take only the key's RGB; Alpha sets the dot's height, not its opacity.
                    brushPoints.Color = Color.FromArgb(listPointData[i].Red,
                        listPointData[i].Green,
                        listPointData[i].Blue);
                    // Dots are 10 px circles centred on the key, which matches the ±5 px hit box
                    // in OnMouseDown.
                    grp.FillEllipse(brushPoints, LocPoint.X - 5, LocPoint.Y - 5, 10, 10);

                    grp.DrawEllipse(penBrim, LocPoint.X - 5, LocPoint.Y - 5, 10, 10);
                }

                //draw the ellipse of chosen
                if (this.m_bChoose)
                {
                    thisPoLeftL = renderHeight - margin -
                     (listPointData[intChoose].Alpha / 4095 * (renderHeight - margin - margin));
                    // The selection ring is drawn for intChoose whenever m_bChoose is set, over
                    // the dot already drawn there.
                    PointF LocPoint = new PointF(margin + (listPointData[intChoose].Position - thresLeft)
                        / (thresRight - thresLeft) * (renderWidth - margin - margin), thisPoLeftL);
                    grp.DrawEllipse(penChoose, LocPoint.X - 5, LocPoint.Y - 5, 10, 10);
                }
                #endregion
            }
        }

        /// <summary>
        /// Expects the new key appended last. It finds the first neighbouring pair that brackets
        /// the new Position, gives the key a colour interpolated on that pair, and moves it in
        /// between. Keys at 0 (Red 0) and 1000 (Red 200) with a new key at 250 give Red 0 +
        /// round(0.25*200) = 50 at index 1.
        /// </summary>
        private void SortMapList(List<PointData> mapList)
        {
            PointData tempPoint = new PointData();
            tempPoint = mapList[mapList.Count - 1];
            for (int i = 0; i < mapList.Count - 1; i++)
            {
                if (mapList[i].Position <= mapList[mapList.Count - 1].Position
                    && mapList[i + 1].Position >= mapList[mapList.Count - 1].Position)
                {
                    tempPoint.Red = listPointData[i].Red +
                    Convert.ToInt32((listPointData[listPointData.Count - 1].Position - listPointData[i].Position)
                    / (listPointData[i + 1].Position - listPointData[i].Position)
                    * (listPointData[i + 1].Red - listPointData[i].Red));

                    tempPoint.Green = listPointData[i].Green +
                        Convert.ToInt32((listPointData[listPointData.Count - 1].Position
                        - listPointData[i].Position) / (listPointData[i + 1].Position
                        - listPointData[i].Position) * (listPointData[i + 1].Green - listPointData[i].Green));

                    tempPoint.Blue = listPointData[i].Blue +
                        Convert.ToInt32((listPointData[listPointData.Count - 1].Position - listPointData[i].Position)
                        / (listPointData[i + 1].Position - listPointData[i].Position)
                        * (listPointData[i + 1].Blue - listPointData[i].Blue));

                    // Shifts the keys after the pair one place right, overwriting the last slot
                    // that held the new key, then stores the new key in the gap.
                    for (int j = mapList.Count - 1; j > i + 1; j--)
                    {
                        mapList[j] = mapList[j - 1];
                    }
                    mapList[i + 1] = tempPoint;
                    // The inserted key becomes the picked one, so a drag that follows the same
                    // press moves it.
                    m_bChoose = true;
                    intChoose = i + 1;

                    return;
                }
            }
        }

        #endregion

        #region<<OnMouseDown>>
        /// <summary>
        /// A press first tries to pick a key; a right press with a key picked opens the menu, and
        /// any other press with no key picked tries to add one.
        /// </summary>
        public void OnMouseDown(MouseEventArgs e)
        {
            #region<< operate the points >>
            // Each key within ±5 px of the pointer is tested, and the loop does not stop, so where
            // dots overlap the highest index wins. A miss leaves intChoose at its earlier value.
            for (int i = 0; i < listPointData.Count; i++)
            {
                float thisPoLeftL = renderHeight - margin -
                    (listPointData[i].Alpha / 4095 * (renderHeight - margin - margin));
                PointF LocPoint = new PointF(margin + (float)(listPointData[i].Position - thresLeft)
                    / (float)(thresRight - thresLeft) * (float)(renderWidth - margin - margin), thisPoLeftL);
                if (e.X < LocPoint.X + 5 && e.X > LocPoint.X - 5 &&
                    e.Y < LocPoint.Y + 5 && e.Y > LocPoint.Y - 5)
                {
                    intChoose = i;
                    this.m_bChoose = true;
                    isPop = true;
                }
            }
            #endregion

            #region<< not render the point on the top of diagram >>
            if (isAlign)
            {
                // In align mode the end keys never move, so a press on the last key lying within 2
                // units of the ramp's high end (in both Position and Alpha) picks the high end
                // instead. A press on the high end lying within 2 units of the key before it picks
                // that key.
                if (intChoose == listPointData.Count - 1
                    && listPointData[intChoose - 1].Position >= listPointData[intChoose].Position - 2f
                    && listPointData[intChoose - 1].Alpha >= listPointData[intChoose].Alpha - 2f)
                {
                    intChoose--;
                }
                else if (intChoose == listPointData.Count - 2
                    && listPointData[intChoose - 1].Position >= listPointData[intChoose].Position - 2f
                    && listPointData[intChoose - 1].Alpha >= listPointData[intChoose].Alpha - 2f)
                {
                    intChoose--;
                }
            }
            #endregion

            #region<< show menu >>
            if (e.Button == MouseButtons.Right)
            {
                this.tsmiDelete.Visible = true;
                if (m_bChoose)
                {
                    // The menu opens at pointMenu, a screen location that must be set through
                    // PointMenu before the press.
                    this.cmsRightMouse.Show(this.pointMenu);
                    if (!isAlign)
                    {
                        // Delete is hidden for keys that must stay: the two end keys, and in align
                        // mode also the ramp ends 1 and Count-2.
                        if (this.intChoose == 0 || this.intChoose == this.listPointData.Count - 1)
                        {
                            this.tsmiDelete.Visible = false;
                        }
                    }
                    else
                    {
                        if (intChoose == 0 || intChoose == listPointData.Count - 1
                            || intChoose == 1 || intChoose == listPointData.Count - 2)
                        {
                            tsmiDelete.Visible = false;
                        }
                    }
                }
            }
            #endregion
            else
            {
                if (!m_bChoose)
                {
                    #region << add points >>
                    isPop = false;
                    if (isAlign)
                    {
                        #region << right diagram >>
                        // Clicks outside the inset plot rectangle add nothing and clear isPop.
                        if (e.X >= margin && e.X <= renderWidth - margin
                            && e.Y <= renderHeight - margin && e.Y >= margin)
                        {
                            PointData newPoint = new PointData();
                            newPoint.Position = thresLeft + (float)(e.X - margin)
                                / (float)(renderWidth - margin - margin) * (thresRight - thresLeft);
                            // Despite its name, angle is the screen y of the ramp at the clicked
                            // position, drawn from the plot's bottom at key 1 to its top at key
                            // Count-2; the click must lie within 5 px of it.
                            float angle = (this.renderHeight - this.margin
                                - (newPoint.Position - this.listPointData[1].Position)
                                / (this.listPointData[this.listPointData.Count - 2].Position - this.listPointData[1].Position)
                                * (this.renderHeight - this.margin * 2));
                            if (newPoint.Position >= listPointData[1].Position
                                && listPointData[listPointData.Count - 2].Position >= newPoint.Position
                                && Math.Abs(angle - e.Y) <= 5)
                            {
                                // The new key's Alpha is its fractional place between the ramp
                                // ends times 4095: halfway gives 2047.5.
                                newPoint.Alpha = (newPoint.Position - this.listPointData[1].Position)
                                    / (this.listPointData[this.listPointData.Count - 2].Position - this.listPointData[1].Position)
                                     * 4095;
                                this.listPointData.Add(newPoint);
                                // Sorting must come before RememberScale, since listScale pairs
                                // its entries with list indices.
                                SortMapList(listPointData);
                                RememberScale();
                                isPop = true;
                            }
                            else
                            {
                                isPop = false;
                            }
                        }
                        #endregion
                        else
                        {
                            isPop = false;
                        }
                    }
                    else
                    {
                        #region << left diagram >>
                        if (e.X >= margin && e.X <= renderWidth - margin
                            && e.Y <= renderHeight - margin && e.Y >= margin)
                        {
                            PointData newPoint = new PointData();
                            newPoint.Position = thresLeft + (float)(e.X - margin) / (float)(renderWidth - margin - margin) * (thresRight - thresLeft);
                            // Free mode takes Alpha from the pointer's height: margin 10,
                            // renderHeight 420 and e.Y 210 give (410 - 210)/400*4095 = 2047.5.
                            newPoint.Alpha = (float)(renderHeight - margin - e.Y) /
                            (float)(renderHeight - margin - margin) * 4095;
                            this.listPointData.Add(newPoint);
                            SortMapList(this.listPointData);
                            RememberScale();
                            isPop = true;
                        }
                        else
                        {
                            isPop = false;
                        }
                        #endregion
                        OnTFUpdate(null, null);
                    }
                    #endregion
                }
            }
        }

        #region<< RememberScale >>
        /// <summary>
        /// Stores each inner key's fractional place between key 1 and key Count-2. Key 1 at 1000,
        /// key Count-2 at 3000 and key 2 at 1500 give 0.25; a zero span between the ramp ends
        /// divides by zero.
        /// </summary>
        private void RememberScale()
        {
            listScale.Clear();
            for (int i = 2; i < listPointData.Count - 2; i++)
            {
                float width = (listPointData[i].Position - listPointData[1].Position)
                    / (listPointData[listPointData.Count - 2].Position - listPointData[1].Position);
                listScale.Add(width);
            }
        }
        #endregion

        #endregion

        #region << OnMouseUp >>
        /// <summary>
        /// Ends any drag; intChoose and isPop are kept, so the menu handlers and double-click still
        /// act on the last picked key.
        /// </summary>
        public void OnMouseUp(MouseEventArgs e)
        {
            this.m_bChoose = false;
        }

        /// <summary>
        /// Screen point where the context menu opens on a right press.
        /// </summary>
        public Point PointMenu
        {
            set { this.pointMenu = value; }
        }

        #endregion

        #region << OnMouseMove >>
        /// <summary>
        /// Drags only while a button is held and a key was picked by the press; otherwise nothing
        /// changes and no event is raised.
        /// </summary>
        public void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None || !m_bChoose)
            {
                return;
            }

            #region<< move the points >>
            MovePoint(e);
            #endregion
        }

        #endregion

        #region << OnMouseDoubleClick >>

        /// <summary>
        /// Opens the colour dialog only when the last press picked or added a key (isPop) and the
        /// button was not the right one, and applies the colour to intChoose.
        /// </summary>
        public void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right || !isPop)
            {
                return;
            }
            if (this.cdMap.ShowDialog() == DialogResult.OK)
            {
                this.listPointData[intChoose].Red = cdMap.Color.R;
                this.listPointData[intChoose].Green = cdMap.Color.G;
                this.listPointData[intChoose].Blue = cdMap.Color.B;
                OnTFUpdate(null, null);
            }
        }

        #endregion

        #region<<MovePoint>>
        /// <summary>
        /// Moves intChoose to the pointer, with different rules for free mode, align-mode inner
        /// keys and the ramp ends, and raises OnTFUpdate at the end. In align mode the end keys
        /// match no branch and stay put.
        /// </summary>
        private void MovePoint(MouseEventArgs e)
        {
            #region<< left diagram move the point >>
            if (!isAlign)
            {
                #region<< not the first and last >>
                // Free mode, inner key: Position follows x within thresLeft..thresRight and Alpha
                // follows y, each clamped to the plot edges.
                if (intChoose != 0 && intChoose != listPointData.Count - 1)
                {
                    if (e.X <= margin)
                    {
                        listPointData[intChoose].Position = (float)thresLeft;

                        if (e.Y <= margin)
                        {
                            // The clamped forms reduce to 4095 at or above the top edge and to 0
                            // at or below the bottom edge.
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - margin) /
                          (float)(renderHeight - margin - margin) * 4095;
                        }
                        else if (e.Y >= renderHeight - margin)
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - (renderHeight - margin)) /
                              (float)(renderHeight - margin - margin) * 4095;
                        }
                        else
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - e.Y) /
                             (float)(renderHeight - margin - margin) * 4095;
                        }
                    }
                    else if (e.X >= renderWidth - margin)
                    {
                        listPointData[intChoose].Position = (float)thresRight;
                        if (e.Y <= margin)
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - margin) /
                          (float)(renderHeight - margin - margin) * 4095;
                        }
                        else if (e.Y >= renderHeight - margin)
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - (renderHeight - margin)) /
                              (float)(renderHeight - margin - margin) * 4095;
                        }
                        else
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - e.Y) /
                             (float)(renderHeight - margin - margin) * 4095;
                        }
                    }
                    else
                    {
                        listPointData[intChoose].Position = thresLeft + (float)(e.X - margin) /
                           (float)(renderWidth - margin - margin) * (thresRight - thresLeft);
                        if (e.Y <= margin)
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - margin) /
                          (float)(renderHeight - margin - margin) * 4095;
                        }
                        else if (e.Y >= renderHeight - margin)
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - (renderHeight - margin)) /
                              (float)(renderHeight - margin - margin) * 4095;
                        }
                        else
                        {
                            listPointData[intChoose].Alpha = (float)(renderHeight - margin - e.Y) /
                             (float)(renderHeight - margin - margin) * 4095;
                        }
                    }

                    //make sure that the points have been changed colours ,are in right order
                    //before the chosen point,all points not on the right of the chosen one
                    for (int i = 0; i < intChoose; i++)
                    {
                        // Keys the dragged one passes are stacked onto its Position rather than
                        // swapped, so list indices never change mid-drag and intChoose keeps
                        // naming the same key.
                        if (listPointData[i].Position > listPointData[intChoose].Position)
                        {
                            listPointData[i].Position = listPointData[intChoose].Position;
                        }
                    }
                    //after the chose oen,all points not on the left of the chosen one
                    for (int i = intChoose + 1; i < listPointData.Count; i++)
                    {
                        if (listPointData[i].Position < listPointData[intChoose].Position)
                        {
                            listPointData[i].Position = listPointData[intChoose].Position;
                        }
                    }

                }
                #endregion
                #region<< the first and last >>
                else if ((intChoose == 0 || intChoose == listPointData.Count - 1))
                {
                    // End keys keep their Position and change only Alpha, clamped to 0..4095.
                    if (e.Y <= margin)
                    {
                        listPointData[intChoose].Alpha = (float)(renderHeight - margin - margin) /
                      (float)(renderHeight - margin - margin) * 4095;
                    }
                    else if (e.Y >= renderHeight - margin)
                    {
                        listPointData[intChoose].Alpha = (float)(renderHeight - margin - (renderHeight - margin)) /
                          (float)(renderHeight - margin - margin) * 4095;
                    }
                    else
                    {
                        listPointData[intChoose].Alpha = (float)(renderHeight - margin - e.Y) /
                         (float)(renderHeight - margin - margin) * 4095;
                    }
                }
                #endregion
            }
            #endregion
            #region<< right diagram move the point >>
            else
            {
                float leftLocation, rightLocation;
                #region<< the first or last or number 1 or number last point >>
                // Align mode, inner key: only Position follows the pointer, clamped between the
                // ramp ends, and Alpha is then put back on the ramp line.
                if (intChoose != 0
                   && intChoose != listPointData.Count -1
                   && intChoose != 1
                   && intChoose != listPointData.Count - 2)
                {
                    #region<< cakculate the left and right points that can be moved >>
                    // leftLocation and rightLocation are the screen x of the ramp ends, held to
                    // the plot edges when an end lies outside the visible range.
                    if (listPointData[1].Position <= thresLeft)
                    {
                        leftLocation = margin;
                    }
                    else
                    {
                        leftLocation = margin + (float)(listPointData[1].Position - thresLeft)
                            / (float)(thresRight - thresLeft) * (renderWidth - margin - margin);
                    }
                    if (listPointData[listPointData.Count - 2].Position >= thresRight)
                    {
                        rightLocation = renderWidth - margin;
                    }
                    else
                    {
                        rightLocation = margin + (float)(listPointData[listPointData.Count - 2].Position - thresLeft)
                            / (float)(thresRight - thresLeft) * (renderWidth - margin - margin);
                    }

                    #endregion

                    #region<< movethepoint >>
                    if (e.X <= leftLocation)
                    {
                        listPointData[intChoose].Position = thresLeft + (float)(leftLocation - margin)
                            / (float)(renderWidth - margin - margin)
                            * (float)(thresRight - thresLeft);
                    }
                    else if (e.X >= rightLocation)
                    {
                        listPointData[intChoose].Position = thresRight - (float)(renderWidth - margin - rightLocation)
                           / (float)(renderWidth - margin - margin)
                           * (float)(thresRight - thresLeft);
                    }
                    else
                    {
                        listPointData[intChoose].Position = thresLeft + (float)(e.X - margin)
                            / (float)(renderWidth - margin - margin)
                            * (float)(thresRight - thresLeft);
                    }
                    #endregion

                    //make sure that the points have been changed colours ,are in right order
                    //before the chosen point,all points not on the right of the chosen one
                    for (int i = 1; i < intChoose; i++)
                    {
                        if (listPointData[i].Position > listPointData[intChoose].Position)
                        {
                            listPointData[i].Position = listPointData[intChoose].Position;
                        }
                    }
                    //after the chose one,all points not on the left of the chosen one
                    for (int i = intChoose + 1; i < listPointData.Count; i++)
                    {
                        if (listPointData[i].Position < listPointData[intChoose].Position)
                        {
                            listPointData[i].Position = listPointData[intChoose].Position;
                        }
                    }

                    // The new fraction is recorded first, so that the dragged key and any keys it
                    // stacked get their Alpha on the line at their new places.
                    RememberScale();
                    for (int i = 2; i < listPointData.Count - 2; i++)
                    {
                        listPointData[i].Alpha = listPointData[1].Alpha
                            + listScale[i - 2] * (listPointData[listPointData.Count - 2].Alpha - listPointData[1].Alpha);
                    }

                }
                #endregion
                #region<< the number 1 or number last point >>
                else if (intChoose == listPointData.Count - 2 || intChoose == 1)
                {
                    // linePointUp is the screen y of the high end's Alpha minus 1 and linePointBom
                    // that of the low end's Alpha plus 1; these keep the ends at least one Alpha
                    // unit apart.
                    float linePointUp = renderHeight - margin - (listPointData[listPointData.Count - 2].Alpha - 1) / 4095 * (renderHeight - margin - margin);
                    float linePointBom = renderHeight - margin - (listPointData[1].Alpha + 1) / 4095 * (renderHeight - margin - margin);

                    #region<< calculate the location in between ther maximun or minnum points >>
                    //calculate the right and left points that can be moved 
                    if (listPointData[1].Position + 1 <= thresLeft)
                    {
                        leftLocation = margin;
                    }
                    else
                    {
                        // Likewise leftLocation and rightLocation keep the ramp ends at least one
                        // Position unit apart.
                        leftLocation = margin + (float)(listPointData[1].Position + 1 - thresLeft)
                            / (float)(thresRight - thresLeft) * (renderWidth - margin - margin);
                    }
                    if (listPointData[listPointData.Count - 2].Position - 1 >= thresRight)
                    {
                        rightLocation = renderWidth - margin;
                    }
                    else
                    {
                        rightLocation = margin + (float)(listPointData[listPointData.Count - 2].Position - 1 - thresLeft)
                            / (float)(thresRight - thresLeft) * (renderWidth - margin - margin);
                    }

                    #endregion

                    #region<< find the highest or lowest point and move it >>
                    if (intChoose == listPointData.Count - 2)
                    {
                        #region<< highest point not on the top of diagram >>
                        // The high end slides horizontally until it reaches Position exactly 4095
                        // (by being dragged past the right edge with the full axis shown, or by
                        // SetParams); from then on it slides down the right edge instead.
                        if (listPointData[intChoose].Position != 4095)
                        {
                            if (e.X <= leftLocation)
                            {
                                listPointData[intChoose].Position = thresLeft + (float)(leftLocation - margin)
                                   / (float)(renderWidth - margin - margin)
                                   * (float)(thresRight - thresLeft);
                            }
                            else if (e.X >= renderWidth - margin)
                            {
                                listPointData[intChoose].Position = thresRight;
                            }
                            else
                            {
                                listPointData[intChoose].Position = thresLeft + (float)(e.X - margin)
                             / (float)(renderWidth - margin - margin) * (float)(thresRight - thresLeft);
                            }
                        }
                        #endregion
                        #region<< highest point on the top of diagram >>
                        else
                        {
                            // On the right edge Alpha follows y, at most 4095 and at least one
                            // unit above the low end.
                            if (listPointData[intChoose].Alpha != 4095)
                            {
                                if (e.Y <= margin)
                                {
                                    listPointData[intChoose].Alpha = 4095;
                                }
                                else if (e.Y >= linePointBom)
                                {
                                    listPointData[intChoose].Alpha = listPointData[1].Alpha + 1;
                                }
                                else
                                {
                                    listPointData[intChoose].Alpha = (float)(renderHeight - margin - e.Y) /
                                      (float)(renderHeight - margin - margin) * 4095;
                                }
                            }
                            else
                            {
                                #region<< program may get into a never-ending loop >>
                                // At the top-right corner neither slide applies, so a 0.01 nudge
                                // picks one. A pointer nearer the top line than the right line
                                // moves Position left, which brings back horizontal sliding;
                                // otherwise Alpha drops and vertical sliding resumes.
                                if (Math.Abs(e.Y - margin) <= Math.Abs(e.X - (renderWidth - margin)))
                                {
                                    listPointData[intChoose].Position -= 0.01f;
                                }
                                else
                                {
                                    listPointData[intChoose].Alpha -= 0.01f;
                                }
                                #endregion
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region<< lowest point not on the right of diagram >>
                        // The low end mirrors the high end: it slides horizontally until Position
                        // is 0, then slides up the left edge.
                        if (listPointData[1].Position != 0)
                        {
                            if (e.X <= margin)
                            {
                                listPointData[intChoose].Position = thresLeft;
                            }
                            else if (e.X >= rightLocation)
                            {
                                listPointData[intChoose].Position = thresRight - (float)(renderWidth - margin - rightLocation)
                                 / (float)(renderWidth - margin - margin)
                                 * (float)(thresRight - thresLeft);
                            }
                            else
                            {
                                listPointData[intChoose].Position = thresLeft + (float)(e.X - margin)
                            / (float)(renderWidth - margin - margin)
                            * (float)(thresRight - thresLeft);
                            }
                        }
                        #endregion
                        #region<< lowest point on the right of diagram >>
                        else
                        {
                            // On the left edge Alpha follows y, at least 0 and at most one unit
                            // below the high end.
                            if (listPointData[intChoose].Alpha != 0)
                            {
                                if (e.Y <= linePointUp)
                                {
                                    listPointData[intChoose].Alpha
                                        = listPointData[listPointData.Count - 2].Alpha - 1;
                                }
                                else if (e.Y >= renderHeight - margin)
                                {
                                    listPointData[intChoose].Alpha = 0;
                                }
                                else
                                {
                                    listPointData[intChoose].Alpha = (float)(renderHeight - margin - e.Y)
                                     / (float)(renderHeight - margin - margin) * 4095;
                                }
                            }
                            else
                            {
                                #region<< program may get into a never-ending loop >>
                                // At the bottom-left corner the same 0.01 nudge moves Position
                                // right or Alpha up, depending on which plot edge is nearer the
                                // pointer.
                                if (Math.Abs(e.Y - (renderHeight - margin)) <=
                                Math.Abs(e.X - margin))
                                {
                                    listPointData[intChoose].Position += 0.01f;
                                }
                                else
                                {
                                    listPointData[intChoose].Alpha += 0.01f;
                                }
                                #endregion

                            }
                        }
                        #endregion
                    }
                    #endregion

                    // Moving a ramp end stretches the inner keys by their stored fractions in both
                    // Position and Alpha; listScale is not rebuilt here, so the proportions
                    // survive the drag.
                    for (int i = 2; i < listPointData.Count - 2; i++)
                    {
                        listPointData[i].Position = listPointData[1].Position
                             + (listPointData[listPointData.Count - 2].Position - listPointData[1].Position)
                             * listScale[i - 2];
                        listPointData[i].Alpha = listPointData[1].Alpha
                           + listScale[i - 2] * (listPointData[listPointData.Count - 2].Alpha - listPointData[1].Alpha);
                    }
                }
                #endregion
            }
            #endregion
            // Raised on every drag step, including steps by the end keys that changed nothing.
            OnTFUpdate(null, null);
        }
        #endregion

        #region<< OnSetParams >>
        /// <summary>
        /// Places the ramp so that Alpha rises linearly from 0 at lowLevel to 4095 at highLevel,
        /// cut to the 0..4095 Position axis. The inner keys are then laid out by listScale, so
        /// listScale must match the current key count.
        /// </summary>
        public void SetParams(int highLevel, int lowLevel)
        {
            #region<< calculate the highest and lowest points position >>

            #region<<  calculate the lowest point  >>
            if (lowLevel > 0)
            {
                this.listPointData[1].Position = lowLevel;
                this.listPointData[1].Alpha = 0;
            }
            else
            {
                this.listPointData[1].Position = 0;
                // A low level at or below 0 puts the start at Position 0 with the ramp's Alpha
                // there: lowLevel -1000 and highLevel 2000 give -1000*4095/-3000 = 1365.
                this.listPointData[1].Alpha = lowLevel * 4095f / (lowLevel - highLevel);
            }
            #endregion
            #region<< calculate the highest point >>
            if (highLevel < 4095)
            {
                this.listPointData[listPointData.Count - 2].Position = highLevel;
                this.listPointData[listPointData.Count - 2].Alpha = 4095;
            }
            else
            {
                this.listPointData[listPointData.Count - 2].Position = 4095;
                // This is integer arithmetic, so the quotient is truncated: lowLevel 0 and
                // highLevel 8190 give 16769025/8190 = 2047, not 2047.5.
                this.listPointData[listPointData.Count - 2].Alpha = 4095 * (4095 - lowLevel) / (highLevel - lowLevel);
            }
            #endregion
            #endregion

            #region<< calculate the others >>
            for (int i = 2; i < listPointData.Count - 2; i++)
            {
                this.listPointData[i].Position = this.listPointData[1].Position
                    + (this.listPointData[this.listPointData.Count - 2].Position - this.listPointData[1].Position)
                    * this.listScale[i - 2];
                // The Alpha fraction is recomputed from the new Position, which equals
                // listScale[i-2] and puts each inner key on the ramp line.
                this.listPointData[i].Alpha = this.listPointData[1].Alpha +
                 ((this.listPointData[i].Position - this.listPointData[1].Position)
                 / (this.listPointData[this.listPointData.Count - 2].Position - this.listPointData[1].Position))
                 * (this.listPointData[this.listPointData.Count - 2].Alpha - this.listPointData[1].Alpha);
            }
            #endregion
        }
        #endregion
        #endregion
        #region << Fields >>
        /// <summary>
        /// One dialog shared by the change-colour menu item and double-click.
        /// </summary>
        private ColorDialog cdMap;

        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiChangeColor;
        private ContextMenuStrip cmsRightMouse;

        /// <summary>
        /// Mode switch read by adding, dragging, deleting and the menu; exposed as IsAlign.
        /// </summary>
        private bool isAlign = false;
        /// <summary>
        /// Plot size in pixels, set through RenderWidth and RenderHeight and used by every
        /// pixel-to-value mapping.
        /// </summary>
        private int renderWidth;
        private int renderHeight;

        private const int ARRAYLENGTH = 4096;
        /// <summary>
        /// Left by Intensity for Colors: the first inner key inside the reserve window (-1 when
        /// none) and the number of such keys.
        /// </summary>
        private int numOfFirst, sum;

        /// <summary>
        /// Screen points of the curve at the left and right plot edges, recomputed on each draw.
        /// </summary>
        private PointF leftPoint, rightPoint;
        /// <summary>
        /// Index of the picked key; it outlives the drag and is what the menu and double-click
        /// handlers edit.
        /// </summary>
        private int intChoose;
        /// <summary>
        /// True when the last press picked or added a key; double-click uses it to decide whether
        /// to open the colour dialog.
        /// </summary>
        private bool isPop=false;
        /// <summary>
        /// Screen location for the context menu, set through PointMenu.
        /// </summary>
        private Point pointMenu;
        #endregion
    }
}
