/*
 * P/Invoke declarations for the native visCephAlgo library, all using the cdecl calling convention
 * and returning an int. The float and ushort arrays are blittable, so the marshaler pins them and
 * passes a pointer; the native side gets no array length except through the explicit count
 * parameters.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace QuanoVio.IPRS.CephPro2DContainer.Wrapper
{
    public class visCephAlgo
    {
        /// <summary>
        /// Every DllImport below names this constant, so the library is renamed in one place; the
        /// runtime adds the platform's file extension when loading it.
        /// </summary>
        public const string CEPHALGO_DLL = "visCephAlgo";

        /// <summary>
        /// Only width, height and a pointer reach native code, so the array length must agree with
        /// what the native side reads for those dimensions.
        /// </summary>
        [DllImportAttribute(CEPHALGO_DLL, EntryPoint = "vcpaSetImageData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaSetImageData(int nWidth, int nHeight, ushort[] puiImageData);

        [DllImportAttribute(CEPHALGO_DLL, EntryPoint = "vcpaGetProfilePointsLinkNumber", CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetProfilePointsLinkNumber(float[] pfX, float[] pfY, int nPointNumber, int nProfileType);

        [DllImportAttribute(CEPHALGO_DLL, EntryPoint = "vcpaGetProfilePointsData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetProfilePointsData(float[] pfXLink, float[] pfYLink, int nPointNumber);

        [DllImportAttribute(CEPHALGO_DLL, EntryPoint = "vcpaGetTeethPointsLinkNumber", CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetTeethPointsLinkNumber(float[] pfX, float[] pfY, int nToothType);

        [DllImportAttribute(CEPHALGO_DLL, EntryPoint = "vcpaGetToothPointsData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetToothPointsData(float[] pfXLink, float[] pfYLink, int nPointNumber);

        [DllImportAttribute(CEPHALGO_DLL, EntryPoint = "vcpaGetOutlinePointsLinkNumber", CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetOutlinePointsLinkNumber(float[] pfX, float[] pfY, int nPointNumber);

        [DllImportAttribute(CEPHALGO_DLL, EntryPoint = "vcpaGetOutlinePointsData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int vcpaGetOutlinePointsData(float[] pfXLink, float[] pfYLink, int nPointNumber);
    }
}
