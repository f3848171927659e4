using QuanoVio.CephNex.Cache.Loader;
using QuanoVio.CephNex.Cache.Redis;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.LogProxy;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Common.Security.ShaHash;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.DoctorSaas;
using QuanoVio.CephNex.EntityVO.FusionNexus;
using QuanoVio.CephNex.EntityVO.UserCenter;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.LocalEntity.FusionDDD;
using QuanoVio.CephNex.LocalEntity.FusionNexus;
using QuanoVio.CephNex.Service.Common;
using QuanoVio.CephNex.Service.FileBrowser;
using QuanoVio.CephNex.Service.Repository;
using QuanoVio.CephNex.Service.Repository.UserCenter;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.RemoteLink;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.WebClient.Entity;
using Newtonsoft.Json;

namespace QuanoVio.CephNex.Service
{
    /// <summary>
    /// This class declares no members, so it holds no state and offers no operations. Any file
    /// library logic has to live elsewhere or be added here.
    /// </summary>
    public class FileLibraryService
    {
    }
}
