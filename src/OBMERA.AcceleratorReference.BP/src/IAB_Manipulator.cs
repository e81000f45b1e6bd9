using System.IO;
using System.Xml.Linq;

namespace OBMERA.AcceleratorReference.BP {
    /// <summary>
    /// Base interface for all project manipulators
    /// </summary>
    public interface IAB_Manipulator {
        /// <summary>
        /// A property for returns the file handle of the associated project.
        /// </summary>
        FileInfo ap_File        { get; }
        /// <summary>
        /// A property for getting the parsed XML representation of the project.
        /// </summary>
        XDocument ap_Project    { get; }
        /// <summary>
        /// Check if the project has a reference to a dll.
        /// </summary>
        /// <param name="dllName">The dll name.</param>
        /// <returns>Returns true it the project references dll informed.</returns>
        bool am_ContainsReference(string dllName);
        /// <summary>
        /// Update a reference to a dll.
        /// </summary>
        /// <param name="newFile">A FileInfo instance pointing to the new version of the file.</param>
        /// <param name="action">The action to be taken.</param>
        /// <param name="newDLLPublicKey">[Optional]No Description.</param>
        /// <param name="fullReference">[Optional]No Description.</param>
        void am_UpdateReference(FileInfo newFile, AB_CsprojManipulator.AB_UpdateAction action, string newDLLPublicKey = "null", string fullReference = "");
        /// <summary>
        /// Transport the changes made in memory to the file system.
        /// </summary>
        void am_SaveChangesToFile();
    }
}
