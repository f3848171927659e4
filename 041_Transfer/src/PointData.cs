/*
 * Holds one control point of a transfer function: integer red, green and blue values, a float
 * alpha and a float position. Each one is exposed through a plain get/set property, and all of
 * them start at zero.
 */
namespace Transfer
{
    public class PointData
    {
        private int red = 0;

        private int green = 0;

        private int blue = 0;

        private float alpha = 0;
        /// <summary>
        /// ＋相对位置，纵轴的相对坐标，以0.5为中心
        /// 1-位置为相对位置
        /// </summary>
        private float position = 0;
        #region 属性
        /// <summary>
        /// Nothing is clamped, so any int is stored as given, including negative values or values
        /// above 255.
        /// </summary>
        public int Red
        {
            get { return this.red; }
            set { this.red = value; }
        }

        public int Green
        {
            get { return this.green; }
            set { this.green = value; }
        }

        public int Blue
        {
            get { return this.blue; }
            set { this.blue = value; }
        }

        public float Alpha
        {
            get { return this.alpha; }
            set { this.alpha = value; }
        }

        public float Position
        {
            get { return this.position; }
            set { this.position = value; }
        }
        #endregion
    }
}
