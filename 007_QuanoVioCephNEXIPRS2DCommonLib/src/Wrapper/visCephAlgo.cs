/*
 * Declares cdecl P/Invoke entry points into the native visCephAlgo library, passing 16-bit image
 * pixels and float coordinate arrays as raw pointers. Profile, teeth and outline each get one call
 * taking source X/Y arrays and one call filling caller-supplied link arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Wrapper
{
    public class visCephAlgo
    {
        public visCephAlgo()
        {
        }

        //第一步：引入visCephAlgo.dll
        public const string CEPHALGO_DLL = "visCephAlgo";

        //第二步：声明函数
        [DllImport(CEPHALGO_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaSetImageData(int nWidth, int nHeight, UInt16[] puiImageData);

        /// <summary>
        /// No length travels with an array pointer, so pfX and pfY must hold at least nPointNumber
        /// values.
        /// </summary>
        [DllImport(CEPHALGO_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetProfilePointsLinkNumber(float[] pfX, float[] pfY, int nPointNumber, int nProfileType);

        /// <summary>
        /// Float arrays are blittable and pinned during the call, so values the native code writes
        /// into pfXLink and pfYLink appear in the managed arrays.
        /// </summary>
        [DllImport(CEPHALGO_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetProfilePointsData(float[] pfXLink, float[] pfYLink, int nPointNumber);
        
        /// <summary>
        /// No point count is passed here, so the native side alone decides how many pfX and pfY
        /// entries it reads.
        /// </summary>
        [DllImport(CEPHALGO_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetTeethPointsLinkNumber(float[] pfX, float[] pfY, int nToothType);

        [DllImport(CEPHALGO_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetToothPointsData(float[] pfXLink, float[] pfYLink, int nPointNumber);

        [DllImport(CEPHALGO_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetOutlinePointsLinkNumber(float[] pfX, float[] pfY, int nPointNumber);

        [DllImport(CEPHALGO_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetOutlinePointsData(float[] pfXLink, float[] pfYLink, int nPointNumber);
    }
}
