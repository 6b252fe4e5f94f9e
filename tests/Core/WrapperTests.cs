/*
 * Checks the data layer's entity wrappers without a database. Reflection reaches the internal
 * pieces: ContextOf walks a type's base chain to the Entity<TContext> it derives from. The first
 * test pairs that context with the wrapper's static EntitySetName to check that the set exists.
 * The other tests build wrappers directly and check copies, change notification and an item built
 * without an entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DBServices.DMS;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.Services;
using DBServices.UsualEntity;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The data layer's wrappers without a database: the contexts' sets are read from the context classes,
    /// the internal members through reflection.
    /// </summary>
    public class WrapperTests
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>The context of Entity&lt;TContext&gt; that the wrapper derives from, or null.</summary>
        private static Type ContextOf(Type type)
        {
            // The walk starts at the type itself and compares each open generic definition by full
            // name. The loop ends when BaseType becomes null above object.
            for (; type != null; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition().FullName == "DBServices.Entity`1")
                    return type.GetGenericArguments()[0];
            return null;
        }

        [Fact]
        public void EveryWrapper_NamesASetOfItsOwnContext()
        {
            Type[] types;
            // GetTypes throws if any type fails to load. The exception still carries the loaded
            // types, with null for the failed ones, so those are dropped and the rest are checked.
            try { types = typeof(MainContext).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }

            var wrong = from type in types
                        let setName = type.GetProperty("EntitySetName", All | BindingFlags.DeclaredOnly)
                        let context = ContextOf(type)
                        where setName != null && context != null
                        let name = (string)setName.GetValue(null)
                        where !context.GetProperties(All).Any(p => p.Name == name && p.PropertyType.Name == "ObjectSet`1")
                        select type.Name + ": " + context.Name + "." + name;
            Assert.Empty(wrong);
        }

        [Fact]
        public void FileInfoDeleteCopy_PointsAtTheSameFileDataAndChangeInfo()
        {
            var file = new DMS_FileInfo { Id = 3, IdFile = 5, IdChangeInfoFileData = 7 };

            // CreateSelfImitator is not public, so it is invoked through reflection.
            var copy = (DMS_FileInfo)typeof(DMS_FileInfo).GetMethod("CreateSelfImitator", All).Invoke(file, null);

            Assert.Equal(new[] { 3, 5, 7 }, new[] { copy.Id, copy.IdFile, copy.IdChangeInfoFileData });
            // Not loaded with the copy: the delete makes an Id-only copy of it.
            Assert.Null(copy.ChangeInfoFileData);
        }

        [Fact]
        public void AttachedFileCopy_KeepsTheContentLinkOfItsSource()
        {
            // The copy must keep IdFile 5, the same content link as its source with Id 9.
            var copy = new AttachedFileInfo { Id = 9, IdFile = 5, FileName = "a" }.CreateCopyFromThis();

            Assert.Equal(5, copy.IdFile);
        }

        [Fact]
        public void Ship_ChangedProperty_ReachesItsSubscribers()
        {
            var ship = new Ship();
            var changed = new List<string>();
            ship.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            ship.Name = "Aurora";

            Assert.Contains("Name", changed);
        }

        [Fact]
        public void CheckedItem_WithoutEntity_ShowsTheGivenName()
        {
            // With a null entity, IsExist is false and Name falls back to the string passed in.
            var item = new CheckedItem<PMS_User_Partition>(null, "Deck");

            Assert.False(item.IsExist);
            Assert.Equal("Deck", item.Name);
        }
    }
}
