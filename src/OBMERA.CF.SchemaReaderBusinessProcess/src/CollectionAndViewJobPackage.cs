/*
 * Holds a collection name, a view entity and the Semaphore tied to that job; the constructor sets
 * all three, and they stay settable afterwards.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Threading;

namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    public class CollectionAndViewJobPackage
    {
        public CollectionAndViewJobPackage(Semaphore semaphore,
                                           string collection,
                                           AB_GenerationModuleExplorerViewEntity view)
        {
            Collection = collection;
            View = view;
            // The semaphore is only stored here; this class never waits on it or releases it.
            CurrentSemaphore = semaphore;
        }

        public string Collection { get; set; }
        public AB_GenerationModuleExplorerViewEntity View { get; set; }
        public Semaphore CurrentSemaphore { get; set; }
    }
}
