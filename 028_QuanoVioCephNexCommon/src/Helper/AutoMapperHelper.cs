/*
 * Maps one object onto a new object of another type by copying the members AutoMapper matches by
 * name.
 */
using AutoMapper;
 
namespace QuanoVio.CephNex.Common.Helper
{
    public class AutoMapperHelper
    {

        /// <summary>
        /// 使用 AutoMapper 进行实体对象转换
        /// </summary>
        /// <typeparam name="Source">源类型</typeparam>
        /// <typeparam name="Target">目标类型</typeparam>
        /// <param name="sourceData">源类型数据</param>
        /// <returns>返回目标类型</returns>
        public static Target AutoMapper<Source, Target>(Source sourceData)
        {
            // A new configuration holding only this single Source-to-Target map is built on every
            // call, so no mapping setup is shared between calls.
            var iConfig = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<Source, Target>();
            });
            return iConfig.CreateMapper().Map<Target>(sourceData);
        }

    }
}
