// Stands in for SqlSugar's entity mapping: a class's table and columns read from SugarTable and
// SugarColumn, and the conversion of values between properties and SQLite.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SqlSugar
{
    internal sealed class ColumnInfo
    {
        public PropertyInfo Property;
        public string Name;
        public bool IsPrimaryKey;
        public bool IsIdentity;
        public bool IsNullable;
        public string DataType;
    }

    internal sealed class EntityInfo
    {
        private static readonly ConcurrentDictionary<Type, EntityInfo> cache = new ConcurrentDictionary<Type, EntityInfo>();

        public Type Type;
        public string TableName;
        public List<ColumnInfo> Columns;
        public List<ColumnInfo> Keys;

        public static EntityInfo Get(Type type)
        {
            return cache.GetOrAdd(type, t =>
            {
                var info = new EntityInfo { Type = t, TableName = t.GetCustomAttribute<SugarTable>()?.TableName ?? t.Name };
                info.Columns = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType))
                    .Select(p =>
                    {
                        var a = p.GetCustomAttribute<SugarColumn>() ?? new SugarColumn();
                        bool nullableType = Nullable.GetUnderlyingType(p.PropertyType) != null;
                        return new ColumnInfo
                        {
                            Property = p,
                            Name = string.IsNullOrEmpty(a.ColumnName) ? p.Name : a.ColumnName,
                            IsPrimaryKey = a.IsPrimaryKey,
                            IsIdentity = a.IsIdentity,
                            IsNullable = (a.IsNullable || nullableType) && !a.IsPrimaryKey,
                            DataType = string.IsNullOrWhiteSpace(a.ColumnDataType) ? DefaultDataType(p.PropertyType, a.IsIdentity) : a.ColumnDataType.Trim()
                        };
                    }).ToList();
                info.Keys = info.Columns.Where(c => c.IsPrimaryKey).ToList();
                return info;
            });
        }

        public ColumnInfo Find(string name)
        {
            return Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? Columns.FirstOrDefault(c => string.Equals(c.Property.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public ColumnInfo FindProperty(MemberInfo member)
        {
            return Columns.FirstOrDefault(c => c.Property.Name == member.Name);
        }

        /// <summary>The entity as column name to value.</summary>
        public Dictionary<string, object> ToRow(object entity)
        {
            return Columns.ToDictionary(c => c.Name, c => c.Property.GetValue(entity), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>A new entity filled from a row's columns, matched by column or property name.</summary>
        public object Create(string[] names, object[] values)
        {
            object entity = Activator.CreateInstance(Type);
            for (int i = 0; i < names.Length; i++)
            {
                var column = Find(names[i]);
                if (column != null)
                    column.Property.SetValue(entity, SugarConvert.FromDb(values[i], column.Property.PropertyType));
            }
            return entity;
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal)
                || type == typeof(Guid) || type == typeof(byte[]) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan);
        }

        private static string DefaultDataType(Type type, bool identity)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (identity || type.IsEnum || type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(bool))
                return "integer";
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset))
                return "datetime";
            if (type == typeof(double) || type == typeof(float))
                return "double";
            if (type == typeof(decimal))
                return "decimal(18,4)";
            if (type == typeof(byte[]))
                return "blob";
            return "varchar(255)";
        }
    }

    internal static class SugarConvert
    {
        /// <summary>A value as it is bound to an SQLite parameter.</summary>
        public static object ToDb(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is bool b)
                return b ? 1L : 0L;
            if (value is Guid || value is char || value is TimeSpan || value is DateTimeOffset)
                return value.ToString();
            if (value is float f)
                return (double)f;
            return value;
        }

        /// <summary>A value read from SQLite as the property type asks.</summary>
        public static object FromDb(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return value is string name && !name.All(char.IsDigit) ? Enum.Parse(target, name, true) : Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (target == typeof(string))
                return value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture)
                    : value is byte[] bytes ? System.Text.Encoding.UTF8.GetString(bytes) : Convert.ToString(value, CultureInfo.InvariantCulture);
            if (target == typeof(bool) && value is string s)
                return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
            if (target == typeof(DateTime) && value is string text)
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (target == typeof(Guid))
                return value is byte[] raw ? new Guid(raw) : Guid.Parse(value.ToString());
            if (target == typeof(TimeSpan))
                return TimeSpan.Parse(value.ToString(), CultureInfo.InvariantCulture);
            if (target == typeof(DateTimeOffset))
                return DateTimeOffset.Parse(value.ToString(), CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>The field's type as a DataTable column: SQLite's REAL is read as double.</summary>
        public static Type FieldType(IDataRecord record, int i)
        {
            Type type = record.GetFieldType(i) ?? typeof(object);
            return type == typeof(float) ? typeof(double) : type;
        }

        /// <summary>The field's value; a text the declared type cannot parse is read as text.</summary>
        public static object Read(IDataRecord record, int i)
        {
            if (record.IsDBNull(i))
                return DBNull.Value;
            if (record.GetFieldType(i) == typeof(float))
                return record.GetDouble(i);
            try
            {
                return record.GetValue(i);
            }
            catch (FormatException)
            {
                return record.GetString(i);
            }
        }
    }
}
