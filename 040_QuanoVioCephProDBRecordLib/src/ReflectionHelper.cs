/*
 * Copies property values between two objects of the same type by reflection; the adapters use it
 * to apply incoming values onto rows a context already tracks.
 */
using System.Reflection;

namespace QuanoVio.CephPro.DBRecordLib
{
    public static class ReflectionHelper
    {
        public static void ObjectAssignment<T>(T sourceObj, T targetObj)
            where T : class
        {
            // Uses the properties of the compile-time type T, so a derived object's extra
            // properties are not copied; a copied property without a setter would make SetValue
            // throw.
            var ProList = typeof(T).GetProperties(); // 获取指定对象的属性 

            foreach (PropertyInfo item in ProList)
            {
                // ID is skipped so the target keeps its key; CreateTime and the other names below
                // are skipped the same way and keep the target's values.
                if (item.Name == "ID")
                {
                    continue;
                }
                
                if (item.Name == "ItemTypeStr")
                {
                    continue;
                }

                if (item.Name == "CreateTime")
                {
                    continue;
                }

                if (item.Name == "GenderStr")
                {
                    continue;
                }

                if (item.Name == "NameStr")
                {
                    continue;
                }

                if (item.Name == "FullNameStr")
                {
                    continue;
                }

                if (item.Name == "DescriptionStr")
                {
                    continue;
                }

                if (item.Name == "DisplayPath")
                {
                    continue;
                }

                object value = item.GetValue(sourceObj, null); 
                item.SetValue(targetObj, value, null); 
            }
        }

        public static void OnlineObjectAssignment<T>(T sourceObj, T targetObj)
            where T : class
        {
            var ProList = typeof(T).GetProperties(); // 获取指定对象的属性 

            foreach (PropertyInfo item in ProList)
            {
                // Only OnLineUserId is kept here, so unlike ObjectAssignment, ID and CreateTime
                // are overwritten too.
                if (item.Name == "OnLineUserId")
                {
                    continue;
                }                
                object value = item.GetValue(sourceObj, null);
                item.SetValue(targetObj, value, null);
            }
        }
    }
}
