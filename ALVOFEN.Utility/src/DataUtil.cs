/*
 * Reflection-based helpers that move data between DataTables and objects. Rows become entities by
 * matching column names to writable property names. Lists become a one-table DataSet with a column
 * for each readable, non-indexed property. Alongside these are XML round trips of a DataTable with
 * its schema, a property-by-property copier, and enum attribute readers that turn an enum type
 * into ID/Name pairs. There are also small result and pair holders, and a BindingList that sorts
 * in place when a bound grid asks it to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace ALVOFEN.Utility
{
    /// <summary>
    /// DataTable与实体列表互转(按属性名对应列名)
    /// </summary>
    public static class DataSetT
    {
        public static List<T> DataTableToIList<T>(this DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            PropertyInfo[] props = typeof(T).GetProperties();
            foreach (DataRow row in dt.Rows)
            {
                T entity = new T();
                foreach (PropertyInfo p in props)
                {
                    // A property keeps the value the parameterless constructor gave it if it has
                    // no setter, has no matching column, or its cell is DBNull.
                    if (!p.CanWrite || !dt.Columns.Contains(p.Name) || row[p.Name] == DBNull.Value) continue;
                    // Nullable<int> is unwrapped to int so the conversion below gets a concrete
                    // target type. A null cell never reaches this point.
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    object value = row[p.Name];
                    // Enums are built from the cell's integer value through TryInt: the text "3"
                    // gives enum value 3, and unparsable text gives 0. A cell already of the
                    // target type is stored as is. Anything else goes through Convert.ChangeType,
                    // which throws when it cannot convert.
                    p.SetValue(entity, type.IsEnum ? Enum.ToObject(type, value.TryInt()) : type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type), null);
                }
                list.Add(entity);
            }
            return list;
        }

        public static DataSet ToDataSet<T>(IList<T> list)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            // Indexers are skipped because GetValue with no index arguments would throw for them.
            PropertyInfo[] props = typeof(T).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            foreach (PropertyInfo p in props)
            {
                // Nullable properties get a column of their underlying type, since DataColumn does
                // not take Nullable<T>. Null values are written as DBNull.
                dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (T item in list)
            {
                // Values line up with the columns because both come from the same props array, in
                // the same order.
                dt.Rows.Add(props.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
    }

    /// <summary>
    /// DataTable存为带架构的XML文件及读回
    /// </summary>
    public class DataTableToXml
    {
        public static void SerializerDataTable(DataTable dt, string file)
        {
            // WriteSchema stores the column types with the data, so DeserializeDataTable restores
            // typed columns rather than plain strings.
            dt.WriteXml(file, XmlWriteMode.WriteSchema);
        }

        public static DataTable DeserializeDataTable(string file)
        {
            DataTable dt = new DataTable();
            dt.ReadXml(file);
            return dt;
        }
    }

    public class EntityT
    {
        /// <summary>
        /// 把source的属性值复制到target
        /// </summary>
        public static void EntityToEntity<T>(T source, T target)
        {
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                // Values are assigned directly, so reference-type properties end up pointing at
                // the same objects in source and target.
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0) p.SetValue(target, p.GetValue(source, null), null);
            }
        }
    }

    public class EnumEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 枚举特性读取
    /// </summary>
    public class EnumUtil
    {
        public static string GetDefaultValueAttribute(object value)
        {
            DefaultValueAttribute attr = GetAttribute<DefaultValueAttribute>(value);
            // Returns an empty string when the member has no DefaultValue attribute or its value
            // is null.
            return attr == null || attr.Value == null ? string.Empty : attr.Value.ToString();
        }

        public static string GetDescriptionAttribute(object value)
        {
            DescriptionAttribute attr = GetAttribute<DescriptionAttribute>(value);
            // Falls back to the value's ToString text, which is the member name for a defined enum
            // value.
            return attr == null ? value.ToString() : attr.Description;
        }

        private static T GetAttribute<T>(object value) where T : Attribute
        {
            // The value's ToString text is looked up as a field name. A defined enum member finds
            // its field. A combined flags value or an undefined number such as 99 finds no field,
            // so the result is null.
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field == null ? null : (T)Attribute.GetCustomAttribute(field, typeof(T));
        }

        /// <summary>
        /// 枚举值为ID,描述(无描述时为名称)为Name
        /// </summary>
        public static List<EnumEntity> GetEnumList(Type type)
        {
            // Example: a member Open = 2 with a Description of "Opened" becomes ID 2, Name
            // "Opened". Members without a description use their own name.
            return Enum.GetValues(type).Cast<object>().Select(v => new EnumEntity { ID = Convert.ToInt32(v), Name = GetDescriptionAttribute(v) }).ToList();
        }

        public static List<EnumEntity> GetEnumListByInt(Type type)
        {
            return GetEnumList(type);
        }
    }

    public class SuccessReult<T>
    {
        public T Entity { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A two-item immutable pair. Inside this namespace it is the type that an unqualified
    /// Tuple&lt;T1, T2&gt; refers to.
    /// </summary>
    public class Tuple<T1, T2>
    {
        public Tuple(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; private set; }
        public T2 Item2 { get; private set; }
    }

    /// <summary>
    /// 可排序的BindingList(点击DataGridView列头排序)
    /// </summary>
    public class SortBingingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private ListSortDirection _direction;
        private PropertyDescriptor _property;

        public SortBingingList() { }

        public SortBingingList(IList<T> list) : base(new List<T>(list)) { }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _isSorted; } }
        protected override ListSortDirection SortDirectionCore { get { return _direction; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _property; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Sorts the underlying list directly, so no per-item change events fire. The single
            // Reset raised afterwards makes a bound grid redraw all rows.
            List<T> items = (List<T>)Items;
            // Comparer<object>.Default compares the values through IComparable. For descending
            // order the sign of each result is flipped.
            items.Sort((a, b) => Comparer<object>.Default.Compare(prop.GetValue(a), prop.GetValue(b)) * (direction == ListSortDirection.Ascending ? 1 : -1));
            _property = prop;
            _direction = direction;
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only the flag is cleared: the items stay in their sorted order.
            _isSorted = false;
        }
    }
}
