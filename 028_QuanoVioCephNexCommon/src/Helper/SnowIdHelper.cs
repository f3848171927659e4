/*
 * Produces unique numeric IDs as decimal strings from the Yitter generator, which is set up with
 * worker ID 1 on first use. The first call does that setup under a lock, and later calls skip the
 * lock and call NextId directly. The latest ID is also kept in snowId.
 */
using Yitter.IdGenerator;

namespace QuanoVio.CephNex.Common.Helper;

/// <summary>
/// 雪花ID生成
/// </summary>
public static class SnowIdHelper
{
    private static readonly object instanceLock = new object();
    private static bool whetherInit = false;

    private static string snowId;

    /// <summary>
    /// 获取一个新的ID
    /// </summary>
    public static string SnowId
    {
        get
        {
            if(whetherInit==false)
            {
                lock (instanceLock)
                {
                    // A thread that waited on the lock while another thread finished Init finds
                    // the flag already set. It takes its ID here instead of setting up the
                    // generator a second time.
                    if (whetherInit == true)
                    {
                        string newId = YitIdHelper.NextId().ToString();
                        snowId = newId;
                        return newId;
                    }
                    whetherInit=Init();
                }
            }
            string id = YitIdHelper.NextId().ToString();
            snowId = id;
            return id;
        }
    }


    /// <summary>
    /// 初始化
    /// </summary>
    private static bool Init()
    {
        IdGeneratorOptions options = new IdGeneratorOptions();
        options.WorkerId = 1;
        YitIdHelper.SetIdGenerator(options);
        return true;
    }
}
