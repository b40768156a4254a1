// Stands in for MvvmCross's IoC container: singletons, lazy singletons, types, constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.IoC
{
    public class MvxIoCProvider : IMvxIoCProvider
    {
        private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();
        private readonly object _lock = new object();

        private void Register(Type type, Func<object> resolver)
        {
            lock (_lock)
                _resolvers[type] = resolver;
        }

        public void RegisterSingleton<TInterface>(TInterface theObject)
            => Register(typeof(TInterface), () => theObject);

        public void RegisterType<TFrom, TTo>() where TTo : TFrom
            => RegisterType(typeof(TFrom), typeof(TTo));

        public void RegisterType(Type tFrom, Type tTo) => Register(tFrom, () => IoCConstruct(tTo));

        public void LazyConstructAndRegisterSingleton(Type tInterface, Type tType)
            => Register(tInterface, Lazy(tType));

        // One lazily built instance, to be shared by every service type registered with the result.
        internal Func<object> Lazy(Type tType)
        {
            var lazy = new Lazy<object>(() => IoCConstruct(tType));
            return () => lazy.Value;
        }

        internal void Register(IEnumerable<Type> serviceTypes, Func<object> resolver)
        {
            foreach (var serviceType in serviceTypes)
                Register(serviceType, resolver);
        }

        public T Resolve<T>() => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            Func<object> resolver;
            lock (_lock)
            {
                // Failures here and in IoCConstruct throw InvalidOperationException, where
                // MvvmCross throws MvxIoCResolveException.
                if (!_resolvers.TryGetValue(type, out resolver))
                    throw new InvalidOperationException($"Failed to resolve type {type.FullName}");
            }
            return resolver();
        }

        public bool CanResolve<T>() => CanResolve(typeof(T));

        public bool CanResolve(Type type)
        {
            lock (_lock)
                return _resolvers.ContainsKey(type);
        }

        public T IoCConstruct<T>() => (T)IoCConstruct(typeof(T));

        // Uses the public constructor with the most parameters that can all be resolved.
        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p.ParameterType)));
            if (constructor == null)
                throw new InvalidOperationException($"Failed to construct {type.FullName}: no public constructor whose parameters can all be resolved");
            var arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }
    }
}
