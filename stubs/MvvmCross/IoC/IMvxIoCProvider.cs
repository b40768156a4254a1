// Stands in for MvvmCross's IMvxIoCProvider contract.
using System;

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        void RegisterSingleton<TInterface>(TInterface theObject);
        void RegisterType<TFrom, TTo>() where TTo : TFrom;
        void RegisterType(Type tFrom, Type tTo);
        void LazyConstructAndRegisterSingleton(Type tInterface, Type tType);
        T Resolve<T>();
        object Resolve(Type type);
        bool CanResolve<T>();
        bool CanResolve(Type type);
        T IoCConstruct<T>();
        object IoCConstruct(Type type);
    }
}
