/*
 * Wraps label-group database calls in Result objects so callers get a status and message instead
 * of exceptions. Each method marks its result successful, opens a TagTypeDao for one call inside a
 * using block, and turns any exception into ResultFail with the exception's message. Creation
 * stamps the id, times and audit users before the DAO call. The batch save checks the incoming
 * names for repeats before any database work starts.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using QuanoVio.CephNex.Common.Constant;

namespace QuanoVio.CephNex.Service
{
	public static class TagTypeService
	{
		/// <summary>
		/// Whatever list the DAO returns, including an empty one, goes straight to ResultSuccess.
		/// </summary>
		public static Result<List<TagTypeVO>> GetDicLabelGroups()
		{
			var result = new Result<List<TagTypeVO>>();
			result.Success = true;
			try
			{
				using (var dbContext = new TagTypeDao())
				{
					var data = dbContext.GetDicLabelGroups();
					result.ResultSuccess(data);
				}
			}
			catch (Exception e)
			{
				result.ResultFail(e.Message, "");
			}

			return result;
		}

		public static Result<string> CreateDicLabelGroup(TagTypeVO tagTypeVO)
		{
			var result = new Result<string>();
			result.Success = true;
			// The fields set below overwrite whatever the mapped VO carried, so the caller never
			// chooses the id, timestamps, delete flag or audit users.
			var entity = AutoMapperHelper.AutoMapper<TagTypeVO, TagType>(tagTypeVO);
			try
			{
				
				using (var dbContext = new TagTypeDao())
				{
					entity.Id = SnowIdHelper.SnowId;
					entity.Createtime = dbContext.ServerDate();
					entity.Updatetime = dbContext.ServerDate();
					entity.IsDelete = 0;
					entity.UpdateUserId = GlobalVariable.CerphNexUserId;
					entity.CreateUserId = GlobalVariable.CerphNexUserId;
					var data = dbContext.CreateDicLabelGroup(entity);
					// A negative count means the DAO found the group name already in use, so the
					// method returns that failure at once.
					if (data < 0)
					{
						result.ResultFail("已经存在该标签组名称。");
						return result;
					}
					// A count of zero matches neither branch, so the result stays marked
					// successful with no id handed to it.
					if (data > 0)
					{
						result.ResultSuccess(entity.Id);
					}
				}
			}
			catch (Exception e)
			{
				result.ResultFail(e.Message, "");
			}

			return result;
		}

		public static Result<string> UpdateDicLabelGroup(TagTypeVO tagTypeVO)
		{
			var result = new Result<string>();
			result.Success = true;
			var entity = AutoMapperHelper.AutoMapper<TagTypeVO, TagType>(tagTypeVO);

			try
			{
				using (var dbContext = new TagTypeDao())
				{
					// Only the update time and updating user are stamped; the id and creation
					// fields come from the VO as given.
					entity.Updatetime = dbContext.ServerDate();
					entity.UpdateUserId = GlobalVariable.CerphNexUserId;
					if (dbContext.UpdateDicLabelGroup(entity) > 0)
					{
						result.ResultSuccess(entity.Id);
					}
				}

				return result;
			}
			catch (Exception e)
			{
				result.ResultFail(e.Message, "");
			}

			return result;
		}

		public static Result<bool> DeleteDicLabelGroup(string id)
		{
			var result = new Result<bool>();
			result.Success = true;

			try
			{
				using (var dbContext = new TagTypeDao())
				{
					if (dbContext.DeleteDicLabelGroup(id) > 0)
					{
						result.ResultSuccess(true);
					}
				}
			}
			catch (Exception e)
			{
				result.ResultFail(e.Message, "");
			}

			return result;
		}

		public static Result<bool> BatchSaveOrUpdate(List<TagTypeVO> tagTypeVOs,List<TagVO> tagVOs)
		{
			var result = new Result<bool>();
			result.Success = true;
			try
			{
				//先检验名称是否有重复
				foreach (var group in tagTypeVOs.GroupBy(p => p.Text.Trim()).ToList())
				{
					if (group.ToList().Count > 1)
					{
						throw new Exception("存在重复的标签组信息，重复标签组为：" + group.FirstOrDefault().Text);
					}
				}

				// Labels from every incoming group and the separate tagVOs are pooled, so a text
				// used under two different groups is also rejected.
				var allTags = new List<TagVO>();
				foreach (var tagTypeVO in tagTypeVOs)
				{
					allTags.AddRange(tagTypeVO.DicLabels);
				}
				allTags.AddRange(tagVOs);
				foreach (var group in allTags.GroupBy(p => p.Text.Trim()).ToList())
				{
					if (group.ToList().Count > 1)
					{
						throw new Exception("存在重复的标签信息，重复标签为："+group.FirstOrDefault().Text);
					}
				}
				// The DAO is opened only after both checks pass, so a duplicate never reaches the
				// database.
				using (var dbContext = new TagTypeDao())
				{
					var data = dbContext.BatchSaveOrUpdate(tagTypeVOs,tagVOs);

					result.ResultSuccess(data);
				}
			}
			catch (Exception e)
			{
				result.ResultFail(e.Message, "");
			}

			return result;
		}

		public static Result<bool> DeleteLabelGroupAndPatientLabels(string labelGroupId)
		{
			var result = new Result<bool>();
			result.Success = true;
			try
			{
				using (var dbContext = new TagTypeDao())
				{
					// The DAO's bool becomes the payload, so false still arrives inside a
					// successful result.
					var delResult = dbContext.DeleteLabelGroupAndPatientLabels(labelGroupId);
					result.ResultSuccess(delResult);
				}
			}
			catch (Exception e)
			{
				result.ResultFail(e.Message, "");
			}

			return result;
		}
	}
}
