// Plain stand-in for CLI.LvMosaicProcessor, a native image classifier that no registry serves: it
// recognises no special kind, so the program goes on to its cloud classification.
using System;

namespace CLI
{
    public class LvMosaicProcessor : IDisposable
    {
        /// <summary>The local kind of the picture: 0, other (not video, not a 3D slice).</summary>
        public int LvClassifyPicture(string filePath)
        {
            return 0;
        }

        public void Dispose()
        {
        }
    }
}
