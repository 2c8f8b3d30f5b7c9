// Stand-in for Ninject, Ninject.Web.Common and Ninject.MVC5, which no registry here serves: what NinjectWebCommon calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        Binding<T> Bind<T>();
        object Get(Type type);
    }

    public class Binding<T>
    {
        readonly IDictionary<Type, Func<IKernel, object>> bindings;

        public Binding(IDictionary<Type, Func<IKernel, object>> bindings)
        {
            this.bindings = bindings;
        }

        public void To<TImplementation>() where TImplementation : T
        {
            // Binding the same type again overwrites the earlier entry here, while Ninject keeps
            // every binding.
            bindings[typeof(T)] = kernel => kernel.Get(typeof(TImplementation));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            bindings[typeof(T)] = kernel => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        readonly Dictionary<Type, Func<IKernel, object>> bindings = new Dictionary<Type, Func<IKernel, object>>();

        public Binding<T> Bind<T>()
        {
            return new Binding<T>(bindings);
        }

        public object Get(Type type)
        {
            if (bindings.ContainsKey(type))
                return bindings[type](this);
            // An unbound abstract type gives null in this stub, where Ninject throws an
            // ActivationException.
            if (type.IsAbstract)
                return null;
            var constructor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).Last();
            return constructor.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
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

        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            DependencyResolver.SetResolver(kernel.Get, type => new[] { kernel.Get(type) }.Where(s => s != null));
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    public class NinjectHttpModule : IHttpModule
    {
        /// <summary>
        /// Init does nothing in this stub, so no request hooks are set up.
        /// </summary>
        public void Init(HttpApplication application) { }

        public void Dispose() { }
    }

    public class OnePerRequestHttpModule : NinjectHttpModule { }

    public class HttpApplicationInitializationHttpModule : NinjectHttpModule { }
}
