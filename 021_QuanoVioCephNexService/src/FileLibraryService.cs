/*
 * Declares an empty public FileLibraryService class in the service namespace; it has no fields,
 * methods or state for callers to use.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;

namespace QuanoVio.CephNex.Service
{
    public class FileLibraryService
    {
    }
}
