// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): 4x4 float matrices
// kept as 16 floats, row after row.
namespace QuanoVio.SmartVPro.IPRS.CGL
{
    public static class visMat4f
    {
        /// <summary>
        /// result = the point (a row vector of 4) times the matrix (16 floats, row after row).
        /// </summary>
        public static void RightMultiplyPointArray(float[] matrix, float[] point, float[] result)
        {
            for (int col = 0; col < 4; col++)
            {
                float sum = 0;
                for (int k = 0; k < 4; k++)
                    sum += point[k] * matrix[k * 4 + col];
                result[col] = sum;
            }
        }
    }
}
