using System;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.ImportExportUtility.BP
{
    [Serializable]
    public class AB_UniqueEntityObservableCollection<T> : ObservableCollection<T>
        where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Returns true if the entity was added succcessfully, false if the entity already exists
        /// in the observable collection and was not added a second time.
        /// </summary>
        /// <param name="entityToAdd"></param>
        /// <returns></returns>
        public bool am_AddEntity(T entityToAdd)
        {
            if (Items.Any(entity => (entity.ap_UniqueKey == entityToAdd.ap_UniqueKey)))
            {
                return (false);
            }
            base.Add(entityToAdd);
            return (true);
        }
    }
}
