/*
 * Checks the part-to-factor dictionaries that SpecialUnitGenerator builds. The lowest part maps to
 * 1, and each higher part maps to how many of the next lower part it holds.
 */
using DBServices;
using Xunit;

namespace Tests.Core
{
    public class SpecialUnitGeneratorTests
    {
        [Fact]
        public void Generate_GivesEachPartItsCountInTheNextLowerPart()
        {
            var hourMinute = SpecialUnitGenerator.Generate(SpecialUnitValue.HourMinute);
            Assert.Equal(2, hourMinute.Count);
            Assert.Equal(1, hourMinute[SpecialUnitPartValue.Minute]);
            Assert.Equal(60, hourMinute[SpecialUnitPartValue.Hour]);

            var hourMinuteSecond = SpecialUnitGenerator.Generate(SpecialUnitValue.HourMinuteSecond);
            // There are three parts here: second 1, minute 60 and hour 60. Each factor is relative
            // to the next lower part, not to seconds.
            Assert.Equal(3, hourMinuteSecond.Count);
            Assert.Equal(1, hourMinuteSecond[SpecialUnitPartValue.Second]);
            Assert.Equal(60, hourMinuteSecond[SpecialUnitPartValue.Minute]);
            Assert.Equal(60, hourMinuteSecond[SpecialUnitPartValue.Hour]);

            // A value cast from 0 gives an empty dictionary rather than throwing.
            Assert.Empty(SpecialUnitGenerator.Generate((SpecialUnitValue)0));
        }
    }
}
