/*
 * Pairs a cloud sync record with the image file details it refers to, so the two travel as one
 * object.
 */
using QuanoVio.CephNex.LocalEntity.Sync;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class FileSyneVO
    {
        //
        // 摘要:
        //     云端拓展数据
        public FileSyncRecord FileSyncRecord { get; set; }

        //
        // 摘要:
        //     影像数据
        public FileDetailInfoVO FileDetailInfoVO { get; set; }
    }
}
