/*
 * Reads and writes the IPS configuration rows of the current CephNex user through the DB
 * connection inherited from DataBaseContext. Reads and curve template writes select rows that have
 * IsDelete equal to 0 and a CreateUserId equal to Constant.GlobalVariable.CerphNexUserId, so that
 * global must be set before these calls. Curve templates are stored in the CurveTemplates column
 * as one comma-separated string: SaveCurveTemplates builds it in ascending order, and
 * GetCurveTemplates parses it back into integers. Every method logs an exception and rethrows it,
 * and Dispose releases DB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NLog;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephNex.Common;
using Constant = QuanoVio.CephNex.Common.Constant;
using TordaVan.Entity;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephNex.ImpSqlSugar
{

    /// <summary>
    /// IPS配置表
    /// </summary>
    public class LvIpsConfigDao : DataBaseContext<LvIpsConfig>, IDisposable
    {
        private static readonly Logger logger = NLog.LogManager.GetCurrentClassLogger();//日志



        /// <summary>
        /// 回收资源
        /// </summary>
        public void Dispose()
        {
            // Releases the inherited DB connection, so no other method of this DAO should be
            // called afterwards.
            DB.Dispose();
        }


        /// <summary>
        /// 获取IPS配置信息
        /// </summary>
        /// <returns></returns>
        public List<LvIpsConfigVO> GetIpsConfig()
        {
            try
            {
                // The filter and projection are applied to the query before ToList runs it. Every
                // non-deleted row of the current user is returned, so the list may be empty or
                // hold several rows. The integer columns are cast to their enum types in the VO.
                var result = DB.Queryable<LvIpsConfig>().Where(p=>p.IsDelete ==0 && p.CreateUserId == Constant.GlobalVariable.CerphNexUserId).Select(p=> new LvIpsConfigVO
                {
                    AutoCalculateNeuralTube = p.AutoCalculateNeuralTube,
                    AutoSoftLine = p.AutoSoftLine,
                    BoneDensityColorList = p.BoneDensityColorList,
                    Brightness2D = p.Brightness2D,
                    CephAutoRotate = p.CephAutoRotate,
                    CephVisibleSets = p.CephVisibleSets,
                    ColorAngleStr = p.ColorAngleStr,
                    ColorCurveStr = p.ColorCurveStr,
                    ColorDistanceStr = p.ColorDistanceStr,
                    ColorLineSelectStr = p.ColorLineSelectStr,
                    ColorLineStr = p.ColorLineStr,
                    ColorNeuralTubeStr = p.ColorNeuralTubeStr,
                    ColorPointSelectStr = p.ColorPointSelectStr,
                    ColorPointStr = p.ColorPointStr,
                    ColorRectangleStr = p.ColorRectangleStr,
                    ColorSoftLineStr = p.ColorSoftLineStr,
                    ColorSpinToolStr = p.ColorSpinToolStr,
                    ColorTagStr = p.ColorTagStr,
                    ColorTextSelectStr = p.ColorTextSelectStr,
                    ColorTextStr = p.ColorTextStr,
                    ColorToothStr = p.ColorToothStr,
                    ColorWebTraceStr = p.ColorWebTraceStr,
                    ColorZoneGraphStr = p.ColorZoneGraphStr,
                    ControlPanelPosition = (Interface.DataType.Database.PanelPositionEnum)p.ControlPanelPosition,
                    Contrast2D = p.Contrast2D,
                    CrosssectionInterval = p.CrosssectionInterval,
                    CrosssectionSpacing = p.CrosssectionSpacing,
                    CrosssectionWidth = p.CrosssectionWidth,
                    CustomColors = p.CustomColors,
                    CurveTemplates = p.CurveTemplates,
                    DistanceBetweenImplants = p.DistanceBetweenImplants,
                    DistanceImplantToNerve = p.DistanceImplantToNerve,
                    DownSampling = p.DownSampling,
                    ExperimentFeature = p.DownSampling,
                    Id = p.Id,
                    FillNeuralTube = p.FillNeuralTube,
                    ImagePreProcessMethod = (Interface.DataType.Database.PreProcessMethodEnum)p.ImagePreProcessMethod,
                    ImplantLayoutColumn = p.ImplantLayoutColumn,
                    ImplantLayoutRow = p.ImplantLayoutRow,
                    IsPreProcess2D = p.IsPreProcess2D,
                    LastMethodID = p.LastMethodID,
                    MeasuringColorList = p.MeasuringColorList,
                    MinCrownHeight = p.MinCrownHeight,
                    MinDistance = p.MinDistance,
                    MinOcclusionDistance = p.MinOcclusionDistance,
                    MinTipDistance = p.MinTipDistance,
                    NeuralTubeDiameter = p.NeuralTubeDiameter,
                    PanoramaSharp = (Interface.DataType.Database.SharpEnum)p.PanoramaSharp,
                    PanoramaThickness = p.PanoramaThickness,
                    PlantingIndication = p.PlantingIndication,
                    PulpCanalDiameter = p.PulpCanalDiameter,
                    Sharp3D = (Interface.DataType.Database.SharpEnum)p.Sharp3D,
                    Show3D = p.Show3D,
                    ShowSecurityZone = p.ShowSecurityZone,
                    TagColorList = p.TagColorList,
                    TagFontSize = p.TagFontSize,
                    TagLineWidth = p.TagLineWidth,
                    TagPointSize = p.TagPointSize,
                    Thickness = p.Thickness,
                    ThreeDRenderQuality = (Interface.DataType.Database.RenderQualityEnum)p.ThreeDRenderQuality,
                    TMJLayoutColumn = p.TMJLayoutColumn,
                    TMJLayoutRow = p.TMJLayoutRow,
                    TMJWidth = p.TMJWidth,
                    ZoomFormVisible = p.ZoomFormVisible,
                    CreateTime = p.CreateTime,
                    UpdateTime = p.UpdateTime,
                    CreateUserId = p.CreateUserId,
                    UpdateUserId = p.UpdateUserId,
                    IsDelete = p.IsDelete,                    
                }).ToList();
                return result; 
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取IPS配置信息失败");
                throw ex;
            }
        } 
        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="lvIpsConfig">IPS配置实体</param>
        /// <returns></returns>
        public int Save(LvIpsConfig lvIpsConfig)
        {
            try
            {
                // Inserts the whole entity; the result is the affected row count.
                return DB.Insertable(lvIpsConfig).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="lvIpsConfig">IPS配置实体</param>
        /// <returns></returns>
        public int Update(LvIpsConfig lvIpsConfig)
        {
            try
            {
                // Writes the whole entity back to its row, so every mapped column gets the value
                // the caller passes in.
                return DB.Updateable(lvIpsConfig).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id">记录Id</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            try
            {
                // Issues a real DELETE instead of setting IsDelete. It only removes a row whose Id
                // matches and whose IsDelete is 0, so a row that is already flagged as deleted is
                // kept and the call returns 0.
                return DB.Deleteable<LvIpsConfig>().Where(p => p.IsDelete == 0 && p.Id == id).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "删除记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 获取曲线模板
        /// </summary>
        /// <returns></returns>
        public List<int> GetCurveTemplates()
        {
            try
            {
                // Loads every matching row into memory and then takes the first one, or null if
                // none match. SaveCurveTemplates picks its row in the same way, so both methods
                // work on the same row.
                var model = DB.Queryable<LvIpsConfig>().Where(p=>p.IsDelete ==0 && p.CreateUserId == Constant.GlobalVariable.CerphNexUserId).ToList().FirstOrDefault();
                if (model != null && !string.IsNullOrEmpty(model.CurveTemplates))
                {
                    // Example: "3,1,2" becomes [3, 1, 2] in stored order. A piece that is empty or
                    // not numeric, as in "1,,2", makes int.Parse throw; the catch below logs that
                    // and rethrows it.
                    return model.CurveTemplates.Split(',').Select(i => int.Parse(i)).ToList();
                }
                // Reached when the user has no configuration row or its CurveTemplates is null or
                // empty.
                return new List<int>();
            }
            catch (Exception ex)
            {
                logger.Error("获取曲线模板失败");
                throw ex;
            }
        }


        /// <summary>
        /// 保存曲线模板
        /// </summary>
        /// <param name="list">曲线模板</param>
        /// <returns></returns>
        public int SaveCurveTemplates(List<int> list)
        {
            try
            {
                // A null or empty list leaves this string empty, so the stored template string is
                // cleared.
                string re = string.Empty;
                if (list != null && list.Count > 0)
                {
                    // OrderBy works on a sorted copy, so the caller's list keeps its order. Each
                    // value gets a trailing comma; duplicates are kept.
                    list.OrderBy(z => z).ToList().ForEach(i =>
                    {
                        re += i.ToString() + ",";
                    });
                }

                // Removes the last trailing comma. Example: [3, 1, 2] gives "1,2,3," which becomes
                // "1,2,3". The length check skips this step when the string is empty, because
                // Remove(-1) would throw.
                int index = re.Length;
                if (index > 0)
                {
                    re = re.Remove(index - 1);
                }

                // Like the reads above, this takes the first row that is not deleted and was created
                // by the current CephNex user.
                var config = DB.Queryable<LvIpsConfig>().Where(p=>p.IsDelete ==0 && p.CreateUserId == Constant.GlobalVariable.CerphNexUserId).ToList().FirstOrDefault();
                // Without a configuration row for the user there is nothing to update, and no row
                // is inserted.
                if (config != null)
                {
                    config.CurveTemplates = re;
                    // Updates only CurveTemplates, UpdateTime (local time now) and UpdateUserId on
                    // the row with this Id, so the other columns are left as they are. The result
                    // is the affected row count.
                    return DB.Updateable<LvIpsConfig>().SetColumns(p => p.CurveTemplates == config.CurveTemplates).
                        SetColumns(p => p.UpdateTime == DateTime.Now)
                        .SetColumns(p=>p.UpdateUserId ==Constant.GlobalVariable.CerphNexUserId)
                        .Where(p => p.Id == config.Id).ExecuteCommand();
                }
                // -1 means the user has no configuration row. This differs from the 0 that the
                // update returns when no row matches.
                return -1;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新曲线模板失败");
                throw ex;
            }
        }
    }
}
