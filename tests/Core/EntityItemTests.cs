/*
 * Checks that EntityComparer judges equality by Id alone, using a minimal dbEntity subclass.
 */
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
        public void EntityComparer_TreatsEntitiesWithOneIdAsEqual()
        {
            var items = new[] { new Item { Id = 1 }, new Item { Id = 2 }, new Item { Id = 1 } };
            // Distinct keeps the first entity of each Id in input order, so the second Id 1 item
            // is dropped and the result reads 1, 2.
            Assert.Equal(new[] { 1, 2 }, items.Distinct(new EntityComparer<Item>()).Select(i => i.Id));
        }
    }
}
