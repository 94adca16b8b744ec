// Stand-in for Ninject, Ninject.Web.Common and Ninject.MVC5, which no served package has: only what
// App_Start/NinjectWebCommon calls. Bootstrapper.Initialize makes the kernel MVC's DependencyResolver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IContext
    {
    }

    public interface IKernel : IDisposable
    {
        BindingSyntax<T> Bind<T>();
        object TryGet(Type service);
    }

    public class BindingSyntax<T>
    {
        internal StandardKernel kernel;

        public void To<TImpl>() where TImpl : T
        {
            kernel.bindings[typeof(T)] = () => kernel.TryGet(typeof(TImpl));
        }

        public void ToMethod(Func<IContext, T> method)
        {
            kernel.bindings[typeof(T)] = () => method(kernel);
        }
    }

    public class StandardKernel : IKernel, IContext
    {
        internal Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public BindingSyntax<T> Bind<T>()
        {
            return new BindingSyntax<T> { kernel = this };
        }

        // A bound type comes from its binding, a class from its longest constructor whose arguments
        // can all be had; else null, and MVC uses its own default.
        public object TryGet(Type service)
        {
            if (bindings.ContainsKey(service))
            {
                return bindings[service]();
            }
            if (service.IsAbstract)
            {
                return null;
            }
            foreach (var ctor in service.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var args = ctor.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray();
                if (!args.Contains(null))
                {
                    return ctor.Invoke(args);
                }
            }
            return null;
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            // In this stub, GetServices always returns an empty list, whereas Ninject returns
            // every binding for the type.
            DependencyResolver.SetResolver(kernel.TryGet, service => new object[0]);
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    // Ninject's modules look after request-scoped objects; this site has none, so they do nothing.
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
        }

        public void Dispose()
        {
        }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule
    {
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule
    {
    }
}
