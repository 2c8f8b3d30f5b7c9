// Stand-in for WebActivatorEx, which no registry here serves: it runs the start and shutdown methods that it names.
using System;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class MethodAttribute : Attribute
    {
        readonly Type type;
        readonly string methodName;

        protected MethodAttribute(Type type, string methodName)
        {
            this.type = type;
            this.methodName = methodName;
        }

        public static void InvokeAll<T>() where T : MethodAttribute
        {
            // Only assemblies already loaded are scanned, and there is no Order sorting, unlike
            // WebActivatorEx.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                foreach (T attribute in assembly.GetCustomAttributes(typeof(T), false))
                    attribute.type.GetMethod(attribute.methodName).Invoke(null, null);
        }
    }

    public sealed class PreApplicationStartMethodAttribute : MethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public sealed class ApplicationShutdownMethodAttribute : MethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            MethodAttribute.InvokeAll<PreApplicationStartMethodAttribute>();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => MethodAttribute.InvokeAll<ApplicationShutdownMethodAttribute>();
        }
    }
}
