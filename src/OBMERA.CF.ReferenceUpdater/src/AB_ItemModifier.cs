/*
 * Applies the rewrites to a single file per call; the window calls one static method for each
 * checked item. Config files are handled as plain text: a marked known-types block is cut out, one
 * unsigned type name is replaced by its signed form, and a hard-coded install folder is replaced
 * by the folder read from the registry. Project files are parsed as MSBuild XML, and Reference
 * elements whose Include matches a map key are replaced by new elements carrying the mapped name.
 * Each method writes the file back only when something was flagged as changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using Microsoft.Win32;

namespace OBMERA.CF.ReferenceUpdater
{
    /// <summary>
    /// This class exposes static methods to perform its functions.
    /// </summary>
    public class AB_ItemModifier
    {
        public static void am_UpdateConfigFile(String configPath, Dictionary<String, AB_ReferenceMap> refMaps)
        {
            // Do nothing with undefined paths.
            if (!File.Exists(configPath))
                return;

            Boolean doAnyChanges = false;

            String content = File.ReadAllText(configPath);

            // Remove the Known Types
            int startOfKnownTypes = content.IndexOf(@"<!-- OBMERA_Tag: This section contains our known types.");

            // The cut runs from the marker comment to the end of the first closing serialization
            // tag in the file; e.g. a marker at index 100 and the tag at index 400 remove 400 -
            // 100 + 31 = 331 characters, 31 being the closing tag's length.
            if (startOfKnownTypes != -1)
            {
                int endOfKnownTypes = content.IndexOf(@"</system.runtime.serialization>");

                if (endOfKnownTypes != -1)
                {
                    content = content.Remove(startOfKnownTypes, endOfKnownTypes - startOfKnownTypes + @"</system.runtime.serialization>".Length);
                    doAnyChanges = true;
                }
            }

            // Only this one assembly-qualified name with a null token is rewritten; other type
            // names in the file stay as they are.
            if(content.Contains(@"OBMERA.Core.NORSAVAN.DataController, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"))
            {
                content = content.Replace(@"OBMERA.Core.NORSAVAN.DataController, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"OBMERA.Core.NORSAVAN.DataController, Version=1.0.0.0, Culture=neutral, PublicKeyToken=a051f91c03e970af");
                doAnyChanges = true;
            }

            // Cleanup reference to NORSAVAN folder...
            String norsavanPath = null;

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one; a 64-bit process reads
            // the Wow6432Node view, where 32-bit registrations appear, so both branches reach the
            // same registration.
            if (IntPtr.Size == 4)
            {
                // 32-bit code
                using (var localMachine = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\Accelerator For .Net"))
                if (localMachine != null)
                {
                    // GetValue with an empty name reads the key's default value.
                    norsavanPath = (String)localMachine.GetValue("");
                }
            }
            else
            {
                // 64-bit code
                using (var localMachine = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\.NETFramework\AssemblyFolders\Accelerator For .Net"))
                if (localMachine != null)
                {
                    norsavanPath = (String)localMachine.GetValue("");
                }
            }

            // The replacement runs whenever the registered folder exists, and doAnyChanges is set
            // even if the old path never occurs, so such config files are still written back.
            if (!String.IsNullOrEmpty(norsavanPath) && Directory.Exists(norsavanPath))
            {
                content = content.Replace(@"C:\Program Files\Accelerator for .NET\Core\NORSAVAN\", norsavanPath);
                doAnyChanges = true;
            }

            
            // Nothing is written when no step flagged a change, so unchanged files keep their
            // timestamp.
            if (doAnyChanges)
                File.WriteAllText(configPath, content);
            
        }

        /// <summary>
        /// Reads Include on every Reference in each ItemGroup; matched references are collected and
        /// swapped only after the loop over them ends, because removing or adding children while
        /// Elements() is being enumerated is not reliable.
        /// </summary>
        public static void am_UpdateProjectReferences(String projectPath, Dictionary<String, AB_ReferenceMap> refMaps)
        {
            // Do nothing with undefined paths.
            if (!File.Exists(projectPath))
                return;

            // Load project file XML
            XDocument doc = XDocument.Load(projectPath);

            Boolean doSave = false;

            // Iterate through all Item groups
            var itemGroups = doc.Root.Elements("{http://schemas.microsoft.com/developer/msbuild/2003}ItemGroup");

            if (itemGroups != null)
            {
                foreach (XElement itemGroup in itemGroups)
                {
                    // Need a list of both adding nodes and removing nodes
                    List<XElement> refsToAdd = new List<XElement>();
                    List<XElement> refsToRemove = new List<XElement>();

                    var references = itemGroup.Elements("{http://schemas.microsoft.com/developer/msbuild/2003}Reference");
                    if (references != null)
                    {
                        foreach (var reference in references)
                        {
                            AB_ReferenceMap map = null;

                            if (refMaps.TryGetValue(reference.Attribute("Include").Value, out map))
                            {
                                refsToRemove.Add(reference);

                                // The new element carries only the Include attribute; child
                                // elements of the old reference, such as a HintPath, are not
                                // copied to it.
                                XElement newRef = new XElement("{http://schemas.microsoft.com/developer/msbuild/2003}Reference");
                                newRef.SetAttributeValue("Include", map.ap_NewReferenceName);

                                refsToAdd.Add(newRef);
                            }
                        }
                    }

                    // Replaced references are appended at the end of the group rather than at
                    // their old positions. After the first ItemGroup with any match the loop
                    // breaks, so later ItemGroups in the same project are left as they are.
                    if (refsToAdd.Count > 0)
                    {
                        foreach (XElement refToRemove in refsToRemove)
                        {
                            refToRemove.Remove();
                        }

                        foreach (XElement refToAdd in refsToAdd)
                        {
                            itemGroup.Add(refToAdd);
                        }

                        doSave = true;
                        break;
                    }

                }
            }


            // The document was loaded without LoadOptions.PreserveWhitespace, so saving also
            // rewrites the file's indentation.
            if (doSave)
                doc.Save(projectPath);
        }
    }
}
