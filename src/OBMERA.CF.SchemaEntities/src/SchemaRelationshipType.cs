/*
 * Lists the kinds of relationship between two tables; the alias names at the end reuse the values
 * of the first two members.
 */
namespace OBMERA.CF.SchemaEntities
{
    public enum SchemaRelationshipType
    {
        //
        // Summary:
        //     Indicates 1:1 relationship.
        OneToOne = 0,
        //
        // Summary:
        //     Indicates 1:many relationship.
        OneToMany = 1,
        Constraint = 2,

        /// <summary>
        /// Aliases equal their targets, so ToString on such a value may give either name.
        /// </summary>
        Master = OneToMany,
        SINGLE_TO_MULTIPLE = OneToMany,
        SINGLE_TO_SINGLE = OneToOne
    }
}
