using System;
using System.IO;
using Xunit;

namespace lorrevia.com.Bridge.Common.Tests
{
    /// <summary>
    /// The tests that use the settings stores run one at a time in this collection.
    /// </summary>
    [CollectionDefinition(TestStore.c_Collection, DisableParallelization = true)]
    public class TestStore
    {
        public const string c_Collection = "INIStore";

        /// <summary>
        /// Removes every store, so that a test starts from stores that it makes itself.
        /// </summary>
        public static void Clear()
        {
            string root = Path.Combine(AppContext.BaseDirectory, "INIStore");
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }
    }
}
