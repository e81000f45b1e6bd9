/*
 * Rewrites reference HintPath values in project files so that they point at the Debug or Release
 * folder for the chosen configuration, saving a file only when something changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace OBMERA.CF.BuildTool {
    public static class XMLManager {
        public static void ChangeReferences(List<string> filesToBeProcessed, BuildConfiguration buildConfiguration) {
            foreach (var item in filesToBeProcessed) {
                bool changed = false;
                // Solution files are skipped, because only project XML holds HintPath elements.
                if (!(item.EndsWith(".sln"))) {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver set, external resources referenced by the XML are not
                    // fetched while loading.
                    doc.XmlResolver = null;
                    doc.Load(item);

                    // Selects elements three levels below the root, such as Project, then
                    // ItemGroup, then Reference, then HintPath; a HintPath nested deeper or
                    // shallower is not seen.
                    foreach (XmlNode node in doc.DocumentElement.SelectNodes("./*/*/*")) {
                        if (node.Name == "HintPath") {
                            if (buildConfiguration == BuildConfiguration.Debug && node.InnerText.Contains("\\Release\\")) {

                                // Replace changes every occurrence, so "..\bin\Release\Lib.dll"
                                // with Debug becomes "..\bin\Debug\Lib.dll".
                                node.InnerText = node.InnerText.Replace("\\Release\\", "\\Debug\\");
                                changed = true;

                            } else if (buildConfiguration == BuildConfiguration.Release && node.InnerText.Contains("\\Debug\\")) {

                                node.InnerText = node.InnerText.Replace("\\Debug\\", "\\Release\\");
                                changed = true;
                            }
                        }
                    }
                    if (changed) { doc.Save(item); }
                }
            }
        }

    }
}
