/*
 * Stores and reads fixed points and their links through SqlSugar. FixedPoint rows hold the points,
 * PointToPoint rows hold the ordered base points of a computed point, and ItemToPoint rows record
 * which items use a point. Most queries see only rows created by "admin" or by the user in
 * GlobalVariable.CerphNexUserId. No row is ever removed: deleting sets IsDelete to 1, so readers
 * filter on IsDelete == 0. Points are found by comparing a value object's NameStr with Name,
 * NameUS and NameHant. Import, binding and delete wrap their writes in one transaction on the
 * shared DB client and roll back on any exception before rethrowing.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephNex.EntityVO;
using NLog;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using System.Linq.Expressions;
using System.Data;
using System.Collections.Concurrent;

namespace QuanoVio.CephNex.ImpSqlSugar

{
    /// <summary>
    /// Every method works through the inherited DB client, so one instance shares a single
    /// connection and transaction state across calls. It must not be used after Dispose.
    /// </summary>
    public class PointDao : DataBaseContext<FixedPoint>, IDisposable
    {
        /// <summary>
        /// Static and shared by all instances. Every catch block writes the exception here before
        /// rethrowing it, so failures are both logged and passed to the caller.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        #region 公共方法
        /// <summary>
        /// Disposes the shared DB client, which ends every later call on this instance.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Copies only the listed columns into new value objects, in input order; an empty list
        /// gives an empty list. Every read method goes through this, so a new FixedPoint column
        /// must be added here to reach callers.
        /// </summary>
        private List<PointVO> TransPointVO(List<FixedPoint> fixedPoints)
        {
            return fixedPoints.Select(p => new PointVO()
            {
                CreateTime = p.CreateTime,
                CreateUserId = p.CreateUserId,
                Description = p.Description,
                DescriptionHant = p.DescriptionHant,
                DescriptionUS = p.DescriptionUS,
                FullName = p.FullName,
                FullNameHant = p.FullNameHant,
                FullNameUS = p.FullNameUS,
                HasImage = p.HasImage,
                Id = p.Id,
                ImagePath = p.ImagePath,
                IsBuildIn = p.IsBuildIn,
                IsCompute = p.IsCompute,
                IsNameContainChinese = p.IsNameContainChinese,
                Name = p.Name,
                NameHant = p.NameHant,
                NameUS = p.NameUS,
                PointTextLoc = p.PointTextLoc,
                TextX = p.TextX,
                TextY = p.TextY,
                UpdateTime = p.UpdateTime,
                UpdateUserId = p.UpdateUserId,
                X = p.X,
                Y = p.Y,
                IsDelete = p.IsDelete,
                BusinessType = p.BusinessType
            }).ToList();
        }
        #endregion

        #region Point相关方法

        /// <summary>
        /// Returns the new point's id, or an empty string when a visible, undeleted point already
        /// uses the name or the insert affects no rows. On success the generated id is also written
        /// back into pointVo.Id.
        /// </summary>
        public string CreatePoint(PointVO pointVo)
        {
            string result;
            try
            {
                // When the value object has no business type, the ternary is true for every row,
                // so the name clash is checked across all business types. Otherwise only rows of
                // the same type count. The name is compared against all three name columns.
                if (!DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                  && (pointVo.BusinessType == null ? pointVo.BusinessType == null : p.BusinessType == pointVo.BusinessType)
                     && p.IsDelete == 0 && (p.Name == pointVo.NameStr || p.NameUS == pointVo.NameStr || p.NameHant == pointVo.NameStr)).ToList().Any())
                {
                    FixedPoint point = AutoMapperHelper.AutoMapper<PointVO, FixedPoint>(pointVo);
                    // Both the row and the caller's object get the same new id, so the caller can
                    // use pointVo right away without reading the returned string.
                    pointVo.Id = point.Id = SnowIdHelper.SnowId;
                    point.CreateTime = DateTime.Now;
                    point.UpdateTime = DateTime.Now;
                    point.CreateUserId = GlobalVariable.CerphNexUserId;
                    point.UpdateUserId = point.CreateUserId;
                    point.IsDelete = 0;

                    // ExecuteCommand returns the affected row count. A count of zero falls through
                    // to the empty-string result, just as a name clash does.
                    if (DB.Insertable<FixedPoint>(point).ExecuteCommand() > 0)
                    {
                        return point.Id;
                    }
                }
                // Reached only when nothing was inserted. An empty string is the one failure
                // signal apart from a thrown exception.
                result = string.Empty;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Inserts or overwrites a point by name and, for computed points, rebuilds its ordered
        /// base-point links. The lookup runs before the transaction opens, and every write after
        /// BeginTran is committed together or rolled back together. Returns true on success; any
        /// failure is rethrown.
        /// </summary>
        public bool ImportPoint(PointVO pointVo)
        {
            try
            {
                FixedPoint point = AutoMapperHelper.AutoMapper<PointVO, FixedPoint>(pointVo);
                // A value object with no business type matches stored rows that have none or have
                // the Ceph type. FirstOrDefault takes the first match, so when several rows share
                // a name, which one is updated depends on the row order the database returns.
                FixedPoint fixedPoint = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
&& (pointVo.BusinessType == null ? (p.BusinessType == null || p.BusinessType == (int)IprsBusinessType.Ceph) : p.BusinessType == pointVo.BusinessType)
      && p.IsDelete == 0 && (p.Name == pointVo.NameStr || p.NameUS == pointVo.NameStr || p.NameHant == pointVo.NameStr)).ToList().FirstOrDefault();
                // Opened here so that the point write and all link writes below are one unit. A
                // missing base point throws inside it, and the catch rolls back the point already
                // written.
                DB.BeginTran();
                if (fixedPoint == null)
                {

                    // The id it was exported with is kept unless a stored row (a deleted one, or another user's) holds it.
                    point.Id = pointVo.Id != null && DB.Queryable<FixedPoint>().Where(p => p.Id == pointVo.Id).First() == null ? pointVo.Id : SnowIdHelper.SnowId;
                    point.CreateTime = DateTime.Now;
                    point.UpdateTime = DateTime.Now;
                    point.CreateUserId = GlobalVariable.CerphNexUserId;
                    point.UpdateUserId = point.CreateUserId;
                    point.IsDelete = 0;
                    DB.Insertable<FixedPoint>(point).ExecuteCommand();

                    // Only computed points get links. Each name in Parent is looked up in turn,
                    // and its position in that list becomes the link's Index.
                    if (pointVo.IsCompute)
                    {
                        int index = 0;
                        List<PointToPoint> pointToPoints = new List<PointToPoint>();
                        // Index climbs once per parent, so for Parent = [A, B, C] the links get 0,
                        // 1 and 2. If Parent has duplicate names, one duplicate link is written
                        // per occurrence.
                        foreach (PointVO pointVO in pointVo.Parent)
                        {
                            // Base points are found by name with no business-type filter, so a
                            // base of any type can be linked. First returns null when nothing
                            // matches, and that leads to the throw below.
                            FixedPoint parentPoint = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
            && p.IsDelete == 0 && (p.Name == pointVO.NameStr || p.NameUS == pointVO.NameStr || p.NameHant == pointVO.NameStr)).First();
                            if (parentPoint != null)
                            {
                                PointToPoint pointToPoint = new PointToPoint();
                                pointToPoint.Id = SnowIdHelper.SnowId;
                                pointToPoint.BasePointID = parentPoint.Id;
                                // The link takes the stored point's id, which need not be the one it came with.
                                pointToPoint.CalcPointID = point.Id;
                                pointToPoint.Createtime = DateTime.Now;
                                pointToPoint.Updatetime = DateTime.Now;
                                pointToPoint.IsDelete = 0;
                                pointToPoint.CreateUserId = GlobalVariable.CerphNexUserId;
                                pointToPoint.UpdateUserId = pointToPoint.CreateUserId;
                                pointToPoint.Index = index++;
                                pointToPoints.Add(pointToPoint);
                            }
                            else
                            {
                                logger.Error("未找到基点");
                                throw new Exception("未找到基点");
                            }
                        }
                        if (pointToPoints.Any())
                        {
                            DB.Insertable<PointToPoint>(pointToPoints).ExecuteCommand();
                        }

                    }
                }
                else
                {
                    // An existing point keeps its id, creation time and creator. The imported
                    // values replace every other mapped column, and IsDelete is forced back to 0.
                    point.Id = fixedPoint.Id;
                    point.UpdateTime = DateTime.Now;
                    point.UpdateUserId = GlobalVariable.CerphNexUserId;
                    point.CreateTime = fixedPoint.CreateTime;
                    point.CreateUserId = fixedPoint.CreateUserId;
                    point.IsDelete = 0;
                    DB.Updateable<FixedPoint>(point).ExecuteCommand();

                    // Reconciles the stored links with the imported Parent list. Links that are
                    // still wanted are kept and re-indexed, missing ones are inserted, and stale
                    // ones are soft-deleted. The same steps appear in BindingPoints.
                    if (pointVo.IsCompute)
                    {

                        // Loaded once before the loop. Each parent is matched against this
                        // in-memory list by base-point id, not by a new query.
                        List<PointToPoint> existRelations = DB.Queryable<PointToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                        && p.CalcPointID == point.Id && p.IsDelete == 0).ToList();

                        List<PointToPoint> addList = new List<PointToPoint>();
                        List<PointToPoint> updateList = new List<PointToPoint>();
                        List<string> existPointIds = new List<string>();
                        // One counter serves new and kept links alike, so the final Index equals
                        // the position in Parent. For example, with stored links A(0) and B(1) and
                        // Parent = [B, C], B becomes 0, C is inserted as 1 and A is soft-deleted.
                        int index = 0;
                        foreach (PointVO pointVO in pointVo.Parent)
                        {
                            FixedPoint parentPoint = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
&& p.IsDelete == 0 && (p.Name == pointVO.NameStr || p.NameUS == pointVO.NameStr || p.NameHant == pointVO.NameStr)).First();
                            if (parentPoint != null)
                            {
                                // A stored link is reused when it already points at this base, so
                                // its id and creation data stay the same. Only its Index, update
                                // time and updater change.
                                PointToPoint pointToPoint = existRelations.Find(p => p.BasePointID == parentPoint.Id);
                                if (pointToPoint == null)
                                {
                                    pointToPoint = new PointToPoint();
                                    pointToPoint.Id = SnowIdHelper.SnowId;
                                    pointToPoint.BasePointID = parentPoint.Id;
                                    pointToPoint.CalcPointID = point.Id;
                                    pointToPoint.Createtime = DateTime.Now;
                                    pointToPoint.Updatetime = DateTime.Now;
                                    pointToPoint.IsDelete = 0;
                                    pointToPoint.CreateUserId = GlobalVariable.CerphNexUserId;
                                    pointToPoint.UpdateUserId = pointToPoint.CreateUserId;
                                    pointToPoint.Index = index++;
                                    addList.Add(pointToPoint);
                                }
                                else
                                {
                                    // Only kept links are recorded in existPointIds. Anything left
                                    // out of that list is treated as stale by the soft-delete step
                                    // below.
                                    pointToPoint.Index = index++;
                                    pointToPoint.Updatetime = DateTime.Now;
                                    pointToPoint.UpdateUserId = GlobalVariable.CerphNexUserId;
                                    updateList.Add(pointToPoint);
                                    existPointIds.Add(pointToPoint.BasePointID);
                                }
                            }
                            else
                            {
                                logger.Error("未找到基点");
                                throw new Exception("未找到基点");
                            }
                        }
                        if (addList.Any())
                        {
                            DB.Insertable<PointToPoint>(addList).ExecuteCommand();
                        }
                        if (updateList.Any())
                        {
                            DB.Updateable<PointToPoint>(updateList).ExecuteCommand();
                        }
                        // Stale links are those whose base id was not reached in the loop. They
                        // are collected by base id and matched again in the database instead of by
                        // link id.
                        List<PointToPoint> diffList = existRelations.FindAll(p => !existPointIds.Contains(p.BasePointID));
                        List<string> delIds = diffList.Select(p => p.BasePointID).ToList();
                        if (delIds.Any())
                        {
                            // Soft-deletes the stale links of this computed point in one
                            // statement, touching only rows that are still undeleted.
                            DB.Updateable<PointToPoint>()
.SetColumns(p => p.IsDelete == 1)
.SetColumns(p => p.Updatetime == DateTime.Now)
.SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
.Where(p => p.CalcPointID == point.Id && p.IsDelete == 0 && delIds.Contains(p.BasePointID)).ExecuteCommand();
                        }

                    }
                }
                // Committed only after the point and all link changes have succeeded.
                DB.CommitTran();
                return true;
            }
            catch (Exception e)
            {
                DB.RollbackTran();
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Inserts a new point or overwrites the visible, undeleted one that has the same name and
        /// business type. It returns the affected row count rather than an id. Unlike CreatePoint,
        /// an existing name is updated instead of refused, and no links are touched.
        /// </summary>
        public int CreateOrUpdatePoint(PointVO pointVo)
        {
            try
            {
                FixedPoint point = AutoMapperHelper.AutoMapper<PointVO, FixedPoint>(pointVo);
                point.IsDelete = 0;
                // As in ImportPoint, a value object with no business type matches stored rows that
                // have none or have the Ceph type. First returns null when no row matches.
                FixedPoint fixedPoint = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                && (pointVo.BusinessType == null ? (p.BusinessType == null || p.BusinessType == (int)IprsBusinessType.Ceph) : p.BusinessType == pointVo.BusinessType)
                       && p.IsDelete == 0 && (p.Name == pointVo.NameStr || p.NameUS == pointVo.NameStr || p.NameHant == pointVo.NameStr)).First();
                // A new point gets a fresh generated id, and any id carried in pointVo is ignored.
                if (fixedPoint == null)
                {
                    point.Id = SnowIdHelper.SnowId;
                    point.CreateTime = DateTime.Now;
                    point.UpdateTime = DateTime.Now;
                    point.CreateUserId = GlobalVariable.CerphNexUserId;
                    point.UpdateUserId = point.CreateUserId;
                    return DB.Insertable<FixedPoint>(point).ExecuteCommand();
                }
                else
                {
                    // The update keeps the stored id, creation time and creator. Everything else
                    // comes from the mapped value object, including IsDelete, which was set to 0
                    // above.
                    point.Id = fixedPoint.Id;
                    point.UpdateTime = DateTime.Now;
                    point.UpdateUserId = GlobalVariable.CerphNexUserId;
                    point.CreateTime = fixedPoint.CreateTime;
                    point.CreateUserId = fixedPoint.CreateUserId;
                    return DB.Updateable<FixedPoint>(point).ExecuteCommand();
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }
        /// <summary>
        /// 获取特定基准点的所有直接参与计算的父节点列表
        /// </summary>
        /// <param name="cephPointID"></param>
        /// <returns></returns>
        public List<PointVO> GetParentPoints(string cephPointID)
        {
            try
            {
                List<PointVO> parentPoints = new List<PointVO>();

                // The point itself must be visible and undeleted. Otherwise the empty list is
                // returned and no links are read.
                if (DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                && p.IsDelete == 0 && p.Id == cephPointID).First() != null)
                {
                    // Links are read in Index order, so the parents come back in their stored
                    // calculation order. Each base point costs one more query.
                    foreach (PointToPoint item in DB.Queryable<PointToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                       && p.IsDelete == 0 && p.CalcPointID == cephPointID).OrderBy(i => i.Index).ToList())
                    {
                        FixedPoint fixedPoint = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                        && p.IsDelete == 0 && p.Id == item.BasePointID).First();
                        // A link whose base point is deleted or not visible is skipped, as in GetPointsWithParent.
                        if (fixedPoint != null)
                        {
                            parentPoints.AddRange(TransPointVO(new List<FixedPoint> { fixedPoint }));
                        }
                    }
                }
                return parentPoints;
            }
            catch (Exception e)
            {

                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Returns null when no visible, undeleted point has the id, because FirstOrDefault on an
        /// empty list gives null.
        /// </summary>
        public PointVO GetPointById(string id)
        {
            try
            {
                List<FixedPoint> fixedPoints = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                && p.IsDelete == 0 && p.Id == id).ToList();
                return TransPointVO(fixedPoints).FirstOrDefault();
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Checks only the Name column, using an exact match, among visible, undeleted points of
        /// the business type chosen by the flag. NameUS and NameHant are not compared here, unlike
        /// the name lookups in the create and import paths.
        /// </summary>
        public bool IsPointNameExist(string name, bool isFaceAnalyse)
        {
            try
            {
                List<FixedPoint> fixedPoints = new List<FixedPoint>();
                // Loads every visible, undeleted point into memory, and the type and name filters
                // below then run on that list.
                fixedPoints = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                 && p.IsDelete == 0).ToList();
                if (isFaceAnalyse)
                {
                    fixedPoints = fixedPoints.FindAll(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.BusinessType == (int)IprsBusinessType.FaceAnalyse);
                }
                else
                {
                    // The rows were already limited to visible creators, so this keeps rows that
                    // have no business type or have the Ceph type.
                    fixedPoints = fixedPoints.FindAll(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.BusinessType == null || p.BusinessType == (int)IprsBusinessType.Ceph);
                }
                // Compared with C# string equality, so case and spacing must match exactly.
                fixedPoints = fixedPoints.Where(p => p.Name == name).ToList();
                if (fixedPoints.Any())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Sets the ordered base points of cephPoint to match its Parent list, using the same add,
        /// re-index and soft-delete steps as the update path of ImportPoint. cephPoint.Id must
        /// already name the computed point, because that id is written as CalcPointID on new links.
        /// </summary>
        public void BindingPoints(PointVO cephPoint)
        {
            try
            {
                List<PointToPoint> addList = new List<PointToPoint>();
                List<PointToPoint> updateList = new List<PointToPoint>();
                List<string> existPointIds = new List<string>();
                // Read before the transaction opens. The in-memory list decides which links are
                // reused and which become stale.
                List<PointToPoint> existRelations = DB.Queryable<PointToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                    && p.IsDelete == 0 && p.CalcPointID == cephPoint.Id).ToList();
                // All link inserts, updates and soft-deletes commit together. A missing base name
                // rolls back every change made so far.
                DB.BeginTran();
                int index = 0;
                // The position in Parent becomes Index. A Parent list that is empty leaves
                // existPointIds empty, so every stored link of the point is soft-deleted.
                foreach (PointVO point in cephPoint.Parent)
                {
                    FixedPoint parentPoint = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                   && p.IsDelete == 0 && (p.Name == point.NameStr || p.NameUS == point.NameStr || p.NameHant == point.NameStr)).First();
                    if (parentPoint != null)
                    {
                        PointToPoint pointToPoint = existRelations.Find(p => p.BasePointID == parentPoint.Id);
                        if (pointToPoint == null)
                        {
                            pointToPoint = new PointToPoint();
                            pointToPoint.Id = SnowIdHelper.SnowId;
                            pointToPoint.BasePointID = parentPoint.Id;
                            pointToPoint.CalcPointID = cephPoint.Id;
                            pointToPoint.Createtime = DateTime.Now;
                            pointToPoint.Updatetime = DateTime.Now;
                            pointToPoint.IsDelete = 0;
                            pointToPoint.CreateUserId = GlobalVariable.CerphNexUserId;
                            pointToPoint.UpdateUserId = pointToPoint.CreateUserId;
                            pointToPoint.Index = index++;
                            addList.Add(pointToPoint);
                        }
                        else
                        {
                            // A reused link may move. If Parent changes from [A, B] to [B, A], B's
                            // link gets Index 0 and A's gets 1 without any new rows.
                            pointToPoint.Index = index++;
                            pointToPoint.Updatetime = DateTime.Now;
                            pointToPoint.UpdateUserId = GlobalVariable.CerphNexUserId;
                            updateList.Add(pointToPoint);
                            existPointIds.Add(pointToPoint.BasePointID);
                        }
                    }
                    else
                    {
                        logger.Error("未找到基点");
                        throw new Exception("未找到基点");
                    }
                }
                if (addList.Any())
                {
                    DB.Insertable<PointToPoint>(addList).ExecuteCommand();
                }
                if (updateList.Any())
                {
                    DB.Updateable<PointToPoint>(updateList).ExecuteCommand();
                }
                // Stale links are the stored ones whose base id was not matched in the loop above.
                List<PointToPoint> diffList = existRelations.FindAll(p => !existPointIds.Contains(p.BasePointID));
                List<string> delIds = diffList.Select(p => p.BasePointID).ToList();
                if (delIds.Any())
                {
                    DB.Updateable<PointToPoint>()
.SetColumns(p => p.IsDelete == 1)
.SetColumns(p => p.Updatetime == DateTime.Now)
.SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
.Where(p => p.CalcPointID == cephPoint.Id && p.IsDelete == 0 && delIds.Contains(p.BasePointID)).ExecuteCommand();
                }
                DB.CommitTran();
            }
            catch (Exception e)
            {
                DB.RollbackTran();
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Lists visible, undeleted points filtered by business type, with the filter chosen by the
        /// branches below.
        /// </summary>
        public List<PointVO> GetPoints(int? businessType)
        {
            try
            {
                List<FixedPoint> fixedPoints = new List<FixedPoint>();
                // The All value returns every type. A value above Ceph returns that exact type.
                // Anything else, including null, returns rows with no type or the Ceph type. For
                // businessType null, both comparisons on nullable ints are false, so the last
                // branch runs.
                if (businessType == (int)IprsBusinessType.All)
                {
                    fixedPoints = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                    && p.IsDelete == 0).ToList();
                }
                else if (businessType > (int)IprsBusinessType.Ceph)
                {
                    fixedPoints = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                      && p.IsDelete == 0 && p.BusinessType == businessType).ToList();
                }
                else
                {
                    // The inner creator check repeats the outer one, so this keeps visible,
                    // undeleted rows whose type is null or Ceph.
                    fixedPoints = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                        && p.IsDelete == 0 && ((p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (p.BusinessType == null || p.BusinessType == (int)IprsBusinessType.Ceph) || p.BusinessType == null)).ToList();
                }
                return TransPointVO(fixedPoints);
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Builds on GetPoints, then fills each computed point's Parent list with its base points
        /// in Index order, running one query per link.
        /// </summary>
        public List<PointVO> GetPointsWithParent(int? businessType)
        {
            try
            {
                // Parents are appended to the objects returned here, so each call starts from
                // fresh value objects.
                List<PointVO> result = this.GetPoints(businessType);
                foreach (PointVO item in result)
                {
                    if (item.IsCompute)
                    {
                        // Links of points that are not computed are not read, so their Parent
                        // lists get nothing added here.
                        foreach (PointToPoint relation in DB.Queryable<PointToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                        && p.IsDelete == 0 && p.CalcPointID == item.Id).OrderBy(a => a.Index).ToList())
                        {
                            FixedPoint fixedPoint = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId)
                            && p.IsDelete == 0 && p.Id == relation.BasePointID).First();
                            if (fixedPoint != null)
                            {
                                item.Parent.Add(TransPointVO(new List<FixedPoint> { fixedPoint }).FirstOrDefault());
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// With a null or empty pointId, returns every visible, undeleted link. Otherwise returns
        /// only the links whose computed point is pointId.
        /// </summary>
        public List<PointToPointVO> GetPointRelations(string pointId)
        {
            try
            {

                // Checked first so that an empty id lists all links instead of matching rows whose
                // CalcPointID is empty.
                if (string.IsNullOrEmpty(pointId))
                {
                    return DB.Queryable<PointToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0).Select(p => new PointToPointVO()
                    {
                        BasePointID = p.BasePointID,
                        CalcPointID = p.CalcPointID,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        Id = p.Id,
                        Index = p.Index,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId,
                        IsDelete = p.IsDelete
                    }).ToList();
                }
                // The projection into PointToPointVO is part of the SqlSugar query, so only the
                // listed columns are copied.
                return DB.Queryable<PointToPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                && x.IsDelete == 0 && x.CalcPointID == pointId).Select(p => new PointToPointVO()
                {
                    BasePointID = p.BasePointID,
                    CalcPointID = p.CalcPointID,
                    Createtime = p.Createtime,
                    CreateUserId = p.CreateUserId,
                    Id = p.Id,
                    Index = p.Index,
                    Updatetime = p.Updatetime,
                    UpdateUserId = p.UpdateUserId,
                    IsDelete = p.IsDelete
                }).ToList();
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Appends a link in which pointId is the computed point and childId is its base point.
        /// Nothing is added when a visible, undeleted link to that base already exists, so repeated
        /// calls do not create duplicates. This writes without a transaction.
        /// </summary>
        public void BeParentAdd(string pointId, string childId)
        {
            try
            {
                List<PointToPoint> relations = DB.Queryable<PointToPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                && x.IsDelete == 0 && x.CalcPointID == pointId).ToList();
                // With no current links, the new link's Index is the count of zero, which is 0.
                if (relations == null || relations.Count() < 1)
                {
                    PointToPoint pointToPoint = new PointToPoint();
                    pointToPoint.Id = SnowIdHelper.SnowId;
                    pointToPoint.BasePointID = childId;
                    pointToPoint.CalcPointID = pointId;
                    pointToPoint.Createtime = DateTime.Now;
                    pointToPoint.Updatetime = DateTime.Now;
                    pointToPoint.CreateUserId = GlobalVariable.CerphNexUserId;
                    pointToPoint.UpdateUserId = pointToPoint.CreateUserId;
                    // The current link count becomes the new Index, which puts the link at the
                    // end. With stored indexes 0, 1 and 2 the new link gets 3.
                    pointToPoint.Index = relations.Count;
                    pointToPoint.IsDelete = 0;
                    DB.Insertable<PointToPoint>(pointToPoint).ExecuteCommand();
                }
                else if (relations.Count(i => i.BasePointID == childId) < 1)
                {
                    PointToPoint pointToPoint = new PointToPoint();
                    pointToPoint.Id = SnowIdHelper.SnowId;
                    pointToPoint.BasePointID = childId;
                    pointToPoint.CalcPointID = pointId;
                    pointToPoint.Createtime = DateTime.Now;
                    pointToPoint.Updatetime = DateTime.Now;
                    pointToPoint.CreateUserId = GlobalVariable.CerphNexUserId;
                    pointToPoint.UpdateUserId = pointToPoint.CreateUserId;
                    // Same as above: the current count, such as 3 for three existing links, places
                    // the new base point last.
                    pointToPoint.Index = relations.Count;
                    pointToPoint.IsDelete = 0;
                    DB.Insertable<PointToPoint>(pointToPoint).ExecuteCommand();
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Soft-deletes every undeleted link in which pointId is the computed point and returns how
        /// many rows changed. Unlike the reads, this update has no creator filter, so links created
        /// by any user are included.
        /// </summary>
        public int SubFromAllChildPointsRefer(string pointId)
        {
            try
            {
                // Update time and updater are set in the same statement as IsDelete.
                return DB.Updateable<PointToPoint>()
                                .SetColumns(p => p.IsDelete == 1)
                                .SetColumns(p => p.Updatetime == DateTime.Now)
                                .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                                .Where(p => p.IsDelete == 0 && p.CalcPointID == pointId).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Joins the names of the point's visible, undeleted base points, each wrapped in 【】 and
        /// followed by a space. For bases A and B this gives "【A】 【B】 ". The result is empty when
        /// there are no links.
        /// </summary>
        public string GetComputeChildNameListstring(string pointId)
        {
            try
            {
                string result = string.Empty;

                foreach (PointToPoint relation in DB.Queryable<PointToPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                && x.IsDelete == 0 && x.CalcPointID == pointId).ToList())
                {
                    FixedPoint childPoint = DB.Queryable<FixedPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                    && x.IsDelete == 0 && x.Id == relation.BasePointID).First();
                    // A link whose base point is deleted or not visible adds no name.
                    if (childPoint != null)
                    {
                        PointVO childPointVO = TransPointVO(new List<FixedPoint> { childPoint }).FirstOrDefault();
                        // Links are read without OrderBy, so the names follow the order the
                        // database returns rather than Index.
                        result = result + "【" + childPointVO.NameStr + "】 ";
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取点列表失败");
                throw e;
            }
        }

        /// <summary>
        /// 获取引用计算本点的计算项目列表和计算点列表
        /// </summary>
        /// <returns>返回列表的个数和</returns>
        public int GetReferCount(string pointId)
        {
            try
            {
                // Counts the visible, undeleted links that use this point as a base point of some
                // computed point. The rows are loaded and then counted in memory.
                int itemsCount = DB.Queryable<PointToPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                && x.IsDelete == 0 && x.BasePointID == pointId).ToList().Count();

                // Counts the visible, undeleted item rows that reference this point. The sum of
                // both counts is returned, so any non-zero value means the point is still in use.
                int pointsCount = DB.Queryable<ItemToPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                && x.IsDelete == 0 && x.PointID == pointId).ToList().Count();

                return itemsCount + pointsCount;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取项目的引用方法列表失败");
                throw e;
            }
        }

        /// <summary>
        /// Overwrites a stored point by id and returns the affected row count, or 3 when HasImage
        /// is set but ImagePath is empty or points to no existing file. The id, IsDelete, creation
        /// data and IsBuildIn are always taken from the stored row, not from the caller.
        /// </summary>
        public int UpdateInfo(PointVO cephPoint)
        {
            try
            {
                FixedPoint point = AutoMapperHelper.AutoMapper<PointVO, FixedPoint>(cephPoint);

                // The image check runs before any database access, so a missing file rejects the
                // update without touching the table.
                if (cephPoint.HasImage == true)
                {
                    if (string.IsNullOrEmpty(cephPoint.ImagePath) || !File.Exists(cephPoint.ImagePath))
                    {
                        return 3;
                    }
                }

                // The stored row must be visible and undeleted. First returns null when no such
                // row has this id.
                FixedPoint fixedPoint = DB.Queryable<FixedPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                && x.IsDelete == 0 && x.Id == cephPoint.Id).First();
                point.Id = fixedPoint.Id;
                point.IsDelete = 0;
                // HasImage is recomputed from the path. A non-empty path marks the point as having
                // an image even when the caller passed false.
                point.HasImage = !string.IsNullOrEmpty(point.ImagePath);
                point.CreateTime = fixedPoint.CreateTime;
                point.CreateUserId = fixedPoint.CreateUserId;
                point.UpdateTime = DateTime.Now;
                point.UpdateUserId = GlobalVariable.CerphNexUserId;
                // The built-in flag cannot be changed through this method, because the stored
                // value replaces the caller's.
                point.IsBuildIn = fixedPoint.IsBuildIn;
                return DB.Updateable<FixedPoint>(point).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "更新点失败");
                throw e;
            }
        }

        /// <summary>
        /// Soft-deletes a point together with every item reference and point link that involves it,
        /// and closes the gaps this leaves in the Index sequences. All of these writes share one
        /// transaction. Returns true on commit, and rethrows after rollback on failure.
        /// </summary>
        public bool DeletePoint(PointVO cephPoint)
        {
            try
            {
                //将Item_Point表里的项目设置为删除Isdelete==1，Item_Point中将该点的序号减去1
                DB.BeginTran();
                // The point's own item rows are read while they are still undeleted. That is why
                // this loop must run before the soft-delete below.
                foreach (ItemToPoint item in DB.Queryable<ItemToPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                 && x.IsDelete == 0 && x.PointID == cephPoint.Id).ToList())
                {
                    // Moves up every later point in the same item. If an item holds points at 0, 1
                    // and 2 and the one at 1 is deleted, the one at 2 becomes 1.
                    foreach (ItemToPoint nextItem in DB.Queryable<ItemToPoint>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId)
                    && i.IsDelete == 0 && i.ItemID == item.ItemID && i.Index > item.Index).ToList())
                    {
                        nextItem.Index--;
                        DB.Updateable<ItemToPoint>(nextItem).ExecuteCommand();
                    }
                }

                // Soft-deletes the point's item rows only after the re-indexing above has read
                // their positions.
                DB.Updateable<ItemToPoint>()
                    .SetColumns(p => p.IsDelete == 1)
                    .SetColumns(p => p.Updatetime == DateTime.Now)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                    .Where(p => p.PointID == cephPoint.Id && p.IsDelete == 0).ExecuteCommand();

                List<PointToPoint> pointToPoints = DB.Queryable<PointToPoint>().Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId)
                 && x.IsDelete == 0 && x.BasePointID == cephPoint.Id || x.CalcPointID == cephPoint.Id).ToList();

                // For each computed point that uses this point as a base, the later bases in the
                // same group move up by one Index to close the gap.
                foreach (PointToPoint point in DB.Queryable<PointToPoint>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId)
                      && i.IsDelete == 0 && i.BasePointID == cephPoint.Id).ToList())
                {
                    foreach (PointToPoint nextPoint in DB.Queryable<PointToPoint>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId)
                    && i.IsDelete == 0 && i.CalcPointID == point.CalcPointID && i.Index > point.Index).ToList())
                    {
                        nextPoint.Index--;
                        DB.Updateable<PointToPoint>(nextPoint).ExecuteCommand();
                    }
                }

                // Soft-deletes links in both directions: those using the point as a base and those
                // that make up its own calculation. The latter need no re-indexing because the
                // whole group goes.
                DB.Updateable<PointToPoint>()
                    .SetColumns(p => p.IsDelete == 1)
                    .SetColumns(p => p.Updatetime == DateTime.Now)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                    .Where(p => (p.BasePointID == cephPoint.Id || p.CalcPointID == cephPoint.Id) && p.IsDelete == 0).ExecuteCommand();

                // Marks the point itself as deleted last, so it is still visible to the lookups
                // above until then.
                DB.Updateable<FixedPoint>()
                 .SetColumns(p => p.IsDelete == 1)
                 .SetColumns(p => p.UpdateTime == DateTime.Now)
                 .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                 .Where(p => p.Id == cephPoint.Id && p.IsDelete == 0).ExecuteCommand();

                DB.CommitTran();
                return true;
            }
            catch (Exception e)
            {
                DB.RollbackTran();
                logger.Error(e, "记录点日志失败");
                throw e;
            }
        }
        #endregion
    }
}
