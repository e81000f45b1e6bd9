/*
 * Scans a folder tree for solution and project files, reduces it to the branches that lead to such
 * files, and renders it as WPF TreeViewItems with a checkbox per file. FileSystemScan must run
 * first. It scans, prunes empty branches, folds leaf folders into their parents, flattens the
 * visible files into linearFilesCollection and resets rootTVItemsLevel. RefreshTree then walks the
 * same DirectoryContent tree, putting top-level items into rootTVItemsLevel and linking each
 * FileContent to its checkbox, whose events go to the calling window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.BuildTool
{
    public class IOOperations
    {

        #region Private Members
        DirectoryContent rootDir;

        DirectoryInfo chosenDir;

        /// <summary>
        /// Filled together by filter and consumed by performDeletion; DirectoryContent serves here
        /// only as a plain list of nodes.
        /// </summary>
        DirectoryContent patentDirContenttoDeleteFrom;
        DirectoryContent dirContentToDelete;

        List<DirectoryContent> toDeleteandReplace;

        /// <summary>
        /// Every file shown in the tree, in depth-first order, rebuilt on each scan.
        /// </summary>
        public List<FileContent> linearFilesCollection;

        #region Treeview generation globals
        TreeViewItem currenttvItem;

        Window caller;

        /// <summary>
        /// Top-level tree items; null until FileSystemScan first runs, so RefreshTree with a null
        /// parent item needs a scan before it.
        /// </summary>
        public List<TreeViewItem> rootTVItemsLevel;
        #endregion

        #endregion

        #region Contructors

        /// <summary>
        /// Private so that every instance has a caller window, which RefreshTree casts to Window4
        /// when wiring checkboxes.
        /// </summary>
        private IOOperations()
        {
        }
        public IOOperations(Window caller)
        {
            this.caller = caller;
        }
        #endregion

        #region Public Methods

        public DirectoryContent FileSystemScan(string selectedPath)
        {
            chosenDir = new DirectoryInfo(selectedPath);
            linearFilesCollection = new List<FileContent>();
            rootDir = new DirectoryContent();

            // scan keeps only folders with a project or solution file somewhere below them, so
            // most empty branches are gone before filter runs.
            scan(chosenDir, rootDir);

            //perform second filter on the tree. Remove any directory branches and leaves that are empty
            dirContentToDelete = new DirectoryContent();
            patentDirContenttoDeleteFrom = new DirectoryContent();

            filter(rootDir);

            // Removal waits until filter has finished, because filter is still enumerating the
            // Dirs collections, and changing a collection during its foreach throws.
            performDeletion();


            //Simplify the tree. 
            //Move up any file leaves that are sole occupants of a dir
            rearrangeFileContent(rootDir);

            //Linearize the collection of files; this is for convenience
            sortLinearFilesCollection(rootDir);

            toDeleteandReplace = new List<DirectoryContent>();


            //This list is the root of the treeview. The tree is calculated from root of the directory (level 0)
            this.rootTVItemsLevel = new List<TreeViewItem>();

            

            return rootDir;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Post-order: children are judged before their parent, so a folder with no files whose
        /// subfolders are all already marked is marked too, and whole empty chains go. Example: A
        /// contains only B, and B is empty; B is marked first, then A has zero unmarked subfolders
        /// and no files, so A is marked as well.
        /// </summary>
        private void filter(DirectoryContent rootDirContent)
        {
            foreach (DirectoryContent currDirCont in rootDirContent.Dirs)
            {
                this.filter(currDirCont);
                if (currDirCont.Dirs.Count(d => !dirContentToDelete.Contains(d)) == 0 && currDirCont.files.Count() == 0)
                {
                    dirContentToDelete.Add(currDirCont);
                    patentDirContenttoDeleteFrom.Add(rootDirContent);
                }
            }
        }

        /// <summary>
        /// Removes every marked folder from every recorded parent that contains it; Contains
        /// compares by reference because DirectoryContent does not override equality.
        /// </summary>
        private void performDeletion()
        {
            foreach (DirectoryContent parentDir in patentDirContenttoDeleteFrom)
            {
                foreach (DirectoryContent dirToDelete in dirContentToDelete)
                {
                    if (parentDir.Dirs.Contains(dirToDelete))
                    {
                        parentDir.Dirs.Remove(dirToDelete);
                    }
                }
            }
        }

        /// <summary>
        /// Post-order: each child with no subfolders has its files copied into this folder and is
        /// hidden, though it stays in Dirs. Example: root holds folder A with only A.sln;
        /// afterwards root.files has A.sln and A is skipped by RefreshTree and
        /// sortLinearFilesCollection. A folder with a hidden child still counts that child, so that
        /// folder is not folded itself.
        /// </summary>
        private void rearrangeFileContent(DirectoryContent parentContent)
        {
            if (parentContent.Dirs.Count != 0)
            {
                foreach (DirectoryContent currDirContent in parentContent.Dirs)
                {
                    this.rearrangeFileContent(currDirContent);
                }
            }

            foreach (DirectoryContent childCont in parentContent.Dirs)
            {
                if (childCont.Dirs.Count() == 0)
                {
                    foreach (FileContent fileCont in childCont.files)
                    {
                        parentContent.files.Add(fileCont);
                    }
                    childCont.ShowInTree = false;

                }
            }
        }


        /// <summary>
        /// Collects .sln, .vbproj and .csproj files either directly in the folder or in all of its
        /// descendants.
        /// </summary>
        private List<FileInfo> getListofprojects(DirectoryInfo dirToSearch, bool searchAllLevels)
        {
            if (!searchAllLevels)
            {
                List<FileInfo> patternMatchingFiles = dirToSearch.GetFiles("*.sln", SearchOption.TopDirectoryOnly).ToList();
                patternMatchingFiles.AddRange(dirToSearch.GetFiles("*.vbproj", SearchOption.TopDirectoryOnly).ToList());
                patternMatchingFiles.AddRange(dirToSearch.GetFiles("*.csproj", SearchOption.TopDirectoryOnly).ToList());

                return patternMatchingFiles;
            }

            else
            {
                List<FileInfo> patternMatchingFiles = dirToSearch.GetFiles("*.sln", SearchOption.AllDirectories).ToList();
                patternMatchingFiles.AddRange(dirToSearch.GetFiles("*.vbproj", SearchOption.AllDirectories).ToList());
                patternMatchingFiles.AddRange(dirToSearch.GetFiles("*.csproj", SearchOption.AllDirectories).ToList());

                return patternMatchingFiles;
            }


        }


        private void scan(DirectoryInfo currentdInfo, DirectoryContent currentDirContent)
        {

            foreach (DirectoryInfo currDirInfo in currentdInfo.GetDirectories())
            {
                // Folders skipped by name: .git exactly, packages and NuGetPackages in any case,
                // and names starting with the three application prefixes, compared
                // case-sensitively.
                if (currDirInfo.Name.Equals(".git"))
                {
                    continue;
                }
                if (currDirInfo.Name.Equals("packages", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }
                if (currDirInfo.Name.Equals("NuGetPackages", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }
                if (currDirInfo.Name.StartsWith("WpfApplication"))
                {
                    continue;
                }
                if (currDirInfo.Name.StartsWith("MvcApplication"))
                {
                    continue;
                }
                if (currDirInfo.Name.StartsWith("SilverlightApplication"))
                {
                    continue;
                }
                // Existence test: the folder is skipped unless some solution or project file lies
                // anywhere beneath it; the whole subtree is searched again at every level of the
                // recursion.
                if (this.getListofprojects(currDirInfo, true).Count == 0)
                {
                    continue;
                }

                DirectoryContent dirCont = new DirectoryContent();
                dirCont.directoryInfo = currDirInfo;

                {
                    currentDirContent.Dirs.Add(dirCont);
                    this.scan(currDirInfo, dirCont);
                }
            }

            foreach (FileInfo currFileInfo in currentdInfo.GetFiles())
            {
                // The extension match is exact and case-sensitive, so App.CSPROJ, for example, is
                // not listed.
                if(currFileInfo.Extension == ".csproj" || currFileInfo.Extension == ".vbproj" ||currFileInfo.Extension == ".sln")
                {
                    FileContent fileCont = new FileContent();
                    fileCont.fileInfo = currFileInfo;
                    currentDirContent.files.Add(fileCont);
                }
            }
        }

        /// <summary>
        /// Recursive: this folder's files become checkbox items first, then each visible subfolder
        /// becomes a header item that a recursive call fills. A null rootTreeViewItem means the top
        /// level, where items go into rootTVItemsLevel.
        /// </summary>
        public void RefreshTree(DirectoryContent rootDirContent, TreeViewItem rootTreeViewItem)
        {
            foreach (FileContent fileCont in rootDirContent.files)
            {
                //populate the  the TreeViewItem with FileContent
                this.currenttvItem = new TreeViewItem();

                //Add a checkbox. Don't build the sln if unchecked
                CheckBox cb = new CheckBox();

                var cbtb = new TextBlock();
                cbtb.Foreground = System.Windows.Media.Brushes.Black;
                cbtb.Text = fileCont.fileInfo.Name;
                cb.Content = cbtb;
                // Every project starts checked.
                cb.IsChecked = true;
                
                // Links the file record to its checkbox, so code holding linearFilesCollection can
                // read what the user selected.
                fileCont.cb = cb;
                // The caller must be a Window4, or this cast throws.
                cb.Checked +=((Window4)caller).OnProjectCheckBoxCheckChanged;
                cb.Unchecked += ((Window4)caller).OnProjectCheckBoxCheckChanged;


                currenttvItem.Header = cb;

                //append to whatever tree item this file belongs to
                if (rootTreeViewItem != null)
                    rootTreeViewItem.Items.Add(this.currenttvItem);
                else
                    this.rootTVItemsLevel.Add(this.currenttvItem);
            }

            foreach (DirectoryContent dirCont in rootDirContent.Dirs)
            {
                // Hidden folders are skipped because rearrangeFileContent already copied their
                // files into this folder's own items.
                if (dirCont.ShowInTree)
                {
                    this.currenttvItem = new TreeViewItem();
                    //populate the  the TreeViewItem with DirectoryContent
                    this.currenttvItem.Header = dirCont.directoryInfo.Name;

                    //append to whatever tree item this file belongs to
                    if (rootTreeViewItem != null)
                    {
                        rootTreeViewItem.Items.Add(this.currenttvItem);
                        this.RefreshTree(dirCont, this.currenttvItem);
                    }
                    else
                    {
                        this.rootTVItemsLevel.Add(this.currenttvItem);
                        this.RefreshTree(dirCont, this.currenttvItem);
                    }
                }

            }
        }

        /// <summary>
        /// Depth-first: a folder's own files come before those of its visible subfolders; hidden
        /// folders are skipped because their files are already in the parent, so no file is added
        /// twice.
        /// </summary>
        private void sortLinearFilesCollection(DirectoryContent rootDirContent)
        {
            foreach (FileContent fileCont in rootDirContent.files)
            {
                linearFilesCollection.Add(fileCont);
            }
            foreach (DirectoryContent dirCont in rootDirContent.Dirs)
            {
                if (dirCont.ShowInTree)
                {
                    this.sortLinearFilesCollection(dirCont);
                }
            }
        }
        #endregion

    }
    #region Common Data structures used
    /// <summary>
    /// A folder node whose children live in Dirs, which is created on first access; the node's own
    /// collection base is used only as a plain list in IOOperations.
    /// </summary>
    public class DirectoryContent : ObservableCollection<DirectoryContent>
    {
        public DirectoryInfo directoryInfo;
        DirectoryContent dirs;
        public DirectoryContent Dirs
        {
            get
            {
                if (dirs == null)
                {
                    dirs = new DirectoryContent();
                }
                return dirs;
            }
        }

        /// <summary>
        /// Cleared by rearrangeFileContent once the folder's files have been copied into its
        /// parent.
        /// </summary>
        public Boolean ShowInTree = true;

        public Files files = new Files();

    }

    public class Files : ObservableCollection<FileContent> { }

    public class FileContent
    {
        public FileInfo fileInfo;
        public CheckBox cb;
    } 
    #endregion

}
