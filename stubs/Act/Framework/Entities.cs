// Stands in for the Act! SDK (Act.Framework.Entities, Act.Framework.MutableEntities, Act.Framework.CustomEntities),
// part of the Act! CRM host program, which is not rebuilt here. An entity keeps its field values in memory,
// by the fields its record type has in the framework's schema.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Act.Framework.Database;
using Act.Shared.Collections;

namespace Act.Framework.Entities
{
    public abstract class Entity
    {
        public Guid ID { get; } = Guid.NewGuid();
    }
}

namespace Act.Framework.MutableEntities
{
    using Act.Framework.Entities;

    public enum FieldNameType
    {
        Name,
        Alias,
        DisplayName
    }

    public abstract class MutableEntity : Entity
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        protected MutableEntity(ActFramework framework, RecordType recordType)
        {
            Framework = framework;
            RecordType = recordType;
            Fields = new FieldCollection(this);
        }

        public ActFramework Framework { get; }
        public RecordType RecordType { get; }
        public FieldCollection Fields { get; }

        /// <summary>True after a change that Update() has not saved yet.</summary>
        public bool IsDirty { get; protected set; }

        /// <summary>Saves the pending changes.</summary>
        public virtual void Update()
        {
            // Only the dirty flag is cleared here and no value is written anywhere, whereas the
            // SDK's Update saves the entity's pending changes to the database.
            IsDirty = false;
        }

        protected void MarkDirty() => IsDirty = true;

        public class FieldCollection
        {
            private readonly MutableEntity owner;

            internal FieldCollection(MutableEntity owner)
            {
                this.owner = owner;
            }

            /// <summary>The field of the entity's record type named <paramref name="name"/>; throws when the schema has none.</summary>
            public FieldDescriptor Descriptor(string name, FieldNameType nameType)
            {
                var all = owner.Framework.Fields.GetFields(owner.RecordType).Cast<FieldDescriptor>();
                Func<FieldDescriptor, string> key;
                switch (nameType)
                {
                    case FieldNameType.Alias: key = f => f.Alias; break;
                    case FieldNameType.DisplayName: key = f => f.DisplayName; break;
                    default: key = f => f.Name; break;
                }
                var descriptor = all.FirstOrDefault(f => string.Equals(key(f), name, StringComparison.OrdinalIgnoreCase));
                if (descriptor == null)
                    throw new ArgumentException("The " + owner.RecordType + " record type has no field '" + name + "' (" + nameType + ").");
                return descriptor;
            }

            public object this[string name, FieldNameType nameType]
            {
                get
                {
                    object value;
                    return owner.values.TryGetValue(Descriptor(name, nameType).Name, out value) ? value : null;
                }
                set
                {
                    var descriptor = Descriptor(name, nameType);
                    owner.values[descriptor.Name] = descriptor.ConvertValue(value);
                    owner.MarkDirty();
                }
            }
        }
    }

    /// <summary>A field of a record type seen as a property of its entities.</summary>
    public class MutableEntityFieldDescriptor : PropertyDescriptor
    {
        public MutableEntityFieldDescriptor(FieldDescriptor field) : base(field.Name, null)
        {
            Field = field;
        }

        public FieldDescriptor Field { get; }
        public override string DisplayName => Field.DisplayName;
        public override Type ComponentType => typeof(MutableEntity);
        public override bool IsReadOnly => false;
        public override Type PropertyType => Field.ValueType;
        public override bool CanResetValue(object component) => true;
        public override void ResetValue(object component) => SetValue(component, null);
        public override bool ShouldSerializeValue(object component) => GetValue(component) != null;
        public override object GetValue(object component) => ((MutableEntity)component).Fields[Field.Name, FieldNameType.Name];
        public override void SetValue(object component, object value)
        {
            ((MutableEntity)component).Fields[Field.Name, FieldNameType.Name] = value;
            OnValueChanged(component, EventArgs.Empty);
        }
    }

    public abstract class MutableEntityManager
    {
        protected MutableEntityManager(ActFramework framework, RecordType recordType)
        {
            Framework = framework;
            RecordType = recordType;
        }

        public ActFramework Framework { get; }
        public RecordType RecordType { get; }

        /// <summary>One descriptor per field that the record type has now.</summary>
        public MutableEntityFieldDescriptor[] GetMutableEntityFieldDescriptors()
        {
            return Framework.Fields.GetFields(RecordType).Cast<FieldDescriptor>().Select(f => new MutableEntityFieldDescriptor(f)).ToArray();
        }
    }
}

namespace Act.Framework.CustomEntities
{
    using Act.Framework.MutableEntities;

    public abstract class CustomEntity : MutableEntity, IData
    {
        protected CustomEntity(ActFramework framework, RecordType recordType) : base(framework, recordType)
        {
        }
    }

    public class CustomEntityList<T> : DataList<T> where T : CustomEntity
    {
        public CustomEntityList(IEnumerable<T> items) : base(items)
        {
        }
    }
}
