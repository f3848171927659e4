// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): a dense matrix of
// floats, as the 3D view takes the volume's alignment.
namespace QuanoVio.SmartVPro.IPRS.CGL
{
    public class Matrix
    {
        private readonly float[,] values;

        private Matrix(int rows, int columns)
        {
            values = new float[rows, columns];
        }

        public int Rows => values.GetLength(0);
        public int Columns => values.GetLength(1);
        public float this[int row, int column] => values[row, column];

        /// <summary>
        /// From values stored column after column.
        /// </summary>
        public static Matrix FromColumnMajorArray(float[] data, int rows, int columns)
        {
            var m = new Matrix(rows, columns);
            for (int c = 0; c < columns; c++)
                for (int r = 0; r < rows; r++)
                    m.values[r, c] = data[c * rows + r];
            return m;
        }
    }
}
