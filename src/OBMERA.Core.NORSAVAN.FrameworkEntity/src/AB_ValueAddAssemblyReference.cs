/*
 * A serializable reference to an add-on assembly whose identity is its AssemblyName alone.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class AB_ValueAddAssemblyReference : AB_BusinessObjectEntityBase
    {
        public const string AssemblyNameProperty = "AssemblyName";

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyName
        {
            get;
            set;
        }

        /// <summary>
        /// Equality compares names with ordinal, case-sensitive string equality, so two references
        /// whose names are both null are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as AB_ValueAddAssemblyReference;
            return other != null && other.AssemblyName == AssemblyName;
        }

        public bool Equals(AB_ValueAddAssemblyReference other)
        {
            return other != null && other.AssemblyName == this.AssemblyName;
        }

        public override int GetHashCode()
        {
            // A null name hashes to 0, which keeps hash codes consistent with Equals for null
            // names.
            return AssemblyName != null ? AssemblyName.GetHashCode() : 0;
        }
    }
}
