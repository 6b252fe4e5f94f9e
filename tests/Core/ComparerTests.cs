/*
 * Pins the ordering rules of two string comparers for dotted numbers, which treat trailing parts
 * and letters differently.
 */
using DBServices;
using DBServices.Services;
using Xunit;

namespace Tests.Core
{
    public class ComparerTests
    {
        [Fact]
        public void MultipleNumberComparer_ComparesDottedNumbersPartByPart()
        {
            var comparer = new MultipleNumberComparer();
            // Parts compare as numbers, so 10 beats 9. A string that is a prefix of a longer one
            // is smaller.
            Assert.True(comparer.Compare("2.10", "2.9") > 0);
            Assert.True(comparer.Compare("1.2", "1.2.1") < 0);
            // A letter after the number puts "3a" after "3", and letters order "3a" before "3b".
            // Null and empty compare equal.
            Assert.True(comparer.Compare("3a", "3") > 0);
            Assert.True(comparer.Compare("3a", "3b") < 0);
            Assert.Equal(0, comparer.Compare(null, string.Empty));
        }

        [Fact]
        public void QuestionInPartitionComparer_ComparesSegmentsAsNumbers()
        {
            var comparer = new QuestionInPartitionComparer();
            Assert.True(comparer.Compare("1.10", "1.9") > 0);
            // Unlike ProgramVersion, an extra zero part makes the string larger, while a leading
            // zero within a part is ignored.
            Assert.True(comparer.Compare("1.2", "1.2.0") < 0);
            Assert.Equal(0, comparer.Compare("01.2", "1.2"));
        }
    }
}
