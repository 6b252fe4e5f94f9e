/*
 * Checks that wrappers are looked up in a HashSet by the value they wrap.
 */
using System.Collections.Generic;
using ViewModelBaseSolutions.Items;
using Xunit;

namespace Tests.ViewModels
{
    public class ItemWithCommandsViewModelTests
    {
        [Fact]
        public void WrappersOfEqualItems_AreFoundInAHashSet()
        {
            var items = new HashSet<ItemWithCommandsViewModel<string>> { new ItemWithCommandsViewModel<string>("deck", null) };

            // The string is built from a copy of the characters, so only equality, not identity,
            // can find it.
            Assert.Contains(new ItemWithCommandsViewModel<string>(new string("deck".ToCharArray()), null), items);
        }
    }
}
