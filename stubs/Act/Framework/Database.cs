// Stands in for the Act! SDK (Act.Framework.Database: database lock, field descriptors, schema), part of the
// Act! CRM host program, which is not rebuilt here. A saved FieldDescriptor becomes a field of its record type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Act.Framework.PickLists;

namespace Act.Framework.Database
{
    public enum DatabaseLockReason
    {
        BuildDatabase,
        Backup,
        Maintenance
    }

    public class DatabaseManager
    {
        public bool IsLocked { get; private set; }
        public DatabaseLockReason? LockReason { get; private set; }

        public void LockDatabase(DatabaseLockReason reason)
        {
            if (IsLocked)
                throw new InvalidOperationException("The database is already locked (" + LockReason + ").");
            IsLocked = true;
            LockReason = reason;
        }

        public void UnlockDatabase()
        {
            IsLocked = false;
            LockReason = null;
        }
    }

    public enum FieldDataType
    {
        AnsiString,
        Character,
        Memo,
        Bool,
        DateTime,
        Integer,
        Decimal,
        Currency
    }

    public enum FieldProperty
    {
        Length,
        PickList
    }

    public abstract class FieldAttribute
    {
    }

    public class LengthAttribute : FieldAttribute
    {
        public LengthAttribute(int length) { Length = length; }
        public int Length { get; }
    }

    public class PickListAttribute : FieldAttribute
    {
        public PickListAttribute(PickList pickList, bool limitToList, bool allowMultiple, bool allowEdit, bool showDescription)
        {
            PickList = pickList;
            LimitToList = limitToList;
            AllowMultiple = allowMultiple;
            AllowEdit = allowEdit;
            ShowDescription = showDescription;
        }
        public PickList PickList { get; }
        public bool LimitToList { get; }
        public bool AllowMultiple { get; }
        public bool AllowEdit { get; }
        public bool ShowDescription { get; }
    }

    public class FieldAttributeCollection
    {
        private readonly Dictionary<FieldProperty, FieldAttribute> attributes = new Dictionary<FieldProperty, FieldAttribute>();

        public FieldAttribute this[FieldProperty property]
        {
            get { FieldAttribute a; return attributes.TryGetValue(property, out a) ? a : null; }
            set { attributes[property] = value; }
        }
    }

    public abstract class DescriptorBase
    {
        public string Name { get; protected set; }
    }

    public class FieldDescriptor : DescriptorBase
    {
        public FieldDescriptor(string name, string displayName, RecordType recordType, FieldDataType dataType)
        {
            Name = name;
            DisplayName = displayName;
            Alias = displayName;
            RecordType = recordType;
            DataType = dataType;
        }

        public string DisplayName { get; set; }
        public string Alias { get; set; }
        public RecordType RecordType { get; }
        public FieldDataType DataType { get; }
        public FieldAttributeCollection Attributes { get; } = new FieldAttributeCollection();

        /// <summary>The .NET type a value of this field has.</summary>
        public Type ValueType
        {
            get
            {
                switch (DataType)
                {
                    case FieldDataType.Bool: return typeof(bool);
                    case FieldDataType.DateTime: return typeof(DateTime);
                    case FieldDataType.Integer: return typeof(int);
                    case FieldDataType.Decimal:
                    case FieldDataType.Currency: return typeof(decimal);
                    default: return typeof(string);
                }
            }
        }

        /// <summary>Converts a value to the field's type, as the database stores it (null stays null).</summary>
        public object ConvertValue(object value)
        {
            if (value == null || value is DBNull)
                return null;
            var type = ValueType;
            if (type == typeof(string))
            {
                var s = Convert.ToString(value);
                var length = Attributes[FieldProperty.Length] as LengthAttribute;
                return length != null && s.Length > length.Length ? s.Substring(0, length.Length) : s;
            }
            return Convert.ChangeType(value, type);
        }

        public override string ToString() => Name;
    }

    public class FieldDescriptorCollection : ReadOnlyCollectionBase
    {
        public FieldDescriptorCollection(IEnumerable<FieldDescriptor> descriptors)
        {
            foreach (var d in descriptors)
                InnerList.Add(d);
        }

        public FieldDescriptor this[int index] => (FieldDescriptor)InnerList[index];

        /// <summary>The field whose name (or display name) is <paramref name="name"/>, ignoring case; null when there is none.</summary>
        public FieldDescriptor Find(string name)
        {
            return InnerList.Cast<FieldDescriptor>().FirstOrDefault(d =>
                string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(d.DisplayName, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class FieldDescriptorManager
    {
        private readonly List<FieldDescriptor> fields = new List<FieldDescriptor>();
        private bool changedWhileSuspended;

        public bool IsSchemaChangeNotificationSuspended { get; private set; }

        /// <summary>Raised after the schema changed (not while notifications are suspended).</summary>
        public event EventHandler SchemaChanged;

        public FieldDescriptorCollection GetFields(RecordType recordType)
        {
            return new FieldDescriptorCollection(fields.Where(f => f.RecordType == recordType));
        }

        /// <summary>Adds the field to its record type, or replaces the field of that name.</summary>
        public void Save(FieldDescriptor descriptor)
        {
            if (descriptor == null)
                throw new ArgumentNullException(nameof(descriptor));
            if (string.IsNullOrEmpty(descriptor.Name))
                throw new ArgumentException("A field needs a name.");
            fields.RemoveAll(f => f.RecordType == descriptor.RecordType && string.Equals(f.Name, descriptor.Name, StringComparison.OrdinalIgnoreCase));
            fields.Add(descriptor);
            OnSchemaChanged();
        }

        public void SuspendSchemaChangeNotification()
        {
            IsSchemaChangeNotificationSuspended = true;
        }

        public void ResumeSchemaChangeNotification()
        {
            IsSchemaChangeNotificationSuspended = false;
            if (changedWhileSuspended)
                OnSchemaChanged();
        }

        public void RefreshSchema(bool force)
        {
            if (force || changedWhileSuspended)
                OnSchemaChanged();
        }

        private void OnSchemaChanged()
        {
            if (IsSchemaChangeNotificationSuspended)
            {
                changedWhileSuspended = true;
                return;
            }
            changedWhileSuspended = false;
            SchemaChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
