namespace Tallatix.BusinessComponents.Core.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Linq;
    using Valvavel.Core.Persistence;

    public interface IBusinessObjectManager
    {
    }

    /// <summary>
    /// Base of the managers; they belong to the session that is open when they are created.
    /// </summary>
    public abstract class BusinessObjectManagerBase : IBusinessObjectManager
    {
        protected BusinessObjectManagerBase()
        {
            Instance = SessionInstance.Instance;
        }

        public ISessionInstance Instance { get; private set; }

        public IEntityContext Context
        {
            get { return Instance.Context; }
        }

        public string Name { get; set; }
    }

    public interface IEditableBusinessObject : IDisposable
    {
        void Save();

        void Delete();
    }

    public enum Approval
    {
        Approve,
        DoNotDelete
    }

    public class ApproveEventArgs : EventArgs
    {
        public Approval Approval { get; set; }
    }

    public enum PropertySpec
    {
        LoadOnDemand
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PropertySpecAttribute : Attribute
    {
        public PropertySpecAttribute(PropertySpec spec)
        {
            Spec = spec;
        }

        public PropertySpec Spec { get; private set; }
    }

    /// <summary>
    /// Loads, inserts, updates and deletes the entity of a business object.
    /// </summary>
    public abstract class Persister : IDisposable
    {
        public object Entity { get; protected set; }

        public object OwningObject { get; set; }

        internal bool IsNew { get; set; }

        internal abstract void Insert();

        internal abstract void Update();

        public abstract void ShallowDelete();

        /// <summary>
        /// Releases nothing: business objects keep using their persister after it is disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class DefaultPersister<T> : Persister where T : class, IEntity
    {
        private readonly EntityAccessor<T> _accessor;

        /// <summary>A new entity in the ambient context.</summary>
        public DefaultPersister()
        {
            _accessor = new EntityAccessor<T>();
            Entity = _accessor.New();
            IsNew = true;
        }

        /// <summary>An entity that was loaded.</summary>
        public DefaultPersister(T entity)
        {
            _accessor = new EntityAccessor<T>();
            Entity = entity;
        }

        /// <summary>A new entity in the given context.</summary>
        public DefaultPersister(IEntityContext context)
        {
            using (new EntityContextScope(context))
            {
                _accessor = new EntityAccessor<T>();
            }

            Entity = _accessor.New();
            IsNew = true;
        }

        /// <summary>The entity with the given id in the given context.</summary>
        public DefaultPersister(IEntityContext context, int id)
        {
            using (new EntityContextScope(context))
            {
                _accessor = new EntityAccessor<T>();
            }

            Entity = _accessor.Load(id);
            if (Entity == null)
            {
                throw new ArgumentException(typeof(T).Name + " " + id + " does not exist.", "id");
            }
        }

        internal override void Insert()
        {
            _accessor.Insert((T)Entity);
        }

        internal override void Update()
        {
            _accessor.Update((T)Entity);
        }

        public override void ShallowDelete()
        {
            try
            {
                _accessor.Delete((T)Entity);
            }
            catch (DbException ex)
            {
                throw new EntityDeleteException(typeof(T).Name + " could not be deleted.", ex);
            }
        }
    }

    /// <summary>
    /// A child of a business object that is saved together with it.
    /// </summary>
    internal interface IChildObject
    {
        bool SaveBeforeParent { get; }

        void SaveAsChild(object parent);
    }

    /// <summary>
    /// Base of the business objects: property access through the entity, child objects, new and
    /// old state, saving and deleting.
    /// </summary>
    public abstract class EditableObjectBase : IEditableBusinessObject, IChildObject
    {
        private readonly List<IChildObject> _children = new List<IChildObject>();

        protected EditableObjectBase(ISessionInstance instance, Persister persister)
        {
            Instance = instance;
            Persister = persister;
        }

        public event EventHandler SavingEvent;

        public event EventHandler<ApproveEventArgs> ApproveDeleteEvent;

        public ISessionInstance Instance { get; private set; }

        public Persister Persister { get; private set; }

        public object Parent { get; set; }

        public bool SaveBeforeParent { get; set; }

        public void MarkNew()
        {
            Persister.IsNew = true;
        }

        public void MarkOld()
        {
            Persister.IsNew = false;
        }

        protected T GetPropertyEx<T>(object entity, string propertyName)
        {
            return (T)entity.GetType().GetProperty(propertyName).GetValue(entity, null);
        }

        protected void SetPropertyEx<T>(object entity, string propertyName, T value)
        {
            entity.GetType().GetProperty(propertyName).SetValue(entity, value, null);
        }

        /// <summary>
        /// Loads a child object on first access; it is saved with this object from then on.
        /// </summary>
        protected T GetChildObjectEx<T>(ref T field, string childName, Func<T> loader) where T : class
        {
            if (field == null)
            {
                field = loader();
                var child = field as IChildObject;
                if (child != null)
                {
                    _children.Add(child);
                }
            }

            return field;
        }

        /// <summary>
        /// Saves the object and its children: those with SaveBeforeParent first, the others after it.
        /// </summary>
        public void Save()
        {
            foreach (var child in _children.Where(c => c.SaveBeforeParent))
            {
                child.SaveAsChild(this);
            }

            SavingEvent?.Invoke(this, EventArgs.Empty);
            if (Persister.IsNew)
            {
                Persister.Insert();
                Persister.IsNew = false;
            }
            else
            {
                Persister.Update();
            }

            foreach (var child in _children.Where(c => !c.SaveBeforeParent))
            {
                child.SaveAsChild(this);
            }
        }

        void IChildObject.SaveAsChild(object parent)
        {
            Parent = parent;
            Save();
        }

        /// <summary>
        /// Deletes the object's entity unless a handler of ApproveDeleteEvent withholds approval.
        /// </summary>
        public void Delete()
        {
            var args = new ApproveEventArgs { Approval = Approval.Approve };
            ApproveDeleteEvent?.Invoke(this, args);
            if (args.Approval == Approval.Approve)
            {
                Persister.ShallowDelete();
            }
        }

        /// <summary>
        /// Releases nothing: the object stays usable, as the managers return it after disposing.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public interface IBusinessBindingList<T>
    {
        T AddNew();

        bool AllowSort { get; set; }

        void Sort(string propertyName, ListSortDirection direction);
    }

    /// <summary>
    /// A bindable list of business objects, saved with its parent; removed items are deleted then.
    /// </summary>
    public abstract class BusinessBaseCollection<TCollection, TItem> : BindingList<TItem>, IChildObject, IDisposable
        where TCollection : BusinessBaseCollection<TCollection, TItem>
    {
        private readonly List<TItem> _removed = new List<TItem>();

        public bool SaveBeforeParent { get; set; }

        public bool AllowSort { get; set; }

        public void Sort(string propertyName, ListSortDirection direction)
        {
            var property = TypeDescriptor.GetProperties(typeof(TItem))[propertyName];
            var sorted = direction == ListSortDirection.Ascending
                ? this.OrderBy(item => property.GetValue(item)).ToList()
                : this.OrderByDescending(item => property.GetValue(item)).ToList();
            RaiseListChangedEvents = false;
            ClearItems();
            sorted.ForEach(Add);
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        protected override void RemoveItem(int index)
        {
            _removed.Add(this[index]);
            base.RemoveItem(index);
        }

        void IChildObject.SaveAsChild(object parent)
        {
            foreach (var item in _removed.Cast<EditableObjectBase>().Where(item => !item.Persister.IsNew))
            {
                item.Delete();
            }

            _removed.Clear();
            foreach (IChildObject item in this)
            {
                item.SaveAsChild(parent);
            }
        }

        /// <summary>
        /// Releases nothing: the items stay usable after the list is disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
