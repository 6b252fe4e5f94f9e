using System;
using System.Collections.Generic;
using System.ComponentModel;
using DBServices.PMS;
using Xunit;

namespace Tests.PMS
{
    public class PMSTests
    {
        [Fact]
        public void JobPeriod_CalendarPeriodAndNotificationAreKeptInTheirOwnFields()
        {
            var period = new PMS_JobPeriod();

            period.CalendarPeriod.SetDateValues(1, 2, 3);
            period.CalendarNotification.SetDateValues(null, null, 10);

            Assert.Equal(1, period.CalendarPeriodBySelf.Value_inYears);
            Assert.Equal(2, period.CalendarPeriodBySelf.Value_inMonths);
            Assert.Equal(3, period.CalendarPeriodBySelf.Value_inDays);
            Assert.Null(period.CalendarNotificationBySelf.Value_inYears);
            Assert.Equal(10, period.CalendarNotificationBySelf.Value_inDays);
        }

        [Fact]
        public void DateSpan_NullAndZeroPartsAreTold()
        {
            var span = new PMS_JobPeriod().CalendarPeriod;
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
            var first = new PMS_JobPeriod().CalendarPeriod;
            var second = new PMS_JobPeriod().CalendarPeriod;
            first.SetDateValues(0, 1, null);
            second.SetDateValues(null, 1, null);
            Assert.False(IDateSpan.IsEqual(first, second));

            second.CopyFrom(first);
            Assert.True(IDateSpan.IsEqual(first, second));
        }

        [Fact]
        public void StoreItemSorter_MemberPathNamesTheParameter_UnknownPathIsRefused()
        {
            var sorter = new PMS_StoreItemSorter("SpareLib.Name", ListSortDirection.Descending);
            Assert.Equal(PMS_StoreItemSorter.StoreItemSortParameters.SpareLib_Name, sorter.SortParameter);

            Assert.Equal(PMS_StoreItemSorter.StoreItemSortParameters.Note, new PMS_StoreItemSorter("Note", null).SortParameter);
            Assert.Throws<Exception>(() => new PMS_StoreItemSorter("SpareLib.Unknown", null));
        }
    }
}
