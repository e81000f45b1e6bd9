/*
 * Base for building a U from a descriptor T. Subclasses map T to an assembly path and a type name,
 * and the helpers load that assembly and create the type through its parameterless constructor.
 */
using System;
using System.Reflection;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public abstract class AB_InterfaceActivator<T,U>
    {
        public abstract U CreateInstanceOfInterfaceFrom(T obj);

        protected virtual Assembly LoadDLL(string path)
        {
            return Assembly.LoadFrom(path);
        }

        protected virtual object GetTypeInstanceFromDLL(Assembly assembly, string typeName)
        {
            return Activator.CreateInstance(assembly.GetType(typeName));
        }
    }
}
