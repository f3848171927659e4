/*
 * Reads and writes measurement methods and their links to items through the SqlSugar client DB,
 * and assembles one method with its items, points and base points into view objects. Every query
 * is limited to rows whose CreateUserId is "admin" or the current user in
 * GlobalVariable.CerphNexUserId. Rows are never physically removed: setting IsDelete to 1 hides
 * them, and readers only see rows where IsDelete is 0. Writers that touch several rows wrap them
 * in BeginTran and CommitTran, and on an exception they call RollbackTran, log the error and
 * rethrow it. Methods are grouped by BusinessType, and several lookups treat a null type together
 * with Reconstruction.
 */
using QuanoVio.CephPro.Entity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Enumeration;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// Data access for Method rows and their MethodToItem links. DB is inherited from
    /// DataBaseContext&lt;Method&gt; and is the single client every member here uses, so BeginTran,
    /// CommitTran and RollbackTran calls on one instance all act on the same client.
    /// </summary>
    public class MethodDao : DataBaseContext<Method>, IDisposable
    {
        /// <summary>
        /// Disposes the inherited DB client. Every member of this class goes through DB, so none of
        /// them should be called on the instance afterwards.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }
        /// <summary>
        /// Static and shared by all instances. Each catch block below writes its exception here
        /// before rethrowing it.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 将查询列表集合VO化
        /// </summary>
        /// <param name="methods"></param>
        /// <returns></returns>
        private List<MethodVO> TransMethodVO(List<Method> methods)
        {
            // Copies each entity into a new MethodVO field by field and keeps the input order; an
            // empty list gives an empty list. Members not assigned here, such as Items, keep
            // whatever MethodVO gives them, and GetMethodDetailsById fills Items itself
            // afterwards.
            return methods.Select(p => new MethodVO
            {
                CreateTime = p.CreateTime,
                CreateUserId = p.CreateUserId,
                Description = p.Description,
                DescriptionHant = p.DescriptionHant,
                DescriptionUS = p.DescriptionUS,
                Flag = p.Flag,
                HasParent = p.HasParent,
                Id = p.Id,
                IsBuildIn = p.IsBuildIn,
                Name = p.Name,
                NameHant = p.NameHant,
                NameUS = p.NameUS,
                RefMethodID = p.RefMethodID,
                UpdateTime = p.UpdateTime,
                UpdateUserId = p.UpdateUserId,
                IsNameContainChinese = p.IsNameContainChinese,
                IsDelete = p.IsDelete,
                BusinessType = p.BusinessType
            }).ToList();
        }
        /// <summary>
        /// 将固定点查询列表集合VO化
        /// </summary>
        /// <param name="fixedPoints"></param>
        /// <returns></returns>
        private List<PointVO> TransPointVO(List<FixedPoint> fixedPoints)
        {
            // Copies each FixedPoint into a PointVO field by field, in input order. Parent is not
            // filled here; GetMethodDetailsById appends base points to it after this copy.
            return fixedPoints.Select(p => new PointVO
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
                BusinessType = p.BusinessType,
            }).ToList();
        }

        /// <summary>
        /// 创建方法
        /// </summary>
        /// <param name="methodVo"></param>
        /// <returns></returns>
        public string CreateMethod(MethodVO methodVo)
        {
            // Returns the new method's Id. It returns an empty string, and writes nothing, when a
            // live visible method already has NameStr as its Name, NameUS or NameHant. A null
            // BusinessType on the input drops the type condition, so the name is then checked
            // across every business type.
            try
            {
                //判重
                if (!DB.Queryable<Method>()
                    .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (methodVo.BusinessType == null || p.BusinessType == methodVo.BusinessType) && p.IsDelete == 0 && (p.Name == methodVo.NameStr || p.NameUS == methodVo.NameStr || p.NameHant == methodVo.NameStr)).ToList().Any())
                {
                    // The link rows are built in memory first, so the method row and all of its
                    // links can be inserted together inside the transaction below.
                    List<MethodToItem> mits = new List<MethodToItem>();
                    // CreateTime and UpdateTime are set here to the current time.
                    var method = AutoMapperHelper.AutoMapper<MethodVO, Method>(methodVo);
                    
                    // A fresh Id is generated rather than taken from the VO, and every link row
                    // built below points back to it through MethodID.
                    method.Id = SnowIdHelper.SnowId;
                    method.CreateTime = DateTime.Now;
                    method.UpdateTime = DateTime.Now;
                    // The current user becomes the owner, which keeps the new row inside the
                    // CreateUserId filter that every read in this class applies.
                    method.CreateUserId = GlobalVariable.CerphNexUserId;
                    method.UpdateUserId = method.CreateUserId;
                    // 0 marks a live row; all queries in this class read only rows with IsDelete
                    // == 0.
                    method.IsDelete = 0;

                    // Builds one link per entry in Items, in list order. An empty Items list
                    // creates the method with no links, and an item id that appears twice gets two
                    // link rows.
                    for (int i = 0; i < methodVo.Items.Count(); i++)
                    {
                        MethodToItem mit = new MethodToItem();
                        mit.Id = SnowIdHelper.SnowId;
                        mit.Createtime = DateTime.Now;
                        mit.Updatetime = DateTime.Now;
                        mit.CreateUserId = GlobalVariable.CerphNexUserId;
                        mit.UpdateUserId = mit.CreateUserId;
                        mit.MethodID = method.Id;
                        mit.ItemID = methodVo.Items[i].Id;
                        mit.IsDelete = 0;
                        mits.Add(mit);
                    }
                    // The transaction opens only after the duplicate check and the in-memory
                    // build, so only the two inserts are inside it.
                    DB.BeginTran();
                    DB.Insertable(method).ExecuteCommand();
                    // Skipped for an empty list, so no empty batch insert is sent to the database.
                    if (mits.Any())
                    {
                        DB.Insertable(mits).ExecuteCommand();
                    }
                    DB.CommitTran();
                    // The returned Id is the generated one, not any Id carried by the input VO.
                    return method.Id;
                }
                // Reached when the duplicate check found a match; no row has been written.
                return string.Empty;
            }
            catch (Exception err)
            {
                // Undoes whatever the open transaction has already inserted before the error is
                // logged and passed on to the caller.
                DB.RollbackTran();
                logger.Error(err, "添加项目失败");
                throw err;
            }

        }

        /// <summary>
        /// Upserts a method by name. A live visible method whose Name, NameUS or NameHant equals
        /// NameStr is updated in place; otherwise a new method is inserted. Returns true once
        /// committed. Unlike CreateMethod, a null input BusinessType matches only rows whose type
        /// is null or Reconstruction.
        /// </summary>
        public bool CreateorUpdateMethod(MethodVO methodVO)
        {
            try
            {
                var method = AutoMapperHelper.AutoMapper<MethodVO, Method>(methodVO);
                // The transaction opens before the lookup, so the read and every write in both
                // branches belong to it.
                DB.BeginTran();

                // ToList then FirstOrDefault means that if several rows share the name, the first
                // row the database returns is the one that gets updated.
                var oldMethod = DB.Queryable<Method>()
                    .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (methodVO.BusinessType == null ? (p.BusinessType == null || p.BusinessType == (int)IprsBusinessType.Reconstruction) : p.BusinessType == methodVO.BusinessType) && p.IsDelete == 0
                    && (p.Name == methodVO.NameStr || p.NameUS == methodVO.NameStr || p.NameHant == methodVO.NameStr)).ToList().FirstOrDefault();
                // No match: the method is inserted with a new Id and the current user as creator,
                // and then one link is added per requested item.
                if (oldMethod == null)
                {
                    //主表操作
                    method.Id = SnowIdHelper.SnowId;
                    method.CreateTime = DateTime.Now;
                    method.UpdateTime = DateTime.Now;
                    method.CreateUserId = GlobalVariable.CerphNexUserId;
                    method.UpdateUserId = method.CreateUserId;
                    method.IsDelete = 0;
                    DB.Insertable(method).ExecuteCommand();


                    //子表操作
                    List<MethodToItem> mitsToAdd = new List<MethodToItem>();

                    // Same link building as in CreateMethod. An empty Items list leaves the new
                    // method without links, and a repeated item id gives repeated links.
                    for (int i = 0; i < methodVO.Items.Count(); i++)
                    {
                        MethodToItem mitVO = new MethodToItem();
                        mitVO.Id = SnowIdHelper.SnowId;
                        mitVO.Createtime = DateTime.Now;
                        mitVO.Updatetime = DateTime.Now;
                        mitVO.CreateUserId = GlobalVariable.CerphNexUserId;
                        mitVO.UpdateUserId = mitVO.CreateUserId;
                        mitVO.MethodID = method.Id;
                        mitVO.ItemID = methodVO.Items[i].Id;
                        mitVO.IsDelete = 0;
                        mitsToAdd.Add(mitVO);
                    }

                    // Skipped when Items is empty, so no empty batch is sent.
                    if (mitsToAdd.Any())
                    {
                        DB.Insertable(mitsToAdd).ExecuteCommand();
                    }
                }
                else
                {
                    // The stored row's Id, creator and creation time are kept, so the update
                    // overwrites that row in place and its links stay attached. All other columns
                    // come from the mapped VO.
                    method.Id = oldMethod.Id;
                    method.UpdateTime = DateTime.Now;
                    method.UpdateUserId = GlobalVariable.CerphNexUserId;
                    method.CreateTime = oldMethod.CreateTime;
                    method.CreateUserId = oldMethod.CreateUserId;
                    // IsDelete is forced to 0; the lookup already required a live row.
                    method.IsDelete = 0;
                    //主表操作
                    DB.Updateable(method).ExecuteCommand();

                    // Only live links are loaded. A link that was soft-deleted earlier for the
                    // same item is not revived; a new link row is inserted for it instead.
                    var oldMits = DB.Queryable<MethodToItem>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.MethodID == method.Id && p.IsDelete == 0).ToList();

                    var itemIds = methodVO.Items.Select(p => p.Id).ToList();
                    //子表操作
                    List<MethodToItem> mitsToAdd = new List<MethodToItem>();
                    List<MethodToItem> mitsToUpdate = new List<MethodToItem>();
                    // Compares the requested items with the live links. Example: live links for
                    // items {A, B} and a request for {B, C} give C a new link, B a new Updatetime
                    // and UpdateUserId, and A a soft delete further below.
                    for (int i = 0; i < itemIds.Count(); i++)
                    {
                        // Find searches the in-memory list loaded before the loop, so links added
                        // during this loop are not seen, and a repeated item id that is not yet
                        // linked gets one new row per repeat.
                        var oldItemOfMethod = oldMits.Find(p => p.ItemID == itemIds[i]);
                        if (oldItemOfMethod == null)
                        {
                            MethodToItem mit = new MethodToItem();
                            mit.Id = SnowIdHelper.SnowId;
                            mit.Createtime = DateTime.Now;
                            mit.Updatetime = DateTime.Now;
                            mit.CreateUserId = GlobalVariable.CerphNexUserId;
                            mit.UpdateUserId = mit.CreateUserId;
                            mit.MethodID = method.Id;
                            mit.ItemID = itemIds[i];
                            mit.IsDelete = 0;
                            mitsToAdd.Add(mit);
                        }
                        else
                        {
                            // A kept link changes only its update stamp and user; its Id, MethodID
                            // and ItemID stay as stored.
                            oldItemOfMethod.Updatetime = DateTime.Now;
                            oldItemOfMethod.UpdateUserId = GlobalVariable.CerphNexUserId;
                            mitsToUpdate.Add(oldItemOfMethod);
                        }
                    }
                    // The inserts and updates run as separate statements inside the same
                    // transaction.
                    if (mitsToAdd.Any())
                    {
                        DB.Insertable(mitsToAdd).ExecuteCommand();
                    }
                    if (mitsToUpdate.Any())
                    {
                        DB.Updateable(mitsToUpdate).ExecuteCommand();
                    }
                    // Live links whose item is no longer requested. If Items is empty, every live
                    // link of the method lands here and is marked deleted.
                    var oldItemOfMethods = oldMits.FindAll(p => !itemIds.Contains(p.ItemID));
                    var delIds = oldItemOfMethods.Select(p => p.ItemID).ToList();

                    if (delIds.Any())
                    {
                        // Soft-deletes all dropped links in one statement chosen by MethodID and
                        // ItemID, setting IsDelete, Updatetime and UpdateUserId together.
                        DB.Updateable<MethodToItem>()
                            .SetColumns(p => p.IsDelete == 1)
                            .SetColumns(p => p.Updatetime == DateTime.Now)
                            .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                            .Where(p => p.MethodID == method.Id && p.IsDelete == 0 && delIds.Contains(p.ItemID))
                            .ExecuteCommand();
                    }
                }
                // One commit covers the lookup, the method write and every link change made by
                // either branch.
                DB.CommitTran();
                return true;
            }
            catch (Exception err)
            {
                DB.RollbackTran();
                logger.Error(err, "添加项目失败");
                throw err;
            }
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="methodVO"></param>
        /// <returns></returns>
        public string UpdateMethod(MethodVO methodVO)
        {
            // Updates the method found by Id and brings its links in line with Items. If no live
            // visible method has that Id, nothing is written.
            try
            {
                var method = AutoMapperHelper.AutoMapper<MethodVO, Method>(methodVO);
                //查询历史方法
                var oldMethod = DB.Queryable<Method>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (methodVO.BusinessType == null || p.BusinessType == methodVO.BusinessType) && p.Id == methodVO.Id && p.IsDelete == 0).ToList().FirstOrDefault();
                // The lookup also requires the stored BusinessType to equal the input's when the
                // input has one, so a type mismatch behaves like a missing method.
                if (oldMethod != null)//非第一次更新
                {
                    method.Id = oldMethod.Id;
                    method.UpdateTime = DateTime.Now;
                    method.UpdateUserId = GlobalVariable.CerphNexUserId;
                    method.CreateTime = oldMethod.CreateTime;
                    method.CreateUserId = oldMethod.CreateUserId;
                    method.IsDelete = 0;
                    // In this method the transaction begins after the lookup, so the read is
                    // outside it and only the writes are inside.
                    DB.BeginTran();
                    //主表操作
                    DB.Updateable(method).ExecuteCommand();

                    // Same link comparison as in CreateorUpdateMethod: new items get links, kept
                    // items are stamped, dropped items are soft-deleted.
                    var oldMits = DB.Queryable<MethodToItem>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.MethodID == method.Id && p.IsDelete == 0).ToList();

                    var itemIds = methodVO.Items.Select(p => p.Id).ToList();
                    //子表操作
                    List<MethodToItem> mitsToAdd = new List<MethodToItem>();
                    List<MethodToItem> mitsToUpdate = new List<MethodToItem>();
                    for (int i = 0; i < itemIds.Count(); i++)
                    {
                        var oldItemOfMethod = oldMits.Find(p => p.ItemID == itemIds[i]);
                        // Find runs over the links loaded before the loop, so a repeated new item
                        // id is inserted once per repeat.
                        if (oldItemOfMethod == null)
                        {
                            MethodToItem mit = new MethodToItem();
                            mit.Id = SnowIdHelper.SnowId;
                            mit.Createtime = DateTime.Now;
                            // Updatetime copies Createtime, so a new link starts with both stamps
                            // equal.
                            mit.Updatetime = mit.Createtime;
                            mit.CreateUserId = GlobalVariable.CerphNexUserId;
                            mit.UpdateUserId = mit.CreateUserId;
                            mit.MethodID = method.Id;
                            mit.ItemID = itemIds[i];
                            mit.IsDelete = 0;
                            mitsToAdd.Add(mit);
                        }
                        else
                        {
                            // The kept link is updated as a whole entity with the new stamp and
                            // user.
                            oldItemOfMethod.Updatetime = DateTime.Now;
                            oldItemOfMethod.UpdateUserId = GlobalVariable.CerphNexUserId;
                            mitsToUpdate.Add(oldItemOfMethod);
                        }
                    }
                    if (mitsToAdd.Any())
                    {
                        DB.Insertable(mitsToAdd).ExecuteCommand();
                    }
                    if (mitsToUpdate.Any())
                    {
                        DB.Updateable(mitsToUpdate).ExecuteCommand();
                    }
                    var oldItemOfMethods = oldMits.FindAll(p => !itemIds.Contains(p.ItemID));
                    var delIds = oldItemOfMethods.Select(p => p.ItemID).ToList();

                    // Skipped when every live link is still requested.
                    if (delIds.Any())
                    {
                        DB.Updateable<MethodToItem>()
                            .SetColumns(p => p.IsDelete == 1)
                            .SetColumns(p => p.Updatetime == DateTime.Now)
                            .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                            .Where(p => p.MethodID == method.Id && p.IsDelete == 0 && delIds.Contains(p.ItemID))
                            .ExecuteCommand();
                    }

                    // The method update and all link changes become visible together here.
                    DB.CommitTran();
                    return method.Id;
                }

                // Reached when no method matched. The Id returned is the one that came in, the
                // same value a successful update returns.
                return method.Id;
            }
            catch (Exception err)
            {
                DB.RollbackTran();
                logger.Error(err, "更新项目失败");
                throw err;
            }
        }

        /// <summary>
        /// 更新方法参考状态
        /// </summary>
        /// <param name="methodVO"></param>
        /// <returns></returns>
        public int UpdateMethodReference(MethodVO methodVO)
        {
            // Overwrites only the Method row found by Id with the mapped VO, keeping its creator
            // and creation time; links are left alone. Returns the row count from ExecuteCommand,
            // or 0 when no live visible method has that Id or its BusinessType differs from a
            // non-null input type.
            try
            {
                var method = AutoMapperHelper.AutoMapper<MethodVO, Method>(methodVO);
                //查询历史方法
                var oldMethod = DB.Queryable<Method>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && (methodVO.BusinessType == null || p.BusinessType == methodVO.BusinessType) && p.Id == methodVO.Id && p.IsDelete == 0).ToList().FirstOrDefault();
                if (oldMethod != null)//非第一次更新
                {
                    method.Id = oldMethod.Id;
                    method.IsDelete = 0;
                    method.UpdateTime = DateTime.Now;
                    method.UpdateUserId = GlobalVariable.CerphNexUserId;
                    method.CreateTime = oldMethod.CreateTime;
                    method.CreateUserId = oldMethod.CreateUserId;
                    // A single statement, so no transaction is opened, and the catch below only
                    // logs and rethrows.
                    return DB.Updateable(method).ExecuteCommand();
                }
                return 0;
            }
            catch (Exception err)
            {
                logger.Error(err, "更新项目失败");
                throw err;
            }
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="methodId"></param>
        /// <returns></returns>
        public bool DeleteMethod(string methodId)
        {
            // Soft-deletes a method together with its links. Returns false without writing when
            // the method is not found or when another live method refers to it.
            try
            {
                var method = DB.Queryable<Method>()
                    .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.Id == methodId && p.IsDelete == 0)
                    .ToList().FirstOrDefault();
                // Any live visible method whose RefMethodID is this Id blocks the delete, so
                // methods that refer to it must be removed or repointed first.
                var refMethods = DB.Queryable<Method>()
                    .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.RefMethodID == methodId && p.IsDelete == 0)
                    .ToList();
                // Both conditions must hold: no live method refers to this one, and the method
                // itself is live and visible.
                if (refMethods.Count < 1 && method != null)
                {
                    DB.BeginTran();
                    // Links are marked deleted before the method row, and both happen inside one
                    // transaction, so either both change or neither does.
                    DB.Updateable<MethodToItem>()
                        .SetColumns(p => p.IsDelete == 1)
                        .SetColumns(p => p.Updatetime == DateTime.Now)
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.MethodID == methodId && p.IsDelete == 0)
                        .ExecuteCommand();
                    // The Where repeats IsDelete == 0, so a row already deleted keeps its original
                    // stamps.
                    DB.Updateable<Method>()
                        .SetColumns(p => p.IsDelete == 1)
                        .SetColumns(p => p.UpdateTime == DateTime.Now)
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.Id == methodId && p.IsDelete == 0)
                        .ExecuteCommand();
                    DB.CommitTran();
                    return true;
                }
            }
            catch (Exception err)
            {
                DB.RollbackTran();
                logger.Error(err, "删除项目失败");
                throw err;
            }
            // Reached when the guard above fails; nothing was written.
            return false;
        }


        /// <summary>
        /// 获取方法列表
        /// </summary>
        /// <returns></returns>
        public List<MethodVO> GetMethods(int? businessType)
        {
            try
            {
                List<Method> methods = new List<Method>();
                // businessType selects the set: -1 returns every live visible method, a positive
                // value returns that type only, and anything else falls to the last branch. null >
                // 0 is false in C#, so null also reaches the last branch. Example: 3 matches type
                // 3 only; 0 matches type 0 or null.
                if (businessType == -1)
                {
                    methods = DB.Queryable<Method>()
                       .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0)
                       .ToList();
                }
                else if (businessType > 0)
                {
                    // Exact match only; rows with a null type are excluded here.
                    methods = DB.Queryable<Method>()
                   .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && p.BusinessType == businessType)
                   .ToList();
                }
                else
                {
                    // Rows with a null BusinessType are always included in this branch, alongside
                    // any rows equal to businessType.
                    methods = DB.Queryable<Method>()
                   .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0
                   && (p.BusinessType == businessType || p.BusinessType == null))
                   .ToList();
                }
                // Same VO conversion for every branch; an empty result gives an empty list.
                return TransMethodVO(methods);
            }
            catch (Exception err)
            {
                logger.Error(err, "获取方法列表失败");
                throw err;
            }
        }

        /// <summary>
        /// 获取方法列表根据id
        /// </summary>
        /// <returns></returns>
        public MethodVO GetMethodById(string methodId)
        {
            var result = new MethodVO();
            try
            {
                // The Id is a key, so at most one row is expected here.
                var methods = DB.Queryable<Method>()
                    .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.Id == methodId && p.IsDelete == 0)
                    .ToList();
                List<MethodVO> methodVOs = TransMethodVO(methods);
                // FirstOrDefault replaces the empty VO created above, so a missing, deleted or
                // invisible Id yields null rather than an empty object.
                result = methodVOs.FirstOrDefault();
                return result;
            }
            catch (Exception err)
            {
                logger.Error(err, "获取方法列表失败");
                throw err;
            }
        }

        /// <summary>
        /// 获取理论方法详情项目列表详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MethodVO GetMethodDetailsById(string id)
        {
            var result = new MethodVO();
            try
            {
                // Same lookup as GetMethodById. Everything below runs only when the method exists,
                // and otherwise null is returned.
                var methods = DB.Queryable<Method>()
                    .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.Id == id && p.IsDelete == 0)
                    .ToList();
                List<MethodVO> methodVOs = TransMethodVO(methods);
                result = methodVOs.FirstOrDefault();
                if (result != null)
                {
                    // Every live visible fixed point is loaded once and converted. Items below
                    // pick their points from this list instead of querying for each point.
                    var fixedPoints = DB.Queryable<FixedPoint>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0).ToList();
                    var points = TransPointVO(fixedPoints);
                    // For each computed point, its base points are appended to Parent in
                    // PointToPoint Index order. This costs one query for the links and then one
                    // query per link.
                    points.ForEach(m =>
                    {
                        if (m.IsCompute)
                        {
                            // Only active links contribute base points. The base point lookup
                            // itself also filters deleted points.
                            var pointtopoints = DB.Queryable<PointToPoint>()
                            .Where(x => (x.CreateUserId == "admin" || x.CreateUserId == GlobalVariable.CerphNexUserId) && x.CalcPointID == m.Id && x.IsDelete == 0)
                            .Select(p => new PointToPointVO
                            {
                                Id = p.Id,
                                UpdateUserId = p.UpdateUserId,
                                BasePointID = p.BasePointID,
                                CalcPointID = p.CalcPointID,
                                Createtime = p.Createtime,
                                CreateUserId = p.CreateUserId,
                                Index = p.Index,
                                Updatetime = p.Updatetime,
                                IsDelete = p.IsDelete
                            }).OrderBy(s=>s.Index).ToList();
                            // Each link is resolved with its own FixedPoint query, so Parent
                            // follows the link order.
                            pointtopoints.ForEach(y =>
                            {
                                var basePoints = DB.Queryable<FixedPoint>().Where(z => (z.CreateUserId == "admin" || z.CreateUserId == GlobalVariable.CerphNexUserId) && z.Id == y.BasePointID && z.IsDelete == 0)
                                .ToList();
                                var basePointVOs = TransPointVO(basePoints);
                                // If the base point is missing or deleted, FirstOrDefault gives
                                // null, and that null is still appended to Parent.
                                m.Parent.Add(basePointVOs.FirstOrDefault());
                            });
                        }
                    });

                    // Live links from this method to items. Each link triggers its own item query
                    // and item-to-point query below.
                    var methodITs = DB.Queryable<MethodToItem>()
                   .Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.MethodID == result.Id && i.IsDelete == 0)
                   .Select(p => new MethodToItemVO
                   {
                       Id = p.Id,
                       Createtime = p.Createtime,
                       CreateUserId = p.CreateUserId,
                       ItemID = p.ItemID,
                       MethodID = p.MethodID,
                       Updatetime = p.Updatetime,
                       UpdateUserId = p.UpdateUserId,
                       IsDelete = p.IsDelete
                   }).ToList();
                    // Items is replaced with a new list, so only the items loaded here are
                    // returned.
                    result.Items = new List<ItemVO>();
                    methodITs.ForEach(i =>
                    {
                         // The projection runs in the query, so only live visible items come back
                         // as ItemVOs.
                         var item = DB.Queryable<Item>()
                         .Where(d => (d.CreateUserId == "admin" || d.CreateUserId == GlobalVariable.CerphNexUserId) && d.Id == i.ItemID && d.IsDelete == 0)
                         .Select(p => new ItemVO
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
                         }).ToList().FirstOrDefault();
                         // Links to a missing or deleted item are skipped, so Items can be shorter
                         // than the link list.
                         if (item == null)
                         {
                             return;
                         }
                         // Point links are sorted by Index, which fixes the order of the item's
                         // points.
                         var itemToPoints = DB.Queryable<ItemToPoint>()
                         .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.ItemID == i.ItemID && p.IsDelete == 0)
                         .Select(p => new ItemToPointVO
                         {
                             Id = p.Id,
                             Createtime = p.Createtime,
                             CreateUserId=p.CreateUserId,
                             Index = p.Index,
                             ItemID = p.ItemID,
                             PointID = p.PointID,
                             Updatetime = p.Updatetime,
                             UpdateUserId = p.UpdateUserId,
                             IsDelete = p.IsDelete
                         }).OrderBy(h => h.Index).ToList();
                        // Points is assigned only when the item has live point links; otherwise it
                        // keeps the value ItemVO gives it.
                        if (itemToPoints.Count() > 0)
                        {
                            item.Points = new List<PointVO>();
                            itemToPoints.ForEach(n =>
                            {
                                // Points are taken from the preloaded list in Index order, and
                                // they are the same PointVO objects, with Parent already filled. A
                                // point id not found in that list adds null.
                                item.Points.Add(points.FirstOrDefault(d => d.Id == n.PointID));
                            });
                        }
                        // Items appear in the order the link query returned them; no sort is
                        // applied.
                        result.Items.Add(item);
                    });
                }

                return result;
            }
            catch (Exception err)
            {
                logger.Error(err, "获取方法列表失败");
                throw err;
            }
        }

        /// <summary>
        /// 判重
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsMethodExist(string name,bool isFaceAnalyse)
        {
            try
            {
                List<Method> methods = new List<Method>();
                // Returns true when a live visible method has name as its Name, NameHant or NameUS
                // within one group: FaceAnalyse when isFaceAnalyse is true, otherwise
                // Reconstruction together with a null BusinessType.
                if (isFaceAnalyse)
                {
                    methods = DB.Queryable<Method>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.BusinessType== (int)IprsBusinessType.FaceAnalyse && i.IsDelete == 0 && (i.Name == name || i.NameHant == name || i.NameUS == name)).ToList();
                }
                else
                {
                    methods = DB.Queryable<Method>().Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && (i.BusinessType == (int)IprsBusinessType.Reconstruction|| i.BusinessType==null) && i.IsDelete == 0 && (i.Name == name || i.NameHant == name || i.NameUS == name)).ToList();
                }
                // Any single match counts; the number of matches does not matter.
                if (methods.Any())
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                logger.Error(err, "获取方法列表失败");
                throw err;
            }
        }
        /// <summary>
        /// 获取方法的项目列表
        /// </summary>
        /// <param name="methodId"></param>
        /// <returns></returns>
        public List<ItemVO> GetItemList(string methodId)
        {
            try
            {
                // Returns one ItemVO per live link of the method, in link order and without
                // points. This costs one item query per link.
                var methodITs = DB.Queryable<MethodToItem>()
                    .Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.IsDelete==0 && i.MethodID == methodId)
                    .ToList();
                List<ItemVO> itemVOs = new List<ItemVO>();
                foreach (var item in methodITs)
                {
                    var items = DB.Queryable<Item>()
                        .Where(d => (d.CreateUserId == "admin" || d.CreateUserId == GlobalVariable.CerphNexUserId) && d.IsDelete == 0 && d.Id == item.ItemID)
                        .Select(p => new ItemVO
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
                        })
                        .ToList()
                        .FirstOrDefault();
                    // Links whose item is missing or deleted are dropped, so the result can be
                    // shorter than the link list.
                    if (items != null)
                    {
                        itemVOs.Add(items);
                    }
                }
                return itemVOs;
            }
            catch (Exception err)
            {
                logger.Error(err, "获取方法的项目列表失败");
                throw err;
            }
        }

        /// <summary>
        /// 获取方法的项目列表
        /// </summary>
        /// <param name="methodId"></param>
        /// <returns></returns>
        public List<MethodToItemVO> GetMethodRelations(string methodId, bool isFaceAnalyse)
        {
            var methodITVOs = new List<MethodToItemVO>();
            try
            {
                var methodITs = new List<MethodToItem>();
                // A null or empty methodId returns the live links of every method in the group
                // chosen by isFaceAnalyse. Otherwise the flag is ignored, and only that method's
                // live links are returned.
                if (string.IsNullOrEmpty(methodId))
                {
                    List<Method> methods = new List<Method>();
                    if (isFaceAnalyse)
                    {
                        methods = DB.Queryable<Method>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && p.BusinessType == (int)IprsBusinessType.FaceAnalyse).ToList();
                    }
                    else
                    {
                        methods = DB.Queryable<Method>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && (p.BusinessType==null || p.BusinessType == (int)IprsBusinessType.Reconstruction)).ToList();
                    }
                    // The method ids are used as a Contains list in the link query, so only links
                    // of methods in the chosen group are returned.
                    var methodStrs = methods.Select(p => p.Id).ToList();
                    methodITs = DB.Queryable<MethodToItem>()
                   .Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && methodStrs.Contains(p.MethodID))
                   .ToList();
                }
                else
                {
                    // The method itself is not checked here; links of a deleted method still come
                    // back while the links are live.
                    methodITs = DB.Queryable<MethodToItem>()
                        .Where(i => (i.CreateUserId == "admin" || i.CreateUserId == GlobalVariable.CerphNexUserId) && i.MethodID == methodId && i.IsDelete == 0)
                        .ToList();

                }
                  
                // A plain field copy; no item or method data is loaded.
                methodITVOs = methodITs.Select(p => new MethodToItemVO
                {
                    Createtime = p.Createtime,
                    CreateUserId = p.CreateUserId,
                    Id = p.Id,
                    ItemID = p.ItemID,
                    MethodID = p.MethodID,
                    Updatetime = p.Updatetime,
                    UpdateUserId = p.UpdateUserId,
                    IsDelete = p.IsDelete
                }).ToList();
                return methodITVOs;
            }
            catch (Exception err)
            {
                logger.Error(err, "获取方法的项目列表失败");
                throw err;
            }
        }

        /// <summary>
        /// 获取方法的项目列表
        /// </summary>
        /// <param name="isFaceAnalyse"></param>
        /// <returns></returns>
        public Dictionary<string,string> GetMethodNameDict(bool isFaceAnalyse)
        {
            var result = new Dictionary<string, string>();
            try
            {
                List<Method> methods = new List<Method>();
                // Uses the same grouping as IsMethodExist: FaceAnalyse on its own, or
                // Reconstruction together with null types.
                if (isFaceAnalyse)
                {
                    methods = DB.Queryable<Method>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && p.BusinessType == (int)IprsBusinessType.FaceAnalyse).ToList();
                }
                else
                {
                    methods = DB.Queryable<Method>().Where(p => (p.CreateUserId == "admin" || p.CreateUserId == GlobalVariable.CerphNexUserId) && p.IsDelete == 0 && (p.BusinessType == null || p.BusinessType == (int)IprsBusinessType.Reconstruction)).ToList();
                }
                    var methodVOs = TransMethodVO(methods);
                // Keys are each method's NameStr and values its Id. ToDictionary throws if two
                // methods give the same NameStr or a NameStr is null, and the catch below logs and
                // rethrows that exception.
                result = methodVOs.ToDictionary(q => q.NameStr, q => q.Id);
            }
            catch (Exception err)
            {
                logger.Error(err, "获取方法的项目名称列表失败");
                throw err;
            }
            return result;
        }

        /// <summary>
        /// 清洗本地测量数据
        /// </summary>
        /// <returns></returns>
        public bool ClearLocalMeasureDatas()
        {
            try
            {
                // Reassigns built-in methods, items and fixed points that are not owned by "admin"
                // to "admin", together with their link rows; IsDelete is unchanged. These three
                // reads run before the transaction and only decide which blocks run and which link
                // rows are selected.
                var methods = DB.Queryable<Method>().Where(p => p.IsBuildIn == true && p.CreateUserId != "admin" && p.IsDelete == 0).ToList();
                var fixedpoints = DB.Queryable<FixedPoint>().Where(p => p.IsBuildIn == true && p.CreateUserId != "admin" && p.IsDelete == 0).ToList();
                var items = DB.Queryable<Item>().Where(p => p.IsBuildIn == true && p.CreateUserId != "admin" && p.IsDelete == 0).ToList();
                DB.BeginTran();
                // Each of the three blocks runs only when its list is non-empty, so a call with no
                // such rows commits an empty transaction and still returns true.
                if (methods.Any())
                {
                    var methodIds = methods.Select(p => p.Id).ToList();
                    // Links are reassigned first, selected by the method ids read above. The
                    // method update then repeats the built-in filter rather than using those ids.
                    DB.Updateable<MethodToItem>().SetColumns(p => p.CreateUserId == "admin").Where(p => methodIds.Contains(p.MethodID) && p.CreateUserId != "admin" && p.IsDelete == 0).ExecuteCommand();
                    DB.Updateable<Method>().SetColumns(p => p.CreateUserId == "admin").Where(p => p.IsBuildIn == true && p.CreateUserId != "admin" && p.IsDelete == 0).ExecuteCommand();
                }
                // Same pattern for items: their ItemToPoint rows first, then the items.
                if (items.Any())
                {
                    var itemIds = items.Select(p => p.Id).ToList();
                    // ItemToPoint rows follow their item by ItemID.
                    DB.Updateable<ItemToPoint>().SetColumns(p => p.CreateUserId == "admin").Where(p => itemIds.Contains(p.ItemID) && p.CreateUserId != "admin" && p.IsDelete == 0).ExecuteCommand();
                    DB.Updateable<Item>().SetColumns(p => p.CreateUserId == "admin").Where(p => p.IsBuildIn == true && p.CreateUserId != "admin" && p.IsDelete == 0).ExecuteCommand();
                }
                // Same pattern for fixed points: their PointToPoint rows first, then the points.
                if (fixedpoints.Any())
                {
                    var pointIds = fixedpoints.Select(p => p.Id).ToList();
                    // PointToPoint rows are matched by BasePointID only, so a link is reassigned
                    // whenever its base point is one of these points, whatever its CalcPointID is.
                    DB.Updateable<PointToPoint>().SetColumns(p => p.CreateUserId == "admin").Where(p => pointIds.Contains(p.BasePointID) && p.CreateUserId != "admin" && p.IsDelete == 0).ExecuteCommand();
                    DB.Updateable<FixedPoint>().SetColumns(p => p.CreateUserId == "admin").Where(p => p.IsBuildIn == true && p.CreateUserId != "admin" && p.IsDelete == 0).ExecuteCommand();
                }
                // All three reassignments commit together; on an exception the catch rolls back
                // every one of them.
                DB.CommitTran();
                return true;
            }
            catch (Exception err)
            {
                DB.RollbackTran();
                logger.Error(err, "清洗测量数据信息失败，具体为:" + err.Message);
                throw err;
            }
        }

    }
}
