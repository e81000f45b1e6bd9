/*
 * Loads a named assembly, reads one of its embedded resources as bytes, loads those bytes as a
 * second assembly and creates an instance of a named class from it. Dynamic method calls and
 * property reads on this object are then forwarded to that instance by reflection over a named
 * interface type from the loaded assembly.
 */
using System;
using System.Dynamic;
using System.Reflection;
using System.IO;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// A weak COM reference implementation that supports COM projects preferring .NET 4.0 "No-PIA".
    /// </summary>
    public class AB_WeakCOMObjectReference : DynamicObject
    {
        private readonly Type _interfaceType;
        private readonly object _objectInstance;

        public AB_WeakCOMObjectReference(string assemblynameContainingType, string embeddedAssemblyName, string COMInterfaceName, string COMClassName)
        {
            Assembly myAssembly;
            myAssembly = Assembly.Load(assemblynameContainingType);
            byte[] data;
            using (Stream strm = myAssembly.GetManifestResourceStream(embeddedAssemblyName))
            {
                // If the resource name is not found in the assembly, the stream is null and the
                // constructor throws here.
                data = new byte[strm.Length];
                // read all the contents into the byte[] buffer
                strm.Read(data, 0, (int)strm.Length);
            }
            // load the library from the binary data
            Assembly loadedLibraryAssembly;
            loadedLibraryAssembly = Assembly.Load(data);
            _interfaceType = loadedLibraryAssembly.GetType(COMInterfaceName);
            Type calcType = loadedLibraryAssembly.GetType(COMClassName);
            _objectInstance = Activator.CreateInstance(calcType);
        }

        public Type ap_InterfaceType { get { return _interfaceType; } }

        public override bool TryInvokeMember(
        InvokeMemberBinder binder,
        object[] args,
        out object result)
        {
            try
            {
                // The method is looked up by the called name on the interface type, not on the
                // instance's class.
                object returnObj = _interfaceType.InvokeMember(binder.Name, BindingFlags.InvokeMethod, null, _objectInstance, args);
                result = returnObj;
                return true;
            }
            catch (TargetInvocationException)
            {
                // Exceptions thrown inside the invoked method reach the caller; any other failure
                // returns false, leaving the error to the dynamic binder.
                throw;
            }
            catch (Exception)
            {
                result = null;
                return false;
            }
        }

        public override bool TryGetMember(
        GetMemberBinder binder,
        out object result)
        {
            // handle property reference
            try
            {
                
                MemberInfo[] memberInfos = _interfaceType.GetMember(binder.Name);
                // Only the first member with that name is used; if it is not a property, the cast
                // gives null and the read fails into the catch.
                PropertyInfo propInfo = memberInfos[0] as PropertyInfo;
                result = propInfo.GetValue(_objectInstance, null); // take a chance and try to get value

                return true;
            }
            catch (Exception)
            {
                result = null;
                return false;
            }
        }
    }
}
