/*
 * Converts a value to a target type chosen at run time by checking the target in a fixed order:
 * string, enum, nullable, array, List, dictionary, then IConvertible. Arrays, lists and nullables
 * recurse on their element or underlying type, so nested shapes such as int?[] convert element by
 * element; unmatched targets give null.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CommonTools.Reflection
{
    public static class ConvertObjectHelper
    {
        /// <summary>
        /// 值类型转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T Convert<T>(Object obj)
        {
            // Unboxes the result; a null result with a non-nullable value type as T throws
            // NullReferenceException.
            return (T)ConvertObjectHelper.Convert(obj, typeof(T));
        }

        /// <summary>
        /// 动态类型转换
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object Convert(object obj, Type type)
        {
            if (obj == null)
                return null;

            if (type == typeof(string))
                return obj.ToString();

            if (type.IsEnum)
            {
                // Accepts member names or numeric text and throws on an unknown name.
                return Enum.Parse(type, obj.ToString());
            }

            // A nullable enum is not IsEnum, so it lands here and recurses into the enum branch
            // with the underlying type.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                if (obj == null)
                    return null;
                var underlyingType = Nullable.GetUnderlyingType(type);
                return ConvertObjectHelper.Convert(obj, underlyingType);
            }

            if (type.IsArray)
            {
                Type elementType = type.GetElementType();
                var array = obj as Array;
                if (array == null)
                    return null;
                var result = Array.CreateInstance(elementType, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    result.SetValue(Convert(array.GetValue(i), elementType), i);
                }
                return result;
            }

            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type elementType = type.GetGenericArguments()[0];
                // Through covariance only sequences of reference types match, so a List<int>
                // source gives null.
                var enums = obj as IEnumerable<object>;
                if (enums == null)
                    return null;
                object list = Activator.CreateInstance(type);
                foreach (var item in enums)
                {
                    ((System.Collections.IList)list).Add(ConvertObjectHelper.Convert(item, elementType));
                }
                return list;
            }

            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
            {
                Type keyType = type.GetGenericArguments()[0];
                Type valueType = type.GetGenericArguments()[1];

                return null;
            }

            // ChangeType parses with the current culture; for example, "5" to int gives 5, and
            // unparsable text throws.
            if (obj is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return System.Convert.ChangeType(obj, type);

            // Any target type not handled above, such as dictionaries, gives null
            // instead of an error.
            return null;
        }
    }
}
