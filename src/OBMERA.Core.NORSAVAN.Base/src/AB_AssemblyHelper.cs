/*
 * Resolves a type from an assembly name and a full class name, given either directly or read from
 * two configuration keys. It then creates an instance through Activator, passing the constructor
 * arguments. Each lookup returns null when the assembly, a configuration value or the type is not
 * found. The instance helpers pass that null back rather than throwing.
 */
#region Imports

using System;
using System.Linq;
using System.Reflection;
using OBMERA.Core.NORSAVAN.DataController;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	public static class AB_AssemblyHelper
	{
		public static Type am_GetType(string assemblyName, string className)
		{
			Assembly loadedAssembly = AB_LoggerFactory.am_GetAssembly(assemblyName);
			if (loadedAssembly == null)
				return null;

			// Matches on FullName, so className must include the namespace, e.g. "Ns.Sub.MyClass";
			// a bare "MyClass" finds nothing.
			Type type = loadedAssembly.GetTypes().FirstOrDefault(o => o.FullName == className);
			return type;
		}

		public static T am_CreateInstance<T>(this Type classType, params object[] parameters) where T : class
		{
			// Activator picks the constructor that matches the argument types; the as T cast turns
			// an instance of the wrong type into null.
			return Activator.CreateInstance(classType, parameters) as T;
		}

		public static T am_CreateInstance<T>(string assemblyName, string className, params object[] parameters) where T : class
		{
			Type type = am_GetType(assemblyName, className);
			if (type == null) return default(T);

			return am_CreateInstance<T>(type, parameters);
		}

		public static T am_CreateInstanceFromConfigKeys<T>(string assemblyNameKey, string classNameKey,
			params object[] parameters) where T : class
		{
			Type type = am_GetAssemblyTypeFromConfig(assemblyNameKey, classNameKey);
			if (type == null) return default(T);

			return am_CreateInstance<T>(type, parameters);
		}

		public static Type am_GetAssemblyTypeFromConfig(string assemblyConfigKey, string classConfigKey)
		{
			string assemblyName = AB_DataPropertyController.am_GetConfigurationValue(assemblyConfigKey);
			string className = AB_DataPropertyController.am_GetConfigurationValue(classConfigKey);

			if (string.IsNullOrWhiteSpace(assemblyName)) return null;
			if (string.IsNullOrWhiteSpace(className)) return null;

			Type type = am_GetType(assemblyName, className);

			return type;
		}
	}
}
