// The engine stand-in is one static world: test classes run one after another, the start first (the program
// runs it once a process, before anything else).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.StartFirst", "Tests")]

namespace Tests
{
    public class StartFirst : Xunit.ITestCollectionOrderer
    {
        public System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> _collections)
        {
            return System.Linq.Enumerable.OrderBy(_collections, c => c.DisplayName.Contains("Start") ? 0 : 1);
        }
    }
}
