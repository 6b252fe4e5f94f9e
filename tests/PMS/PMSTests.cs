using DBServices.PMS;
using Xunit;

namespace Tests.PMS
{
    public class PMSTests
    {
        /// <summary>A date span kept in plain fields, for the rules of IDateSpan.</summary>
        private class Span : IDateSpan
        {
            public override int? Value_inDays { get; set; }
            public override int? Value_inMonths { get; set; }
            public override int? Value_inYears { get; set; }
        }

        [Fact]
        public void DateSpan_NullAndZeroPartsAreTold()
        {
            var span = new Span();
            Assert.True(span.IsValueNull());
            Assert.True(span.IsValueEmpty());

            span.SetDateValues(null, 5, null);
            span.SetDefaultValueInsteadNull();
            Assert.False(span.IsValueNull());
            Assert.False(span.IsValueEmpty());
            Assert.Equal(0, span.Value_inYears);
            Assert.Equal(5, span.Value_inMonths);
            Assert.Equal(0, span.Value_inDays);

            span.SetDateValues(0, 0, 0);
            Assert.False(span.IsValueNull());
            Assert.True(span.IsValueEmpty());

            span.Clear();
            Assert.True(span.IsValueNull());
        }

        [Fact]
        public void DateSpan_IsEqualTellsNullFromZero_CopyFromMakesEqual()
        {
            var first = new Span();
            var second = new Span();
            first.SetDateValues(0, 1, null);
            second.SetDateValues(null, 1, null);
            Assert.False(IDateSpan.IsEqual(first, second));

            second.CopyFrom(first);
            Assert.True(IDateSpan.IsEqual(first, second));
        }
    }
}
