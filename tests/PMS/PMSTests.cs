/*
 * Checks the PMS data types in memory, with no database: job periods and their date spans, how the
 * store item sorter reads a member path, the catalogue and template group trees that give their
 * own ids to new child nodes, the copy a changing entity makes of itself, and recursive expansion
 * of tree nodes. Members that are not public are reached through reflection with the shared
 * binding flags. No test depends on another.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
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

            // The period gets 1 year, 2 months and 3 days. The notification sets only days, so its
            // years and months stay null. The asserts read both spans back through the BySelf
            // properties to show that each writes to its own storage.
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
            // A fresh span has all three parts null, and that counts both as null and as empty.
            var span = new PMS_JobPeriod().CalendarPeriod;
            Assert.True(span.IsValueNull());
            Assert.True(span.IsValueEmpty());

            span.SetDateValues(null, 5, null);
            // Filling nulls with the default turns (null, 5, null) into (0, 5, 0). No part is null
            // any more, and the nonzero month keeps the span from being empty.
            span.SetDefaultValueInsteadNull();
            Assert.False(span.IsValueNull());
            Assert.False(span.IsValueEmpty());
            Assert.Equal(0, span.Value_inYears);
            Assert.Equal(5, span.Value_inMonths);
            Assert.Equal(0, span.Value_inDays);

            // All zeros is not null, yet it is empty. So empty means no nonzero part, not no
            // value.
            span.SetDateValues(0, 0, 0);
            Assert.False(span.IsValueNull());
            Assert.True(span.IsValueEmpty());

            // Clear brings the span back to the null state.
            span.Clear();
            Assert.True(span.IsValueNull());
        }

        [Fact]
        public void DateSpan_IsEqualTellsNullFromZero_CopyFromMakesEqual()
        {
            var first = new PMS_JobPeriod().CalendarPeriod;
            var second = new PMS_JobPeriod().CalendarPeriod;
            // The two spans differ only in years, zero on one and null on the other, and IsEqual
            // counts that as a difference.
            first.SetDateValues(0, 1, null);
            second.SetDateValues(null, 1, null);
            Assert.False(IDateSpan.IsEqual(first, second));

            // After CopyFrom the second span matches the first part for part.
            second.CopyFrom(first);
            Assert.True(IDateSpan.IsEqual(first, second));
        }

        [Fact]
        public void StoreItemSorter_MemberPathNamesTheParameter_UnknownPathIsRefused()
        {
            // The path "SpareLib.Name" maps to the enum member whose dot is an underscore. A
            // one-part path such as "Note" maps by name, and a null direction is accepted. An
            // unknown path throws a plain Exception, which Assert.Throws matches exactly, not a
            // subclass.
            var sorter = new PMS_StoreItemSorter("SpareLib.Name", ListSortDirection.Descending);
            Assert.Equal(PMS_StoreItemSorter.StoreItemSortParameters.SpareLib_Name, sorter.SortParameter);

            Assert.Equal(PMS_StoreItemSorter.StoreItemSortParameters.Note, new PMS_StoreItemSorter("Note", null).SortParameter);
            Assert.Throws<Exception>(() => new PMS_StoreItemSorter("SpareLib.Unknown", null));
        }

        /// <summary>
        /// Binding flags that reach the private and protected instance members invoked below.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void CatalogueRoot_NewSectionTakesTheCatalogueAndNoParent()
        {
            // A catalogue with Id 7 and no sections still gives a root node. The child section it
            // creates must carry catalogue id 7 and have no parent.
            var tree = new PMS_CatalogueTree(new PMS_MaterialCatalogue { Id = 7 }, new ObservableCollection<PMS_MaterialCatalogueSection>());

            var section = ((PMS_CatalogueNode)tree.RootNodes[0].CreateChildNode()).Section;

            Assert.Equal(7, section.IdMaterialCatalogue);
            Assert.Null(section.IdParent);
        }

        [Fact]
        public void ChangingEntity_WithoutChangeInfo_HasNoState_AndItsDeleteCopyKeepsTheIds()
        {
            var link = new PMS_Job_File { IdChangeInfo = 5, IdShipFileInfo = 9 };
            // A link with no IdChangeInfo reports no State.
            Assert.Null(new PMS_Job_File().State);

            // CreateSelfImitator has overloads, so the pick is narrowed to the one that is neither
            // generic nor takes parameters. It is invoked on the link, and the copy keeps
            // IdChangeInfo 5.
            var createSelfImitator = typeof(PMS_ChangingEntity).GetMethods(All).Single(m => m.Name == "CreateSelfImitator" && !m.IsGenericMethod && m.GetParameters().Length == 0);
            var copy = (PMS_Job_File)createSelfImitator.Invoke(link, null);

            Assert.Equal(5, copy.IdChangeInfo);
            // A link read without its ship file has no file.
            Assert.Null(link.File);
            Assert.Null(new PMS_Object_File().File);
        }

        [Fact]
        public void Trees_ExpandTrue_ExpandsEveryLevel_AndAGroupsNewTemplateTakesTheGroup()
        {
            // There are two groups: Id 3 holds template "t", and the other has no Id. A template
            // created under the first takes IdTGroup 3, and one created under the second takes
            // none.
            var groups = new PMS_TemplGroupTree(new List<PMS_Template> { new PMS_Template { Name = "t", IdTGroup = 3 } },
                new List<PMS_TGroup> { new PMS_TGroup { Id = 3, Name = "g" }, new PMS_TGroup { Name = "none" } });
            Assert.Equal(3, ((PMS_TemplateGroupNode)groups.RootNodes[0].CreateChildNode()).Template.IdTGroup);
            Assert.Null(((PMS_TemplateGroupNode)groups.RootNodes[1].CreateChildNode()).Template.IdTGroup);
            // ExpandSubTemplNodesRecursivelyDown is not public, so it is invoked by reflection
            // with true, which must open the group and its child node.
            typeof(PMS_TemplateGroupNode).GetMethod("ExpandSubTemplNodesRecursivelyDown", All).Invoke(groups.RootNodes[0], new object[] { true });
            Assert.True(groups.RootNodes[0].IsExpanded && groups.RootNodes[0].Nodes[0].IsExpanded);

            // Objects 1, 2 and 3 form a chain through IdParent (2 under 1, 3 under 2), so the tree
            // has one root and is three levels deep. The remaining arguments are null, three false
            // flags and an empty partition list.
            var objects = new PMS_ObjectTree(null, false, false, false, new ObservableCollection<PMS_Object>
                {
                    new PMS_Object { Id = 1, Name = "a" }, new PMS_Object { Id = 2, Name = "b", IdParent = 1 }, new PMS_Object { Id = 3, Name = "c", IdParent = 2 }
                }, new ObservableCollection<PMS_Partition>());
            // Expanding with true must open all three levels, not just the root.
            objects.ExpandSubTemplNodes(true);
            Assert.True(objects.RootNodes[0].IsExpanded && objects.RootNodes[0].Nodes[0].IsExpanded && objects.RootNodes[0].Nodes[0].Nodes[0].IsExpanded);
        }
    }
}
