// Plain stand-in for WrapperQRCodeImageClassify.LvQRCodeImageClassifier, a native classifier that
// no registry serves: it finds no QR code sheet, so every image is imported as an image.
using System;

namespace WrapperQRCodeImageClassify
{
    public class LvQRCodeImageClassifier
    {
        public bool LvClassifyQRCodeImage(string imagePath)
        {
            return false;
        }

        /// <summary>Leaves the size of the code's region at 0 x 0: no region was found.</summary>
        public void LvGetROIDim(int[] dim)
        {
        }

        /// <summary>Writes nothing: there is no region to copy.</summary>
        public void LvGetROIImage(IntPtr image)
        {
        }
    }
}
