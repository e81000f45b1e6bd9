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
        OneToMany = 1
    }
}
