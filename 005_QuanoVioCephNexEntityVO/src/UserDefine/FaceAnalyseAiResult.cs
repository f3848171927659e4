/*
 * Maps one facial-analysis result: a version, a midline rotation angle, named point coordinates,
 * the midline, and five proportion blocks. Each block derives from basepoint and holds a lines map
 * from a key to polylines, plus ratio data. golden_ratio stores a single float ratio; the other
 * blocks store a list. Every block's ChoisePoints property passes its own lines map to the shared
 * GetChoisePoints. That method pulls the segment after the first underscore from each key, giving
 * the point names selected for drawing.
 */
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    //面部分析AI结果
    public class FaceAnalyseAiResult
    {
        //AI版本
        public string version { get; set; }
        //中线旋转角度
        public float rotated_angle { get; set; }
        //点集
        public Dictionary<string, List<float>> points { get; set; }
        //中线集
        public List<List<float>> face_mid_line { get; set; }
        //三庭五眼
        //面部横向三庭
        public large_three large_three { get; set; }
        //宽度比例
        public five_eyes five_eyes { get; set; }
        //面部纵向三庭
        public small_three small_three { get; set; }
        //黄金比例（脸宽 : 脸+下颌下到鼻尖长度）
        public golden_ratio golden_ratio { get; set; }
        //额宽：面宽：下面宽（面下1 / 3）
        public face_hw_ratio face_hw_ratio { get; set; }
    }

    /// <summary>
    /// Shared base of the proportion blocks; it holds no data, only the key-parsing routine their
    /// ChoisePoints properties call.
    /// </summary>
    public class basepoint
    {
        //选择的点集
        public virtual List<string> GetChoisePoints(Dictionary<string, List<List<float>>> lines)
        {
            // A new list is built on each call, and null lines gives an empty list rather than
            // null.
            List<string> choisePoints = new List<string>();
            if (lines != null)
            {
                // Keys are visited in dictionary enumeration order, with no duplicate check, so
                // keys "l1_N" and "l2_N" add "N" twice.
                foreach (KeyValuePair<string, List<List<float>>> item in lines)
                {
                    // Splits on every underscore and keeps element 1. For example, "line_A_B"
                    // yields "A", while a key with no underscore, such as "A", yields one element
                    // and is skipped.
                    string[] pointOne = item.Key.Split('_');
                    if (pointOne.Length > 1)
                    {
                        choisePoints.Add(pointOne[1]);
                    }
                }
            }
            return choisePoints;
        }
    }

    //面部横向三庭
    public class large_three : basepoint
    {
        //作图点
        public Dictionary<string, List<List<float>>> lines { get; set; }
        //比例[y1, y2 - y1, y3 - y2] y1左到右的比例 y2到y1的比例 y3到y2的比例
        public List<float> ratio { get; set; }
        /// <summary>
        /// 获取选择的记录数据
        /// </summary>
        public List<string> ChoisePoints
        {
            get
            {
                // Recomputed on every read from the current lines map, so it reflects later
                // changes to the map and rescans it each time.
                return this.GetChoisePoints(this.lines);
            }
        }
    }

    //面部纵向三庭
    public class small_three : basepoint
    {
        //作图点
        public Dictionary<string, List<List<float>>> lines { get; set; }
        //比例[y1, y2 - y1, y3 - y2] y1上到下的比例 y2到y1的比例 y3到y2的比例
        public List<float> ratio { get; set; }
        /// <summary>
        /// 获取选择的记录数据
        /// </summary>
        public List<string> ChoisePoints
        {
            get
            {
                return this.GetChoisePoints(this.lines);
            }
        }
    }

    //五眼
    public class five_eyes : basepoint
    {
        //作图点
        public Dictionary<string, List<List<float>>> lines { get; set; }
        //比例[x1, x2, x3, x4, x5, x6] x1左到右的比例 x2从x1到x2的比例 x3从x2到x3的比例 x4从x3到x4的比例 x5从x4到x5的比例 x5从x4到x5的比例
        public List<float> ratio { get; set; }
        /// <summary>
        /// 获取选择的记录数据
        /// </summary>
        public List<string> ChoisePoints
        {
            get
            {
                return this.GetChoisePoints(this.lines);
            }
        }
    }

    //黄金比例（脸宽 : 脸+下颌下到鼻尖长度）
    public class golden_ratio : basepoint
    {
        //作图点
        public Dictionary<string, List<List<float>>> lines { get; set; }
        //比例 y1/y2比例 理论值 0.618
        public float ratio { get; set; }
        /// <summary>
        /// 获取选择的记录数据
        /// </summary>
        public List<string> ChoisePoints
        {
            get
            {
                return this.GetChoisePoints(this.lines);
            }
        }
    }

    //额宽：面宽：下面宽（面下1 / 3）
    public class face_hw_ratio : basepoint
    {
        public float a { get; set; }
        public float b { get; set; }
        public float super_small { get; set; }

        //作图点
        public Dictionary<string, List<List<float>>> lines { get; set; }
        //比例[0. , 1 / 2, 2 / 3, 1.]  0,1/2:额宽占比 1/2,2/3：面宽占比 2/3,1:下面宽占比 理论比例值 1:2:3
        public List<float> ratio { get; set; }
        /// <summary>
        /// 获取选择的记录数据
        /// </summary>
        public List<string> ChoisePoints
        {
            get
            {
                return this.GetChoisePoints(this.lines);
            }
        }
    }
}
