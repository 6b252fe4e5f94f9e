using System.Collections.Generic;
using System.Linq;
using DBServices;
using Xunit;

namespace Tests.Core
{
    public class EntityItemTests
    {
        private class Item : dbEntity
        {
            public override int Id { get; set; }
            public override bool WasPropertiesValuesChanged => false;
            public override string ToString() => "item " + Id;
        }

        [Fact]
        public void EntityItem_TakesIdAndNameFromEntityOrSpecialItem()
        {
            var wrapped = new EntityItem<Item>(new Item { Id = 7 });
            Assert.Equal(7, wrapped.IdItem);
            Assert.Equal("item 7", wrapped.NameItem);
            Assert.Equal(TypeItem.Specific, wrapped.Type);

            var all = new EntityItem<Item>(TypeItem.All, "All");
            Assert.Equal(TypeItem.All, all.Type);
            Assert.Equal("All", all.ToString());
            Assert.Null(all.Entity);
            Assert.Equal(TypeItem.None, new EntityItem<Item>(new KeyValuePair<int, string>(-101, "-")).Type);
        }

        [Fact]
        public void EntityComparer_TreatsEntitiesWithOneIdAsEqual()
        {
            var items = new[] { new Item { Id = 1 }, new Item { Id = 2 }, new Item { Id = 1 } };
            Assert.Equal(new[] { 1, 2 }, items.Distinct(new EntityComparer<Item>()).Select(i => i.Id));
        }
    }
}
