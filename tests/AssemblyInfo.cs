// The engine stand-in is one static world: test classes run one after another, the start first (the program
// runs it once a process, before anything else).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.StartFirst", "Tests")]

namespace Tests
{
    public class StartFirst : Xunit.ITestCollectionOrderer
    {
        // A test run is a new device: its own data folder, whatever a host run left in Data/.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void newDevice()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tests-" + System.Guid.NewGuid().ToString("N"));
            UnityEngine.Engine.PersistentPath = dir;
            System.AppDomain.CurrentDomain.ProcessExit += (_s, _e) => { try { System.IO.Directory.Delete(dir, true); } catch (System.IO.IOException) { } };
        }

        public System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> _collections)
        {
            return System.Linq.Enumerable.OrderBy(_collections, c => c.DisplayName.Contains("Start") ? 0 : 1);
        }
    }
}
