using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace OBMERA.CF.BuildPathModifier
{
	public class AB_BuildPathOperations
	{
		/// <summary>
		/// Probes a given path for projects and builds a list of the found items
		/// </summary>
		/// <param name="pathToProbe">The path to search for projects in. The search will be recursive, so any sub-folders will also be searched</param>
		/// <returns>List of found items; all XML parsing and modification can be handled via this list, so do not delete at run-time</returns>
		public static ObservableCollection<AB_Item> am_ProbePathForProjects(string pathToProbe, out bool IsRelease)
		{
			IsRelease = false;
			bool haveLoadedConfigForProjects = false;

			// Grab all .csproj files in the supplied directory and sub-directories
			var files = Directory.GetFiles(pathToProbe, "*.csproj", SearchOption.AllDirectories);

			// Create a place for the list
			var Items = new ObservableCollection<AB_Item>();

			// Loop through the given files
			foreach (string fileName in files)
			{
				// First, grab the name of the project
				string[] nameArray = fileName.Split('\\', Path.DirectorySeparatorChar);
				var item = new AB_Item
				{
					Name = nameArray[nameArray.Length - 1],
					Path = fileName
				};
				item.PathOnly = fileName.Replace(item.Name, "");

				// Load the XML file for parsing, grab build path, and assembly name/type
				var csproj = XDocument.Load(fileName);
				item.ProjectXml = csproj;

				IEnumerable<XElement> elements = csproj.Root.Elements("{http://schemas.microsoft.com/developer/msbuild/2003}PropertyGroup");
				if (elements != null)
				{
					// If we haven't loaded a configuration for projects...
					if (!haveLoadedConfigForProjects)
					{
						// Find the project configuration type (Release vs Debug) and assume all projects are this config
						foreach (var pgElement in elements)
						{
							XElement el = pgElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}Configuration");
							if (el != null)
							{
								if (el.Value == "Release")
								{
									IsRelease = true;
								}
								else
								{
									IsRelease = false;
								}

								break;
							}
						}

						haveLoadedConfigForProjects = true;
					}

					// Get other information
					foreach (var pgElement in elements)
					{
						// First get the assembly name
						var asmElement = pgElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}AssemblyName");
						if (asmElement != null)
						{
							item.AssemblyName = asmElement.Value;
						}

						// Next, check if this is a service program and get its type
						var svcElement = pgElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}ProjectTypeGuids");
						if (svcElement != null)
						{
							// Make sure this is a web project
							if (pgElement.Value.Contains("349c5851-65df-11da-9384-00065b846f21"))
							{
								item.ProjectType = AB_ItemType.Web;
								item.IsCheckBoxEnabled = false;
								item.ModifyBuildPath = false;
								break;
							}
						}

						svcElement = pgElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}OutputType");
						if (svcElement != null)
						{
							if (svcElement.Value == "Exe")
							{
								item.ProjectType = AB_ItemType.Console;
								item.IsCheckBoxEnabled = false;
								item.ModifyBuildPath = false;
								if (fileName.Contains("LAX"))
								{
									item.IsLaxServiceAgentHost = true;
								}
								break;
							}
							else if (svcElement.Value == "WinExe")
							{
								item.ProjectType = AB_ItemType.WinExe;
								break;
							}
							else if (svcElement.Value == "Library")
							{
								item.ProjectType = AB_ItemType.Library;
								break;
							}
							else
							{
								break;
							}
						}
					}
				}

				Items.Add(item);
			}

			return Items;
		}

		/// <summary>
		/// Loops through the supplied items and updates the build folder path in each .csproj
		/// </summary>
		/// <param name="Items">List of items to update</param>
		/// <param name="PathForDebug">New path for debug folder</param>
		/// <param name="PathForRelease">New path for release folder</param>
		/// <param name="IsRelease">Whether or not to set Debug or Release</param>
		public static void am_UpdateBuildFoldersAndFixHintPaths(IList<AB_Item> Items, string PathForDebug, string PathForRelease, bool IsRelease)
		{
			// First pass: Modify build paths in project
			var ModifiedNamesAndPaths = new Dictionary<string, AB_Item>();
			foreach (var item in Items)
			{
				// Don't modify the item's path if the user doesn't want us to
				if (!item.ModifyBuildPath)
				{
					continue;
				}

				// In order to fix hint paths, keep track of the item
				if (!ModifiedNamesAndPaths.ContainsKey(item.AssemblyName))
				{
					ModifiedNamesAndPaths.Add(item.AssemblyName, item);
				}
	
				string RelativeDebugPath = _CreateRelativePath(item.PathOnly, PathForDebug);
				string RelativeReleasePath = _CreateRelativePath(item.PathOnly, PathForRelease);

				// .csproj files have PropertyGroups, under which OutputPath is set for each build type by a Condition we need to parse
				IEnumerable<XElement> pgElements = item.ProjectXml.Root.Elements("{http://schemas.microsoft.com/developer/msbuild/2003}PropertyGroup");
				if (pgElements != null)
				{
					// Set the default configuration
					foreach(var pgElement in pgElements)
					{
						XElement configElement = pgElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}Configuration");
						if (configElement != null)
						{
							if (IsRelease)
							{
								configElement.Value = "Release";
							}
							else
							{
								configElement.Value = "Debug";
							}
							break;
						}
					}

					// Then go through and set the Output Paths
					foreach (var pgElement in pgElements)
					{
						var conditionAtt = pgElement.Attribute("Condition");
						if (conditionAtt != null && !string.IsNullOrEmpty(conditionAtt.Value) && conditionAtt.Value.Contains("$(Configuration)|$(Platform)"))
						{
							// Set a new output path for debug configurations
							if (conditionAtt.Value.Contains("Debug"))
							{
								_SetOutputPath(pgElement, RelativeDebugPath);
							}
							// Set a new output path for release configurations
							else if (conditionAtt.Value.Contains("Release"))
							{
								_SetOutputPath(pgElement, RelativeReleasePath);
							}
						}
					}
				}
			}

			// Second pass: Modify build references in projects
			foreach (var item in Items)
			{
				var csproj = item.ProjectXml;
				IEnumerable<XElement> pgElements = csproj.Root.Elements("{http://schemas.microsoft.com/developer/msbuild/2003}PropertyGroup");
				if (pgElements != null)
				{
					// Set the default configuration
					foreach (var pgElement in pgElements)
					{
						XElement configElement = pgElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}Configuration");
						if (configElement != null)
						{
							if (IsRelease)
							{
								configElement.Value = "Release";
							}
							else
							{
								configElement.Value = "Debug";
							}
							break;
						}
					}
				}

				IEnumerable<XElement> igElements = csproj.Root.Elements("{http://schemas.microsoft.com/developer/msbuild/2003}ItemGroup");
				if (igElements != null)
				{
					foreach (var igElement in igElements)
					{
						IEnumerable<XElement> refElements = igElement.Elements("{http://schemas.microsoft.com/developer/msbuild/2003}Reference");
						if (refElements != null)
						{
							foreach (var refElement in refElements)
							{
								string refName = refElement.Attribute("Include").Value.Split(',')[0].Trim();
								if (ModifiedNamesAndPaths.ContainsKey(refName))
								{
									// Change the Hint-path to exist within the new bin folder path
									var hintElement = refElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}HintPath");
									if (hintElement != null)
									{
										string activeRelativeOutputPath;
										if (IsRelease)
										{
											activeRelativeOutputPath = _CreateRelativePath(item.PathOnly, PathForRelease);
										}
										else
										{
											activeRelativeOutputPath = _CreateRelativePath(item.PathOnly, PathForDebug);
										}

										// Make sure path ends with a '\'
										if (activeRelativeOutputPath[activeRelativeOutputPath.Length - 1] != '\\')
										{
											activeRelativeOutputPath += '\\';
										}

										// Get just the file-name + extension of what will be the new Reference (described by HintPath element in csproj)
										string[] hintPathTokens = hintElement.Value.Split('\\');
										string refHintPathOnlyFileNameAndExtension = hintPathTokens[hintPathTokens.Length - 1];

										hintElement.Value = activeRelativeOutputPath + refHintPathOnlyFileNameAndExtension;
									}
								}
							}
						}
					}
				}

				if (item.IsProjectXmlModified)
				{
					csproj.Save(item.Path);
				}
			}
		}
		
		/// <summary>
		/// Creates a path to the given folder relative to the project's folder
		/// </summary>
		/// <param name="mainDirPath">Project directory (The main csproj folder)</param>
		/// <param name="absoluteFilePath">Absolute path of the target folder</param>
		private static string _CreateRelativePath(string mainDirPath, string absoluteFilePath)
		{
			string[] firstPathParts = mainDirPath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
			string[] secondPathParts = absoluteFilePath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);

			int sameCounter = 0;
			for (int i = 0; i < Math.Min(firstPathParts.Length, secondPathParts.Length); i++)
			{
				if (!firstPathParts[i].ToLower().Equals(secondPathParts[i].ToLower()))
				{
					break;
				}
				sameCounter++;
			}

			if (sameCounter == 0)
			{
				return absoluteFilePath;
			}

			string newPath = string.Empty;
			for (int i = sameCounter; i < firstPathParts.Length; i++)
			{
				if (i > sameCounter)
				{
					newPath += Path.DirectorySeparatorChar;
				}
				newPath += "..";
			}
			if (newPath.Length == 0)
			{
				newPath = ".";
			}

			for (int i = sameCounter; i < secondPathParts.Length; i++)
			{
				newPath += Path.DirectorySeparatorChar;
				newPath += secondPathParts[i];
			}

			if (newPath != null)
			{
				if (newPath.Length >= 1)
				{
					if (newPath[newPath.Length - 1] != '\\')
					{
						newPath += '\\';
					}
				}
			}

			return newPath;
		}

		private static void _SetOutputPath(XElement PropertyGroupElement, string newOutputPath)
		{
			XElement OutputPathElement = PropertyGroupElement.Element("{http://schemas.microsoft.com/developer/msbuild/2003}OutputPath");
			if (OutputPathElement != null)
			{
				OutputPathElement.Value = newOutputPath;
			}
		}
	}
}
