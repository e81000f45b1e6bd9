/*
 * Builds and checks the "Select Views" wizard step, which shows one tree per relationship of the
 * current relationship module, listing its views, its key maps and a dropdown option.
 * am_BeforeStepShown loads _relationships from the shared wizard object and must run before Next
 * or Back, since every other method reads that collection. On Next, IsValid checks the key
 * mappings and can trim them. The part then replaces the shared generation data's dropdown
 * relationships for the current parent module with one entry for each relationship flagged to link
 * in a dropdown. On Back, relationships that still have unmapped keys are dropped from the
 * collection instead.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.WizardShared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_SelectViewsWizardPart.xaml
    /// </summary>
    public partial class AB_SelectViewsWizardPart : AB_WizardPartBase
    {
        /// <summary>
        /// Identifier of the only step this part enrolls; am_EnrollWizardSteps registers it.
        /// </summary>
        public const string Step_ModuleDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_SelectViewsWizardPart.StartStep1";
        private static readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        private readonly AB_GenerationWizardShared _sharedObject;
        private ObservableCollection<AB_Relationship> _relationships;

        public AB_SelectViewsWizardPart() : this(null)
        { }

        public AB_SelectViewsWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            InitializeComponent();
            // The shared wizard object must be an AB_GenerationWizardShared; any other type makes
            // this cast throw.
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
            // Reloaded each time the step is shown, so trimming done by IsValid and
            // removeInvalidRelationships acts on whatever collection the shared object returns
            // here.
            _relationships = _sharedObject.am_GetRelationshipsForCurrentRelationshipModule();
            bindTreeView();
        }

        private void bindTreeView()
        {
            // Clearing first lets am_OnNextClick call this again after validation without
            // duplicating nodes.
            tvViews.Items.Clear();
            
            foreach(AB_Relationship rs in _relationships)
            {
                // Creating "Main Treeview" for Relationship
                TreeViewItem title = new TreeViewItem()
                {
                    Header = "Views",
                    IsExpanded = true
                };
                // The relationship node is headed by the child module name, and its first child is
                // the "Views" node, which the view loop below reaches through Items[0].
                TreeViewItem tvRelationShipTitle = new TreeViewItem()
                {
                    Header = rs.ChildModule.ModuleName
                };
                tvRelationShipTitle.Items.Add(title);
                tvRelationShipTitle.IsExpanded = true;


                // Each view gets its own node with an AB_ViewContent header that binds to the view
                // through DataContext.
                foreach (AB_GenerationModuleExplorerViewEntity viewType in rs.ViewsForSorting)
                {
                    // Creating "viewType Treeview" for Relationship
                    TreeViewItem tvViewName = new TreeViewItem()
                    {
                        IsExpanded = true,
                        Header = new AB_ViewContent(),
                        DataContext = viewType
                    };
                    ((TreeViewItem)tvRelationShipTitle.Items[0]).Items.Add(tvViewName);
                }
                

                // Creating "Key Map Treeview" for Relationship
                TreeViewItem tvKeyMap = new TreeViewItem()
                {
                    Header = "Key Maps"
                };
                tvRelationShipTitle.Items.Add(tvKeyMap);
                tvKeyMap.IsExpanded = true;

                //Binding values to "Key Map Header Treeview" for Relationship
                foreach (AB_ParentToChildKeyMap key in rs.KeyMaps)
                {
                    // The header control is bound through DataContext, so edits in it change the
                    // key map object in _relationships directly.
                    TreeViewItem tvKey = new TreeViewItem()
                    {
                        Header = new AB_KeyMapContent(),
                        DataContext = key
                    };
                    tvKeyMap.Items.Add(tvKey);
                }

                // Adding content of "Dropdown Dialog Treeview" for Relationship
                tvKeyMap.Items.Add(new TreeViewItem()
                {
                    Header = new AB_DropdownContent(),
                    DataContext = rs
                });

                // Adding Treeview to view 
                tvViews.Items.Add(tvRelationShipTitle);
            }
        }

        public override void am_InitializeOrResetWizardPart()
        {
        }

        // Enrolling WizardStep
        protected override void am_EnrollWizardSteps()
        {
            base.am_AddStep(new AB_WizardStep(Step_ModuleDetailsWizardPart,
                                                   "Select Views",
                                                   "Specify Views for the relationship",
                                                   "View_Reference.png",
                                                   "OBMERA.CF.SystemWizardParts.AB_ModulRelationshipsWizardPart.StartStep1"));

        }

        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            if (!IsValid())
            {
                Args.Cancel = true;
                // IsValid may already have removed unmapped key maps from multi-key relationships,
                // so the tree is rebuilt to show the trimmed state before the message appears.
                bindTreeView();
                MessageBox.Show(Properties.DescriptionResource.RelationshipInvalid,
                    Properties.DescriptionResource.InvalidRelationship,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Only entries of this parent are replaced below; dropdown relationships of other
            // parent modules are left alone, so pressing Next repeatedly does not pile up
            // duplicates.
            AB_GenerationModuleEntity parentModule = _sharedObject.am_GetCurrentParentModuleForModuleRelationshipsSelectViewsStep();

            if (_sharedObject.ap_GenerationData.ap_DropdownRelationships == null)
            {
                _sharedObject.ap_GenerationData.ap_DropdownRelationships = new ObservableCollection<AB_DropDownRelationship>();
            }
            else
            {
                // ToList takes a snapshot, because removing from the collection while enumerating
                // the Where query would throw.
                var deleteList = _sharedObject.ap_GenerationData.ap_DropdownRelationships.Where(r => r.PKModuleNumber == parentModule.ModuleNumber).ToList();
                foreach (AB_DropDownRelationship r in deleteList)
                {
                    _sharedObject.ap_GenerationData.ap_DropdownRelationships.Remove(r);
                }
            }
            


            foreach (AB_Relationship r in _relationships)
            {
                // Only relationships whose LinkInDropdown is true produce a dropdown entry; the
                // others are left out of the regenerated list.
                if (r.LinkInDropdown == true)
                {
                    AB_DropDownRelationship dropdown = new AB_DropDownRelationship();

                    dropdown.PKModuleNumber = parentModule.ModuleNumber;
                    dropdown.PKModuleName = parentModule.ModuleName;

                    dropdown.FKModuleNumber = r.ChildModule.ModuleNumber;
                    dropdown.FKModuleName = r.ChildModule.ModuleName;

                    foreach(AB_ParentToChildKeyMap key in r.KeyMaps )
                    {
                        // Once IsValid has passed, every key map has a selected column, because
                        // single-key relationships must be mapped and unmapped multi-key entries
                        // were removed. Keys are child property names, so if two key maps select
                        // the same child column, only the first parent column is kept.
                        if (!dropdown.KeyMaps.ContainsKey(key.SelectedForeignKeyViewColumn.EntityPropertyName))
                            dropdown.KeyMaps.Add(key.SelectedForeignKeyViewColumn.EntityPropertyName, key.ParentKeyColumn.EntityPropertyName);
                    }
                    _sharedObject.ap_GenerationData.ap_DropdownRelationships.Add(dropdown);
                }
            }
        }

        public override void am_OnBackClick(AB_WizardButtonClickEventArgs Args)
        {
            // Going back is never cancelled; invalid relationships are simply dropped from the
            // collection after the base handling.
            base.am_OnBackClick(Args);
            if(!IsValid())
            {
                removeInvalidRelationships();
            }
        }

        private bool IsValid()
        {
            foreach (AB_Relationship r in _relationships)
            {
                // If there is one KeyMap we have to make sure every KeyMap is mapped to avoid generation Issues.
                // If there are multiple Keymaps we want to create relationships where one or more Keymaps are mapped.
                if (r.KeyMaps.Count == 1)
                {
                    foreach (AB_ParentToChildKeyMap key in r.KeyMaps)
                    {
                        if (key.SelectedForeignKeyViewColumn == null)
                        {
                            // KeyMap is not specified: Relationship is not valid
                            return false;
                        }
                    }
                }
                else
                {
                    // Set once any key map of a relationship with zero or several key maps has a
                    // selected column; with zero key maps it stays false, so such a relationship
                    // is invalid.
                    bool isAlbleToStay = false;
                    List<AB_ParentToChildKeyMap> removeList = new List<AB_ParentToChildKeyMap>();
                    foreach (AB_ParentToChildKeyMap key in r.KeyMaps)
                    {
                        if (key.SelectedForeignKeyViewColumn != null)
                        {
                            // There is at least one key mapped. So it is valid and we can remove all unmapped KeyMaps
                            isAlbleToStay = true;
                        }else
                        {
                            removeList.Add(key);
                        }
                    }
                    
                    if (!isAlbleToStay)
                    {
                        // There are KeyMaps but each is not specified so it is invalid.
                        return false; 
                    }
                    else
                    {
                        //Remove unmapped keymaps
                        foreach(AB_ParentToChildKeyMap key in removeList)
                        {
                            // Removal happens after the loop so the KeyMaps collection is not
                            // changed while it is being enumerated. IsValid returns at the first
                            // invalid relationship, so earlier relationships may already be
                            // trimmed while later ones are untouched.
                            r.KeyMaps.Remove(key);
                        }
                    }
                   
                    
                }
            }
                return true;
        }

       private void removeInvalidRelationships()
        {
            // A relationship with any unmapped key map is dropped, whatever its key count. For
            // example, a relationship with keys A (mapped) and B (unmapped) that IsValid never
            // reached is removed.
            List<AB_Relationship> deleteList = new List<AB_Relationship>();

            foreach(AB_Relationship r in _relationships)
            {
                foreach(AB_ParentToChildKeyMap key in r.KeyMaps)
                {
                    // The Contains check keeps a relationship from being listed twice when several
                    // of its key maps are unmapped.
                    if(key.SelectedForeignKeyViewColumn == null && !deleteList.Contains(r))
                    {
                        deleteList.Add(r);
                    }
                }
            }

            // Deletion is a separate pass because _relationships cannot be changed while the loop
            // above enumerates it.
            foreach(AB_Relationship rdel in deleteList)
            {
                _relationships.Remove(rdel);
            }
        }
    }
}
