/*
 * Converts explorer attribute objects to and from text. Serialization writes JSON by default, or
 * XML on request. Deserialization looks at the first character of the stored text to pick JSON or
 * XML, and returns a fresh default object for blank input. The string-keyed entry point first
 * tries an explicitly named type, optionally from an assembly loaded by path, and otherwise maps
 * the explorer component name to one of the attribute classes, with unknown names falling back to
 * AB_CustomExplorerAttributes. Failures while resolving or parsing the named type are logged and
 * lead to the name-based mapping.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    public class AB_ModuleExtensions
    {
        public enum Format
        {
            JSON,
            XML
        }

        /// <summary>
        /// This method serializes the given attributes into a string.
        /// </summary>
        public static string am_Serialize<T>(T attributes)
        {
            // The generic overload always writes JSON; callers wanting XML must use the overload
            // that takes a Format.
            const Format format = Format.JSON;
            return am_Serialize(attributes as object, format);
        }

        public static string am_Serialize(object attributes, Format format)
        {
            switch (format)
            {
                case Format.JSON:
                    return JsonConvert.SerializeObject(attributes);
                case Format.XML:
                    // The serializer is built from the runtime type, so a subclass passed as its
                    // base still writes its own properties; a null argument throws here, whereas
                    // the JSON branch writes the text null.
                    var serializer = new XmlSerializer(attributes.GetType());
                    var writer = new StringWriter();
                    serializer.Serialize(writer, attributes);
                    return writer.ToString();
                default:
                    // Reached only for Format values outside the two named members, such as an
                    // integer cast to the enum.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Requires a reference type with a public parameterless constructor, which the Activator
        /// fallback for blank input relies on.
        /// </summary>
        public static T am_Deserialize<T>(string moduleExplorerExtension) where T : class, new()
        {
            return am_Deserialize(typeof(T), moduleExplorerExtension) as T;
        }

        public static object am_Deserialize(Type T, string moduleExplorerExtension) {
            // Null, empty or whitespace-only text yields a new instance with all properties at
            // their defaults instead of an error.
            if (string.IsNullOrWhiteSpace(moduleExplorerExtension))
                return Activator.CreateInstance(T);
            // Format is chosen by the very first character, with no trimming: "{...}" is JSON,
            // "<...>" is XML, and " {...}" or any other start throws ArgumentException.
            if (moduleExplorerExtension.StartsWith("{"))
            {
                return JsonConvert.DeserializeObject(
                                  moduleExplorerExtension,
                                  T,
                                  new JsonSerializerSettings{
                                     Error = handleJsonSerializerError
                                  });
            }
            if (moduleExplorerExtension.StartsWith("<"))
            {
                var xmlserializer = new XmlSerializer(T);
                var sr = new StringReader(moduleExplorerExtension);
                return xmlserializer.Deserialize(sr);
            }
            throw new ArgumentException("Unrecognized Format","moduleExplorerExtension");
        }

        /// <summary>
        /// Logs the JSON error and rethrows it, so any malformed or mismatched member aborts the
        /// whole deserialization rather than being skipped.
        /// </summary>
        private static void handleJsonSerializerError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
        {
            AB_LoggerFactory.am_GetLogger().am_WriteLog(nameof(AB_ModuleExtensions), AB_LogLevel.Error, "am_Deserialize", e.ErrorContext.Error.Message);
            throw e.ErrorContext.Error;
        }

        public static object am_Deserialize(string explorerComponent, string moduleExplorerExtension, string attributeTypeNamespace = null, string attributeTypeAssemblyPath=null)
        {
            // A blank component name returns null even when a type name is supplied, so the
            // explicit type is never tried.
            if (string.IsNullOrWhiteSpace(explorerComponent))
                return null;

            // if type namespace is specified, attempt the deserialization using the specified namespace first, 
            if (!string.IsNullOrWhiteSpace(attributeTypeNamespace))
            {
                try
                {
                    Assembly assemblyRef = null;
                    Type attributesType = null;

                    // if file path is specified, attempt to load the dll,
                    if (!string.IsNullOrWhiteSpace(attributeTypeAssemblyPath))
                    {
                        // First tries only the file-name part, which LoadFrom resolves against the
                        // current directory; e.g. plugins/Ext.dll is tried as Ext.dll, then by the
                        // full path below.
                        var assemblyPath = Path.GetFileName(attributeTypeAssemblyPath);
                        try
                        {
                            assemblyRef = Assembly.LoadFrom(assemblyPath);
                        }
                        catch (Exception e)
                        {
                            AB_LoggerFactory.am_GetLogger().am_WriteLog(nameof(AB_ModuleExtensions), AB_LogLevel.Warn, "am_Deserialize", "Failed to load " + assemblyPath + " " + e.Message);
                        }

                        if (assemblyRef == null)
                        {
                            try
                            {
                                assemblyRef = Assembly.LoadFrom(attributeTypeAssemblyPath);
                            }
                            catch (Exception ee)
                            {
                                AB_LoggerFactory.am_GetLogger().am_WriteLog(nameof(AB_ModuleExtensions), AB_LogLevel.Warn, "am_Deserialize", "Failed to load " + attributeTypeAssemblyPath + " " + ee.Message);
                            }
                        }
                    }

                    if (assemblyRef != null)
                    {
                        try
                        {
                            // With throwOnError true a missing type raises an exception that is
                            // logged here, leaving attributesType null.
                            attributesType = assemblyRef.GetType(attributeTypeNamespace, throwOnError: true);
                        }
                        catch (Exception e)
                        {
                            AB_LoggerFactory.am_GetLogger().am_WriteLog(nameof(AB_ModuleExtensions), AB_LogLevel.Warn, "am_Deserialize", "Failed to load " + attributeTypeNamespace + " from " + assemblyRef.FullName + " (" + assemblyRef.CodeBase + "): " + e.Message);
                        }
                    }
                    else
                    {
                        try
                        {
                            // Without a loaded assembly, including when both load attempts failed,
                            // the name is resolved with Type.GetType, which needs an
                            // assembly-qualified name for types outside the calling assembly and
                            // the core library.
                            attributesType = Type.GetType(attributeTypeNamespace, throwOnError: true);
                        }
                        catch (Exception e)
                        {
                            AB_LoggerFactory.am_GetLogger().am_WriteLog(nameof(AB_ModuleExtensions), AB_LogLevel.Warn, "am_Deserialize", "Failed to load " + attributeTypeNamespace + " from executing assembly: " + e.Message);
                        }
                    }

                    if(attributesType != null)
                    {
                        // use the typed deserializer
                        return am_Deserialize(attributesType, moduleExplorerExtension);
                    }
                }
                catch(Exception e)
                {
                    // Any exception from the typed attempt, including a parse failure in the call
                    // above, is logged and control falls through to the name-based mapping, which
                    // parses the same text again.
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(nameof(AB_ModuleExtensions), AB_LogLevel.Error, "am_Deserialize", "Failed to load and parse " + attributeTypeNamespace + ": " + e.Message);
                }
            }

            // Matching is case-insensitive via ToUpper, and several aliases share one class; e.g.
            // "ab_newsexplorer" becomes "AB_NEWSEXPLORER" and yields AB_ListingExplorerAttributes.
            switch (explorerComponent.ToUpper())
            {
                case "AB_STATICWEBCONTENT":
                    return am_Deserialize<AB_StaticWebContentAttributes>(moduleExplorerExtension);
                case "SB_WEBI":
                case "AB_WEBPAGEEXPLORER":
                    return am_Deserialize<AB_WebPageExplorerAttributes>(moduleExplorerExtension);
                case "AB_PDFEXPLORER":
                    return am_Deserialize<AB_PDFExplorerAttributes>(moduleExplorerExtension);
                case "SB_E":
                case "AB_MODULEEXPLORERBASE":
                    return am_Deserialize<AB_ModuleExplorerBaseAttribues>(moduleExplorerExtension);
                case "SB_NLKEXP":
                case "SB_DRABEVIKEXPLORER":
                case "AB_DRABEVIKEXPLORER":
                    return am_Deserialize<AB_DrabeVikExplorerAttributes>(moduleExplorerExtension);
                case "AB_PROPERTYTABLEEXPLORER":
                    return am_Deserialize<AB_PropertyTableExplorerAttributes>(moduleExplorerExtension);
                case "AB_NEWSLETTEREXPLORER":
                case "AB_NEWSEXPLORER":
                case "AB_EVENTSEXPLORER":
                    return am_Deserialize<AB_ListingExplorerAttributes>(moduleExplorerExtension);
                case "AB_MEDIALIBRARYEXPLORER":
                    return am_Deserialize<AB_MediaLibraryExplorerAttributes>(moduleExplorerExtension);
                case "AB_WEBSITEPAGESEXPLORER":
                    return am_Deserialize<AB_WebsitePagesExplorerAttributes>(moduleExplorerExtension);
                case "AB_USERSEXPLORER":
                    return am_Deserialize<AB_UsersExplorerAttributes>(moduleExplorerExtension);
                case "AB_MODULEPARAMETERS":
                    return am_Deserialize<AB_ModuleParametersAttributes>(moduleExplorerExtension);
                default:
                    // Any unmatched component name, e.g. "MyReport", is read as
                    // AB_CustomExplorerAttributes.
                    return am_Deserialize<AB_CustomExplorerAttributes>(moduleExplorerExtension);
            }
        }
    }
}
