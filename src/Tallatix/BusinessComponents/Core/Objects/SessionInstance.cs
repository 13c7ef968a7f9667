/*
 * Opens a process-wide session on two databases and hands out its managers and services on demand.
 * Open builds the entity context from the connection strings and the embedded mapping resource and
 * makes it the default context. It stores the session in the static Instance property, which
 * managers read when they are constructed. It then registers factories in two kernels: one for
 * managers, reached through GetManager, and one for services, reached through Kernel. A kernel
 * calls a factory on the first request for its type and returns that same object afterwards.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    using System;
    using System.Collections.Generic;
    using Tallatix.BusinessComponents.AbsentEmployees.Objects;
    using Tallatix.BusinessComponents.AbsentTimes.Objects;
    using Tallatix.BusinessComponents.Administration.Objects;
    using Tallatix.Fehlzeiten.DocumentsTableGenerated;
    using Tallatix.Fehlzeiten.DocumentsTableGenerated.Manager.Pro;
    using Lannetra.AbsentTimes.Internal.Generated;
    using Valvavel.Core.Persistence;

    /// <summary>
    /// Paths known to the session.
    /// </summary>
    public enum PathParameter
    {
        ApplicationBase
    }

    /// <summary>
    /// The session of a host: its database context, its managers and services, and its paths.
    /// </summary>
    public interface ISessionInstance
    {
        IEntityContext Context { get; }

        ServiceKernel Kernel { get; }

        SessionInformation Information { get; }

        T GetManager<T>();
    }

    /// <summary>
    /// Hands out the services registered for the session, one instance each.
    /// </summary>
    public class ServiceKernel
    {
        /// <summary>
        /// Lookup is by exact Type, so a service must be requested as the type it was registered
        /// under, not as a base or derived type.
        /// </summary>
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
        /// <summary>
        /// Objects already made, which makes each registered type yield one instance per kernel.
        /// </summary>
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        internal void Register<T>(Func<T> factory) where T : class
        {
            // Registering a type again replaces its factory, but an instance already created stays
            // cached and is still returned.
            _factories[typeof(T)] = factory;
        }

        public T GetService<T>()
        {
            object instance;
            // The factory runs only on the first request; two GetService<ITextEncrypter> calls
            // give the same object.
            if (!_instances.TryGetValue(typeof(T), out instance))
            {
                Func<object> factory;
                if (!_factories.TryGetValue(typeof(T), out factory))
                {
                    throw new InvalidOperationException("No service registered for " + typeof(T).Name);
                }

                instance = factory();
                _instances[typeof(T)] = instance;
            }

            return (T)instance;
        }
    }

    /// <summary>
    /// Information about the session's installation.
    /// </summary>
    public class SessionInformation
    {
        public SessionInformation(IDictionary<PathParameter, string> paths)
        {
            Paths = paths;
        }

        public IDictionary<PathParameter, string> Paths { get; private set; }
    }

    /// <summary>
    /// The session a host opens once with <see cref="Open"/>; its managers and services are
    /// registered there.
    /// </summary>
    public sealed class SessionInstance : ISessionInstance
    {
        /// <summary>
        /// Kept apart from Kernel, so GetManager cannot reach services and Kernel.GetService cannot
        /// reach managers.
        /// </summary>
        private readonly ServiceKernel _managers = new ServiceKernel();

        private SessionInstance(IEntityContext context, string applicationBasePath)
        {
            Context = context;
            Kernel = new ServiceKernel();
            // Only the application base is recorded, so Paths holds exactly one entry.
            Information = new SessionInformation(new Dictionary<PathParameter, string> { { PathParameter.ApplicationBase, applicationBasePath } });
        }

        /// <summary>
        /// Null until Open runs; a second Open replaces it.
        /// </summary>
        public static ISessionInstance Instance { get; private set; }

        public IEntityContext Context { get; private set; }

        public ServiceKernel Kernel { get; private set; }

        public SessionInformation Information { get; private set; }

        /// <summary>
        /// Opens the session on the "Company" and "Global" databases and registers its managers
        /// and services.
        /// </summary>
        public static ISessionInstance Open(string companyConnectionString, string globalConnectionString, string applicationBasePath)
        {
            var connectionStrings = new Dictionary<string, string> { { "Company", companyConnectionString }, { "Global", globalConnectionString } };
            // The resource stream is disposed when Open returns, after the context has been built
            // from it.
            using (var mapping = typeof(SessionInstance).Assembly.GetManifestResourceStream("AbsentTimes.Mapping.xml"))
            {
                var context = new EntityContext(connectionStrings, mapping);
                EntityContext.Default = context;
                var session = new SessionInstance(context, applicationBasePath);
                // Set before any factory can run, because the managers' base constructor reads
                // this property when GetManager first creates them.
                Instance = session;

                // Only factories are registered here; no manager is constructed until GetManager
                // asks for its type.
                session._managers.Register<IAbsentTimesManager>(() => new AbsentTimesManager());
                session._managers.Register<IAbsentEmployeesManager>(() => new AbsentEmployeesManager());
                session._managers.Register<IJubileeManager>(() => new JubileeManager());
                session._managers.Register<IUkdocumentEntityManager>(() => new UkdocumentEntityManagerPro());
                session._managers.Register<IGlobalEmployeeManager>(() => new GlobalEmployeeManager());
                session._managers.Register<IUkzfehlzeittagesangabenEntityManager>(() => new UkzfehlzeittagesangabenEntityManager());
                session._managers.Register<IUkfirmenoptionenEntityManager>(() => new UkfirmenoptionenEntityManager());
                session.Kernel.Register<IRepositoryTools>(() => new RepositoryTools());
                session.Kernel.Register<ITextEncrypter>(() => new TextEncrypter());
                session.Kernel.Register<IFileEncrypter>(() => new FileEncrypter());
                return session;
            }
        }

        public T GetManager<T>()
        {
            // Goes to the managers kernel, so an unregistered T throws InvalidOperationException.
            return _managers.GetService<T>();
        }
    }
}
