// Stand-in for the outside persistence framework Valvavel.Core.Persistence: the contracts and
// descriptors that the generated entity, query-entity and action classes implement and declare.
namespace Valvavel.Core.Persistence
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public interface IEntityData { }

    public interface IQueryEntityData { }

    public interface IModifiedFlagProvider { }

    public interface IEntityHandle { }

    public interface IRelationInfo { }

    public interface IRelatedEntityCollection { }

    public interface IAction { }

    public interface IEntityHandleProvider
    {
        IEntityHandle Handle { get; }
    }

    public interface IEntityDataHandler
    {
        IEntityData Data { get; set; }
    }

    public interface IEntity : IEntityDataHandler
    {
        IEntityContext Context { get; }

        Dictionary<IRelationInfo, IRelatedEntityCollection> RelatedEntitiesCache { get; }
    }

    public interface IQueryEntityDataHandler
    {
        IQueryEntityData Data { get; set; }
    }

    public interface IQueryEntity
    {
        IEntityContext Context { get; }
    }

    public interface IEntityContext
    {
        Provider GetProviderInstance(string name);
    }

    public interface IEntityManager<T> where T : class, IEntity { }

    public interface IFieldInfo
    {
        Type EntityType { get; }

        string Name { get; }
    }

    public class FieldInfo : IFieldInfo
    {
        public FieldInfo(Type entityType, string name)
        {
            EntityType = entityType;
            Name = name;
        }

        public Type EntityType { get; private set; }

        public string Name { get; private set; }
    }

    public interface IParameterInfo
    {
        string Name { get; }
    }

    public class ParameterInfo : IParameterInfo
    {
        public ParameterInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface ISelectInfo
    {
        string Name { get; }
    }

    public class SelectInfo : ISelectInfo
    {
        public SelectInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface ICommandInfo
    {
        string Name { get; }
    }

    public class CommandInfo : ICommandInfo
    {
        public CommandInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class SqlParameter
    {
        public SqlParameter(IParameterInfo parameter, object value)
        {
            Parameter = parameter;
            Value = value;
        }

        public IParameterInfo Parameter { get; private set; }

        public object Value { get; private set; }
    }

    public interface ISqlParameterCollection : IEnumerable<SqlParameter>
    {
        void Add(SqlParameter parameter);
    }

    public class SqlParameterCollection : ISqlParameterCollection
    {
        private readonly List<SqlParameter> _items = new List<SqlParameter>();

        public void Add(SqlParameter parameter)
        {
            _items.Add(parameter);
        }

        public IEnumerator<SqlParameter> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    [Serializable]
    public class EntityDeleteException : Exception
    {
        public EntityDeleteException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace Valvavel.Core.Persistence.Runtime
{
    using System;
    using System.Collections.Generic;

    public interface IEntityManagerFactory
    {
        IEntityManager<T> GetManager<T>(IEntityContext context) where T : class, IEntity;
    }

    /// <summary>Service registry of the persistence runtime.</summary>
    public sealed class PersistenceKernel
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public static PersistenceKernel Instance { get; } = new PersistenceKernel();

        public TService GetService<TService>()
        {
            object service;
            _services.TryGetValue(typeof(TService), out service);
            return (TService)service;
        }
    }
}
