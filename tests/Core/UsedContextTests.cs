using System;
using DBServices;
using DBServices.EDM.DYNAMICA;
using Xunit;

namespace Tests.Core
{
    public class UsedContextTests
    {
        [Fact]
        public void DisposeContextOnRequest_DisposesTheDbContextOfAStabilityTransaction()
        {
            var context = new DynamicaContext("Data Source=(local);Initial Catalog=Dynamica;Integrated Security=True");

            new UsedContext(context).DisposeContextOnRequest();

            var error = Assert.Throws<InvalidOperationException>(() => context.Entry(new ShipData()));
            Assert.Contains("disposed", error.Message);
        }
    }
}
