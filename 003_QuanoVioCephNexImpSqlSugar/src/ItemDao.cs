/*
 * Reads and writes measurement items and the ordered links between items and points through
 * SqlSugar, always limiting rows to those created by "admin" or by the current user in
 * GlobalVariable.CerphNexUserId, and counting only rows whose IsDelete is 0 as live. Removal is
 * always logical: IsDelete is set to 1 rather than the row being deleted. The two save methods
 * find an existing item (one by name, one by id), then either insert the item with all its links
 * or update it and reconcile its links against the input point list. Each link's Index is the
 * point's position in that list, and GetPointsList and GetItemRelations use it to return points in
 * order. Multi-step writes run in one transaction that is rolled back on any exception, which is
 * then logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Common.Enumeration;
using SqlSugar;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.Interface;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephNex.SqlSuagr;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// Each instance wraps the DB client from the base context, which is released when the instance
    /// is disposed.
    /// </summary>
    public class ItemDao : DataBaseContext<Item>, IDisposable
    {
        /// <summary>
        /// Disposes the base context's DB client; the instance should not be used after this call.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        /// <summary>
        /// Shared by all instances; every catch block except the one in GetItemRelations logs
        /// through it before rethrowing.
        /// </summary>
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns true when at least one live, visible item has the given text as its Name,
        /// NameHant or NameUS. With isFaceAnalyse it searches only face-analytics items; otherwise
        /// it searches generic items and items with no business type. Errors are logged and
        /// rethrown.
        /// </summary>
        public bool IsItemNameExist(string name, bool isFaceAnalyse = false)
        {
            try
            {
                List<Item> items = new List<Item>();

                if (isFaceAnalyse == true)
                {
                    items = base.DB.Queryable<Item>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.BusinessType == IprsBusinessType.FaceAnalytics.GetHashCode() && i.IsDelete == 0 && (i.Name == name || i.NameHant == name || i.NameUS == name)).ToList();
                }
                else
                {
                    items = base.DB.Queryable<Item>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && (i.BusinessType == IprsBusinessType.Generic.GetHashCode() || i.BusinessType == null) && i.IsDelete == 0 && (i.Name == name || i.NameHant == name || i.NameUS == name)).ToList();
                }

                // The full matching rows are loaded only to test whether there is any row; the
                // rows themselves are not used.
                if (items.Any())
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取图像分类信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// Saves an item and its ordered point list, matching the stored item by name. Inserts when
        /// no match exists and updates when one does, then returns true; any failure rolls back,
        /// logs and rethrows.
        /// </summary>
        public bool CreateOrUpdateItemWithPoints(ItemVO itemVO)
        {
            try
            {
                // The mapped entity supplies the business fields; the id, timestamps, creator,
                // updater and delete mark are overwritten below in both branches.
                Item itemEo = AutoMapperHelper.AutoMapper<ItemVO, Item>(itemVO);
                // Looks up an existing live item by any of its three localized names, so a new
                // name that matches an item's traditional or US name updates that item instead of
                // inserting a duplicate. When the input type is null, only general items (a null
                // or generic business type) match.
                var oldItem = this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (itemVO.BusinessType == null ? (p.BusinessType == null || p.BusinessType == IprsBusinessType.Generic.GetHashCode()) : p.BusinessType == itemVO.BusinessType) && p.IsDelete == 0 && (p.Name == itemVO.NameStr || p.NameUS == itemVO.NameStr || p.NameHant == itemVO.NameStr)).First();
                // The name lookup above runs before the transaction starts; every write after this
                // point belongs to the transaction and is undone by the catch on failure.
                base.DB.BeginTran();
                if (oldItem == null)
                {
                    // The id it was exported with is kept unless a stored row (a deleted one, or another user's) holds it.
                    itemEo.Id = itemVO.Id != null && DB.Queryable<Item>().Where(p => p.Id == itemVO.Id).First() == null ? itemVO.Id : SnowIdHelper.SnowId;
                    // A new item gets fresh audit fields, with the current user as both creator
                    // and updater, and is marked live.
                    itemEo.CreateTime = DateTime.Now;
                    itemEo.UpdateTime = DateTime.Now;
                    itemEo.CreateUserId = GlobalVariable.CerphNexUserId;
                    itemEo.UpdateUserId = itemEo.CreateUserId;
                    itemEo.IsDelete = (int)LogicDeleteMark.No;
                    DB.Insertable<Item>(itemEo).ExecuteCommand();
                    List<ItemToPoint> itp = new List<ItemToPoint>();
                    // One link is built per input point, with Index set to the point's position,
                    // so the input order is the order GetPointsList returns.
                    for (int i = 0; i < itemVO.Points.Count(); i++)
                    {
                        ItemToPoint item = new ItemToPoint();
                        item.Id = SnowIdHelper.SnowId;
                        item.Index = i;
                        item.ItemID = itemEo.Id;
                        item.PointID = itemVO.Points[i].Id;
                        item.Updatetime = System.DateTime.Now;
                        item.Createtime = item.Updatetime;
                        item.CreateUserId = GlobalVariable.CerphNexUserId;
                        item.UpdateUserId = GlobalVariable.CerphNexUserId;
                        item.IsDelete = (int)LogicDeleteMark.No;
                        itp.Add(item);
                    }
                    // The insert is skipped for an empty point list, so an item can be stored with
                    // no links.
                    if (itp.Any())
                    {
                        DB.Insertable<ItemToPoint>(itp).ExecuteCommand();
                    }
                }
                else
                {
                    // Keeping the stored id, CreateTime and CreateUserId means the update replaces
                    // the business fields but keeps the row's identity and origin. IsDelete is set
                    // back to live.
                    itemEo.Id = oldItem.Id;
                    itemEo.CreateTime = oldItem.CreateTime;
                    itemEo.UpdateTime = DateTime.Now;
                    itemEo.CreateUserId = oldItem.CreateUserId;
                    itemEo.UpdateUserId = GlobalVariable.CerphNexUserId;
                    itemEo.IsDelete = (int)LogicDeleteMark.No;
                    // Writes the mapped entity over the stored row whose primary key matches the
                    // kept id.
                    DB.Updateable<Item>(itemEo).ExecuteCommand();
                    // Existing links are looked up by the id of the item row matched by name,
                    // which the updated item keeps.
                    List<ItemToPoint> itp0 = this.DB.Queryable<ItemToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.ItemID == itemEo.Id && p.IsDelete == 0).ToList();
                    // Reconciles the stored links with the input. For example, stored links to
                    // points A, B and C with input [C, D] give: C kept and reindexed to 0, D
                    // inserted at index 1, and A and B soft-deleted.
                    List<string> pointIds = itemVO.Points.Select(p => p.Id).ToList();
                    List<ItemToPoint> itemToPoints = new List<ItemToPoint>();
                    List<ItemToPoint> existItemToPoints = new List<ItemToPoint>();
                    for (int i = 0; i < pointIds.Count(); i++)
                    {
                        // Looks only among the live links loaded above, so a point whose earlier
                        // link was soft-deleted gets a new link row and the old row is not
                        // revived.
                        var existItem = itp0.Find(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.PointID == pointIds[i]);
                        if (existItem == null)
                        {
                            ItemToPoint item = new ItemToPoint();
                            item.Id = SnowIdHelper.SnowId;
                            item.Index = i;
                            item.ItemID = itemEo.Id;
                            item.PointID = pointIds[i];
                            item.Updatetime = DateTime.Now;
                            item.Createtime = item.Updatetime;
                            item.CreateUserId = GlobalVariable.CerphNexUserId;
                            item.UpdateUserId = GlobalVariable.CerphNexUserId;
                            item.IsDelete = (int)LogicDeleteMark.No;
                            itemToPoints.Add(item);
                        }
                        else
                        {
                            // A kept link keeps its id and creation data; only its position and
                            // update fields change.
                            existItem.Index = i;
                            existItem.Updatetime = DateTime.Now;
                            existItem.UpdateUserId = GlobalVariable.CerphNexUserId;
                            existItemToPoints.Add(existItem);
                        }

                    }
                    if (itemToPoints.Any())
                    {
                        DB.Insertable<ItemToPoint>(itemToPoints).ExecuteCommand();
                    }
                    if (existItemToPoints.Any())
                    {
                        DB.Updateable<ItemToPoint>(existItemToPoints).ExecuteCommand();
                    }

                    // Stored links whose point is no longer in the input are the ones to remove.
                    List<ItemToPoint> delItemToPoints = itp0.FindAll(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && !pointIds.Contains(p.PointID));
                    List<string> delPointIds = delItemToPoints.Select(p => p.PointID).ToList();
                    if (delPointIds.Any())
                    {
                        // In SqlSugar, SetColumns with an == expression assigns the value, so this
                        // sets IsDelete to 1 and refreshes Updatetime for the matched rows.
                        DB.Updateable<ItemToPoint>()
                          .SetColumns(p => p.IsDelete == 1)
                          .SetColumns(p => p.Updatetime == System.DateTime.Now)
                          .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.ItemID == itemEo.Id && p.IsDelete == 0 && (delPointIds.Contains(p.PointID))).ExecuteCommand();
                    }
                }
                // Committing here covers both the insert branch and the update branch.
                this.DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                base.DB.RollbackTran();
                logger.Error(ex, "添加项目失败");
                throw ex;
            }

        }

        /// <summary>
        /// Saves an item and its ordered point list, matching the stored item by id. If a match is
        /// found it updates the item and reconciles its links, as the name-based method does;
        /// otherwise it inserts the item under a new id with all its links. Returns true, or rolls
        /// back, logs and rethrows on failure.
        /// </summary>
        public bool UpdateItemAndPointRelations(ItemVO itemVO)
        {
            try
            {
                Item itemEo = AutoMapperHelper.AutoMapper<ItemVO, Item>(itemVO);
                // Unlike CreateOrUpdateItemWithPoints, the existing item is matched by id, not by
                // name, and a null input business type matches items of every type. If no live item
                // with that id is found, a new item is created with a new id and the input id is not
                // used.
                var oldItem = this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (itemVO.BusinessType == null ? itemVO.BusinessType == null : p.BusinessType == itemVO.BusinessType) && p.Id == itemVO.Id && p.IsDelete == 0).First();
                base.DB.BeginTran();
                if (oldItem != null)
                {
                    itemEo.Id = oldItem.Id;
                    itemEo.CreateTime = oldItem.CreateTime;
                    itemEo.UpdateTime = DateTime.Now;
                    itemEo.CreateUserId = oldItem.CreateUserId;
                    itemEo.UpdateUserId = GlobalVariable.CerphNexUserId;
                    itemEo.IsDelete = (int)LogicDeleteMark.No;
                    DB.Updateable<Item>(itemEo).ExecuteCommand();
                    // The live links of the matched item; since the item was found by id,
                    // itemVO.Id equals the kept itemEo.Id here.
                    List<ItemToPoint> itp = this.DB.Queryable<ItemToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.ItemID == itemVO.Id && p.IsDelete == 0).ToList();
                    List<string> pointIds = itemVO.Points.Select(p => p.Id).ToList();
                    List<ItemToPoint> itemToPoints = new List<ItemToPoint>();
                    List<ItemToPoint> existItemToPoints = new List<ItemToPoint>();
                    for (int i = 0; i < pointIds.Count(); i++)
                    {
                        // The loaded links are already limited to admin or current-user rows, so
                        // this matches on point id alone.
                        var existItem = itp.Find(p => p.PointID == pointIds[i]);
                        if (existItem == null)
                        {
                            ItemToPoint item = new ItemToPoint();
                            item.Id = SnowIdHelper.SnowId;
                            item.Index = i;
                            item.ItemID = itemEo.Id;
                            item.PointID = pointIds[i];
                            item.Updatetime = DateTime.Now;
                            item.Createtime = item.Updatetime;
                            item.CreateUserId = GlobalVariable.CerphNexUserId;
                            item.UpdateUserId = GlobalVariable.CerphNexUserId;
                            item.IsDelete = (int)LogicDeleteMark.No;
                            itemToPoints.Add(item);
                        }
                        else
                        {
                            // A kept link takes its new position in the input list; its id and
                            // Createtime stay as stored.
                            existItem.Index = i;
                            existItem.Updatetime = DateTime.Now;
                            existItem.UpdateUserId = GlobalVariable.CerphNexUserId;
                            existItemToPoints.Add(existItem);
                        }

                    }
                    if (itemToPoints.Any())
                    {
                        DB.Insertable<ItemToPoint>(itemToPoints).ExecuteCommand();
                    }
                    if (existItemToPoints.Any())
                    {
                        DB.Updateable<ItemToPoint>(existItemToPoints).ExecuteCommand();
                    }

                    // Links to points absent from the input; their point ids drive the soft delete
                    // below.
                    List<ItemToPoint> delItemToPoints = itp.FindAll(p => !pointIds.Contains(p.PointID));
                    List<string> delPointIds = delItemToPoints.Select(p => p.PointID).ToList();
                    if (delPointIds.Any())
                    {
                        // The soft delete matches on item id, live status and point id, and sets
                        // IsDelete to 1 and a new Updatetime.
                        DB.Updateable<ItemToPoint>()
                          .SetColumns(p => p.IsDelete == 1)
                          .SetColumns(p => p.Updatetime == System.DateTime.Now)
                          .Where(p => p.ItemID == itemVO.Id && p.IsDelete == 0 && (delPointIds.Contains(p.PointID))).ExecuteCommand();
                    }
                    // Each branch commits its own work before the shared return.
                    this.DB.CommitTran();
                }
                else
                {
                    // A new SnowId is always used here, even when the input carries an id that
                    // matched no live, visible item.
                    itemEo.Id = SnowIdHelper.SnowId;
                    itemEo.CreateTime = DateTime.Now;
                    itemEo.UpdateTime = DateTime.Now;
                    itemEo.CreateUserId = GlobalVariable.CerphNexUserId;
                    itemEo.UpdateUserId = itemEo.CreateUserId;
                    itemEo.IsDelete = (int)LogicDeleteMark.No;
                    DB.Insertable<Item>(itemEo).ExecuteCommand();
                    List<ItemToPoint> itp = new List<ItemToPoint>();
                    // Links are inserted in input order, with Index equal to the list position,
                    // just as in the create path of CreateOrUpdateItemWithPoints.
                    for (int i = 0; i < itemVO.Points.Count(); i++)
                    {
                        ItemToPoint item = new ItemToPoint();
                        item.Id = SnowIdHelper.SnowId;
                        item.Index = i;
                        item.ItemID = itemEo.Id;
                        item.PointID = itemVO.Points[i].Id;
                        item.Updatetime = System.DateTime.Now;
                        item.Createtime = item.Updatetime;
                        item.CreateUserId = GlobalVariable.CerphNexUserId;
                        item.UpdateUserId = GlobalVariable.CerphNexUserId;
                        item.IsDelete = (int)LogicDeleteMark.No;
                        itp.Add(item);
                    }
                    if (itp.Any())
                    {
                        DB.Insertable<ItemToPoint>(itp).ExecuteCommand();
                    }
                    this.DB.CommitTran();
                }

                return true;
            }
            catch (Exception ex)
            {
                base.DB.RollbackTran();
                logger.Error(ex, "更新项目失败");
                throw ex;
            }

        }

        /// <summary>
        /// Soft-deletes an item and all its live links, but only when the item is live and visible
        /// and no live method still refers to it. Returns true when the deletion ran and false when
        /// either check fails.
        /// </summary>
        public bool DeleteItem(string itemId)
        {
            try
            {
                if (this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.Id == itemId && p.IsDelete == 0).First() != null)
                {
                    // Any live MethodToItem row for this item blocks the deletion; MethodCount
                    // performs the same count.
                    if (this.DB.Queryable<MethodToItem>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.ItemID == itemId && p.IsDelete == 0).ToList().Count < 1)
                    {
                        this.DB.BeginTran();
                        // The links are marked deleted first and the item second, both inside one
                        // transaction, so either both updates are kept or neither is. The current
                        // user is recorded as the updater on each changed row.
                        DB.Updateable<ItemToPoint>()
                          .SetColumns(p => p.IsDelete == 1)
                          .SetColumns(p => p.Updatetime == System.DateTime.Now)
                          .SetColumns(p => p.UpdateUserId == QuanoVio.CephNex.Common.Constant.GlobalVariable.CerphNexUserId)
                          .Where(p => p.ItemID == itemId && p.IsDelete == 0).ExecuteCommand();
                        DB.Updateable<Item>()
                          .SetColumns(p => p.IsDelete == 1)
                          .SetColumns(p => p.UpdateTime == System.DateTime.Now)
                          .SetColumns(p => p.UpdateUserId == QuanoVio.CephNex.Common.Constant.GlobalVariable.CerphNexUserId)
                          .Where(p => p.Id == itemId && p.IsDelete == 0).ExecuteCommand();
                        this.DB.CommitTran();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The rollback runs for any exception in the try block, including one thrown by
                // the two lookup queries before the transaction begins.
                base.DB.RollbackTran();
                logger.Error(ex, "删除项目失败");
                throw ex;
            }
            // Reached when the item is missing or already deleted, or when methods still reference
            // it.
            return false;
        }

        /// <summary>
        /// Returns the live, visible points linked to an item, in the order of the links' Index
        /// values. An item with no live links gives an empty list.
        /// </summary>
        public List<PointVO> GetPointsList(string itemId)
        {
            List<PointVO> pointVOs = new List<PointVO>();
            try
            {
                // Sorting by Index here fixes the order that the final list follows.
                var itemToPoints = DB.Queryable<ItemToPoint>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.ItemID == itemId && i.IsDelete == 0).OrderBy(i => i.Index).ToList();
                if (itemToPoints.Count() < 1)
                {
                    return pointVOs;
                }
                //计算出点的数据
                List<string> pointIds = itemToPoints.Select(p => p.PointID).ToList();
                // The points are fetched in one query with an IN-style Contains filter, which does
                // not keep the link order. They are mapped to PointVO in memory after ToList.
                pointVOs = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (pointIds.Contains(p.Id)) && p.IsDelete == 0).ToList().Select(p => new PointVO
                {
                    Id = p.Id,
                    CreateTime = p.CreateTime,
                    CreateUserId = p.CreateUserId,
                    Description = p.Description,
                    DescriptionHant = p.DescriptionHant,
                    DescriptionUS = p.DescriptionUS,
                    FullName = p.FullName,
                    FullNameHant = p.FullNameHant,
                    FullNameUS = p.FullNameUS,
                    HasImage = p.HasImage,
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
                // Restores the link order. For example, links ordered [P2, P1] with a query result
                // of [P1, P2] give [P2, P1]. A linked point that is not live or not visible has no
                // match, so Find puts null at its position.
                List<PointVO> pointVO2s = new List<PointVO>();
                foreach (string pointItem in pointIds)
                {
                    pointVO2s.Add(pointVOs.Find(t => t.Id == pointItem));
                }
                return pointVO2s;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取项目点列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// Returns the live link rows as ItemToPointVO, ordered by Index. A non-empty itemId
        /// returns that item's links. A null or empty itemId returns the links of every visible
        /// live item of the selected kind: face analytics when isFaceAnalyse is set, otherwise
        /// generic or untyped.
        /// </summary>
        public List<ItemToPointVO> GetItemRelations(string itemId, bool isFaceAnalyse)
        {
            List<ItemToPointVO> itemToPointVOs = new List<ItemToPointVO>();

            try
            {
                var itemToPoints = new List<ItemToPoint>();
                if (string.IsNullOrEmpty(itemId))
                {
                    List<Item> items = new List<Item>();
                    if (isFaceAnalyse == true)
                    {
                        items = this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && p.BusinessType == IprsBusinessType.FaceAnalytics.GetHashCode()).ToList();
                    }
                    else
                    {
                        items = this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && (p.BusinessType == IprsBusinessType.Generic.GetHashCode() || p.BusinessType == null)).ToList();
                    }
                    // The ids of the selected items become a Contains filter on the link query.
                    List<string> itemIdStrs = items.Select(p => p.Id).ToList();
                    // Links from many items are sorted by Index alone, so links with the same
                    // position from different items sit next to each other.
                    itemToPoints = DB.Queryable<ItemToPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && (itemIdStrs.Contains(p.ItemID))).OrderBy(i => i.Index).ToList();
                }
                else
                {
                    itemToPoints = DB.Queryable<ItemToPoint>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.ItemID == itemId && i.IsDelete == 0).OrderBy(i => i.Index).ToList();
                }

                return itemToPoints.Select(p => new ItemToPointVO
                {
                    Createtime = p.Createtime,
                    CreateUserId = p.CreateUserId,
                    Id = p.Id,
                    Index = p.Index,
                    ItemID = p.ItemID,
                    PointID = p.PointID,
                    Updatetime = p.Updatetime,
                    UpdateUserId = p.UpdateUserId,
                    IsDelete = p.IsDelete
                }).ToList();
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this rethrows without logging.
                throw ex;
            }
        }


        /// <summary>
        /// Returns the live, visible items as ItemVO, filtered by business type. A value of -1
        /// returns every type. A value above 0 returns that exact type. Any other value returns
        /// items of that type plus untyped ones.
        /// </summary>
        public List<ItemVO> GetItems(int? businessType)
        {
            try
            {
                List<Item> items = new List<Item>();
                if (businessType == -1)
                {
                    items = this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0).ToList();
                }
                else if (businessType > 0)
                {
                    items = this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && p.BusinessType == businessType).ToList();
                }
                else
                {
                    // With businessType 0 this matches type 0 or null. With null both tests
                    // compare to null, so only untyped items match.
                    items = this.DB.Queryable<Item>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && (p.BusinessType == businessType || p.BusinessType == null)).ToList();
                }
                return items.Select(p => new ItemVO
                {
                    CreateTime = p.CreateTime,
                    Description = p.Description,
                    DescriptionHant = p.DescriptionHant,
                    DescriptionUS = p.DescriptionUS,
                    Id = p.Id,
                    IsBuildIn = p.IsBuildIn,
                    IsNameContainChinese = p.IsNameContainChinese,
                    IsSpecial = p.IsSpecial,
                    ItemColorStr = p.ItemColorStr,
                    ItemType = p.ItemType,
                    Mean = p.Mean,
                    MeanFemale = p.MeanFemale,
                    MeanMale = p.MeanMale,
                    MeanT = p.MeanT,
                    MeanTFemale = p.MeanTFemale,
                    MeanTMale = p.MeanTMale,
                    Name = p.Name,
                    NameHant = p.NameHant,
                    NameUS = p.NameUS,
                    Reference = p.Reference,
                    Sd = p.Sd,
                    SdFemale = p.SdFemale,
                    SdMale = p.SdMale,
                    SdT = p.SdT,
                    SdTFemale = p.SdTFemale,
                    SdTMale = p.SdTMale,
                    UpdateTime = p.UpdateTime,
                    CreateUserId = p.CreateUserId,
                    UpdateUserId = p.UpdateUserId,
                    IsDelete = p.IsDelete,
                    BusinessType = p.BusinessType
                }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取点列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// Counts the live, visible method links that refer to the item; DeleteItem refuses to
        /// delete while this count is above 0.
        /// </summary>
        public int MethodCount(string itemId)
        {
            try
            {
                // The rows are loaded into a list and counted in memory rather than counted by the
                // database.
                return DB.Queryable<MethodToItem>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.ItemID == itemId && i.IsDelete == 0).ToList().Count;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取项目的引用方法列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// Soft-deletes every live, visible link of the item, recording the current time and user,
        /// and returns the number of rows changed. It runs without its own transaction and does not
        /// check whether the item exists, so an unknown id changes no rows and returns 0.
        /// </summary>
        public int SubItemFromPoints(string itemId)
        {
            try
            {
                return DB.Updateable<ItemToPoint>()
                             .SetColumns(p => p.IsDelete == 1)
                             .SetColumns(p => p.Updatetime == System.DateTime.Now)
                             .SetColumns(p => p.UpdateUserId == QuanoVio.CephNex.Common.Constant.GlobalVariable.CerphNexUserId)
                             .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.ItemID == itemId && p.IsDelete == 0).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "移除项目对点的引用链接失败");
                throw ex;
            }
        }
    }
}
