/*
 * Picks one of four WPF data templates for each relationship item, based on its relationship type
 * and on whether the primary module entity's table is the parent or the child side.
 * PrimaryModuleEntity must be set before selection, or reading its TableName throws.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.SystemWizardParts
{
    public class RelationshipTypeTemplateSelector: DataTemplateSelector
    {
        public DataTemplate OneToManyTemplate { get; set;}
        public DataTemplate OneToOneTemplate { get; set; }
        public DataTemplate ManyToOneTemplate { get; set; }
        public DataTemplate ChildOneToOneTemplate { get; set; }
        public AB_GenerationModuleEntity PrimaryModuleEntity { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The cast throws for any item that is not an AB_GenerationRelationship.
            AB_GenerationRelationship lrRelationship = (AB_GenerationRelationship)item;
            switch (lrRelationship.RelationshipType)
            {
                case RelationshipType.OneToOne:
                    // If the primary table is the parent, it gets OneToOneTemplate; if it is the
                    // child or unrelated, it gets ChildOneToOneTemplate.
                    if (lrRelationship.ParentTableName == PrimaryModuleEntity.TableName)
                        return OneToOneTemplate;
                    else
                        return ChildOneToOneTemplate;
                case RelationshipType.OneToMany:
                    if (lrRelationship.ChildTableName == PrimaryModuleEntity.TableName)
                        return OneToManyTemplate;
                    else
                        return ManyToOneTemplate;
                // Other relationship types reverse the OneToMany mapping, so a primary-table child
                // here gets ManyToOneTemplate.
                default:
                    if (lrRelationship.ChildTableName == PrimaryModuleEntity.TableName)
                        return ManyToOneTemplate;
                    else
                        return OneToManyTemplate;

            }
        }
    }
}
