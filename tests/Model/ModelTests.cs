/*
 * Checks the Entity Framework model embedded in DBServices against the generated entity classes
 * and against itself. ResourceNames asks EDModel which CSDL, SSDL and MSL resources it puts into
 * the connection string, and Resource loads each one from the assembly. Entity classes and their
 * properties are matched to CSDL elements through their attribute data, read by attribute name.
 * The last test hands each model's three schemas to the EF6 metadata loaders and has them generate
 * the mapping views.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using DBServices.EDM;
using Xunit;

namespace Tests.Model
{
    /// <summary>
    /// The EF4 model embedded in DBServices against the generated entity classes. The classes are read by
    /// their attributes (by name: the EF4 types can't be loaded on every host); the metadata through the
    /// EF6 loaders, which read the same CSDL/SSDL/MSL schemas.
    /// </summary>
    public class ModelTests
    {
        private static readonly Assembly DB = typeof(MainContext).Assembly;

        /// <summary>The models that a built context uses (CrewHours.EDM: no context asks for it).</summary>
        private static readonly string[] Models = { "MainEDM", "UsualEntity", "ExportImportEDM", "InspectEditorEDM" };

        /// <summary>The metadata names as EDModel builds them into the connection string.</summary>
        private static string[] ResourceNames(string edmType)
        {
            // EDModel and EDMType are internal, so both are reached by name. The enum value is
            // parsed from the model's name, and a minimal connection string is passed so that
            // ConnectionEDM can be read.
            var type = DB.GetType("DBServices.EDModel");
            var model = Activator.CreateInstance(type, Enum.Parse(DB.GetType("DBServices.EDMType"), edmType));
            type.GetMethod("Initialize").Invoke(model, new object[] { "Data Source=.", false });
            var connection = (string)type.GetProperty("ConnectionEDM").GetValue(model);
            return Regex.Matches(connection, @"res://\*/([^|;]+)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static XDocument Resource(string name)
        {
            using (var stream = DB.GetManifestResourceStream(name))
            {
                // A missing resource fails with its name instead of a null stream reaching
                // XDocument.Load.
                Assert.True(stream != null, "resource " + name + " is not embedded");
                return XDocument.Load(stream);
            }
        }

        /// <summary>
        /// Matches on local name only, so elements are found whatever XML namespace their schema
        /// version uses.
        /// </summary>
        private static IEnumerable<XElement> All(XContainer x, string name) => x.Descendants().Where(e => e.Name.LocalName == name);

        private static string Attr(XElement x, string name) => (string)x.Attribute(name);

        /// <summary>
        /// Index 0 is each model's CSDL, and its root is the Schema element whose Namespace
        /// attribute the lookups below filter on.
        /// </summary>
        private static List<XElement> Csdls() => Models.Select(m => Resource(ResourceNames(m)[0]).Root).ToList();

        private static CustomAttributeData Find(MemberInfo member, string name) => member.GetCustomAttributesData().FirstOrDefault(a => a.AttributeType.Name == name);

        /// <summary>
        /// Returns null when the attribute leaves the argument unset, so callers supply the default
        /// themselves.
        /// </summary>
        private static object Named(CustomAttributeData a, string name) => a.NamedArguments.Where(n => n.MemberName == name).Select(n => n.TypedValue.Value).FirstOrDefault();

        private static IEnumerable<Type> EntityClasses()
        {
            Type[] types;
            try { types = DB.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.Where(t => Find(t, "EdmEntityTypeAttribute") != null);
        }

        private static Tuple<string, string> EdmName(Type t)
        {
            var a = Find(t, "EdmEntityTypeAttribute");
            // The CSDL name falls back to the class name when the attribute gives none.
            return Tuple.Create((string)Named(a, "NamespaceName"), (string)Named(a, "Name") ?? t.Name);
        }

        /// <summary>The entity type of that name in a model of its namespace (ShipManager stands in two models).</summary>
        private static XElement EntityType(List<XElement> csdls, Tuple<string, string> name) =>
            csdls.Where(s => Attr(s, "Namespace") == name.Item1).SelectMany(s => All(s, "EntityType")).FirstOrDefault(e => Attr(e, "Name") == name.Item2);

        [Fact]
        public void EveryModel_IsEmbeddedUnderTheNamesEDModelBuilds()
        {
            foreach (var model in Models)
            {
                var names = ResourceNames(model);
                // Each model has exactly three resources in CSDL, SSDL, MSL order, and the loop
                // below fails on any that is not embedded.
                Assert.Equal(new[] { ".csdl", ".ssdl", ".msl" }, names.Select(Path.GetExtension).ToArray());
                foreach (var name in names) Resource(name);
            }
        }

        [Fact]
        public void EveryEntityClass_AndItsScalarProperties_StandInTheCsdl()
        {
            var csdls = Csdls();
            var missing = new List<string>();
            foreach (var t in EntityClasses())
            {
                var name = EdmName(t);
                var type = EntityType(csdls, name);
                if (type == null) { missing.Add(name.Item1 + "." + name.Item2); continue; }
                // Key names come from the PropertyRef children of the entity type's Key.
                var keys = All(type, "PropertyRef").Select(p => Attr(p, "Name")).ToList();
                // ToDictionary throws on a repeated Property name, which also fails the test.
                var model = All(type, "Property").ToDictionary(p => Attr(p, "Name"));
                var scalars = t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .Select(p => Tuple.Create(p, Find(p, "EdmScalarPropertyAttribute"))).Where(p => p.Item2 != null).ToList();
                foreach (var s in scalars)
                {
                    XElement p;
                    // Unmatched entity types and properties are collected so that one run lists
                    // them all. Mismatched facets fail at once in the asserts below.
                    if (!model.TryGetValue(s.Item1.Name, out p)) { missing.Add(t.Name + "." + s.Item1.Name); continue; }
                    // Nullable wrappers are stripped, so int? compares as Int32. byte[] has the
                    // CLR name Byte[] but is Binary in the model, hence the special case.
                    var clr = Nullable.GetUnderlyingType(s.Item1.PropertyType) ?? s.Item1.PropertyType;
                    Assert.Equal(clr == typeof(byte[]) ? "Binary" : clr.Name, Attr(p, "Type"));
                    // IsNullable defaults to true and EntityKeyProperty to false when the
                    // attribute leaves them unset. Casting the Nullable XML attribute to bool
                    // throws when it is absent, so every model property must state it.
                    Assert.Equal((bool)(Named(s.Item2, "IsNullable") ?? true), (bool)p.Attribute("Nullable"));
                    // A property is a key in the class exactly when its name appears among the
                    // model's PropertyRef names.
                    Assert.Equal((bool)(Named(s.Item2, "EntityKeyProperty") ?? false), keys.Contains(s.Item1.Name));
                }
                // the object layer maps member to member: the model holds no property the class lacks
                Assert.Equal(scalars.Count, model.Count);
            }
            Assert.Empty(missing);
        }

        [Fact]
        public void EveryNavigationProperty_NamesAnAssociationWithThoseRoles()
        {
            var csdls = Csdls();
            var declared = DB.GetCustomAttributesData().Where(a => a.AttributeType.Name == "EdmRelationshipAttribute")
                .ToDictionary(a => a.ConstructorArguments[0].Value + "." + a.ConstructorArguments[1].Value, a => a.ConstructorArguments);
            // The assembly must also carry an EdmSchema attribute.
            Assert.Contains(DB.GetCustomAttributesData(), a => a.AttributeType.Name == "EdmSchemaAttribute");
            var faults = new List<string>();
            foreach (var t in EntityClasses())
            {
                var type = EntityType(csdls, EdmName(t));
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    var nav = Find(p, "EdmRelationshipNavigationPropertyAttribute");
                    if (nav == null) continue;
                    // The navigation attribute's constructor gives the relationship namespace, the
                    // relationship name and the target role, in that order.
                    string ns = (string)nav.ConstructorArguments[0].Value, rel = (string)nav.ConstructorArguments[1].Value, role = (string)nav.ConstructorArguments[2].Value;
                    // A collection navigation is EntityCollection<T> and targets T, while a
                    // reference navigation's own property type is the target.
                    var many = p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition().Name.StartsWith("EntityCollection");
                    var target = many ? p.PropertyType.GetGenericArguments()[0] : p.PropertyType;
                    var association = csdls.Where(s => Attr(s, "Namespace") == ns).SelectMany(s => All(s, "Association")).FirstOrDefault(a => Attr(a, "Name") == rel);
                    var property = type == null ? null : All(type, "NavigationProperty").FirstOrDefault(n => Attr(n, "Name") == p.Name);
                    var to = association == null ? null : All(association, "End").FirstOrDefault(e => Attr(e, "Role") == role);
                    // The source end is whichever End is not the target end. Both stay null when
                    // the association is missing.
                    var from = association == null ? null : All(association, "End").FirstOrDefault(e => e != to);
                    // Any missing piece is recorded and the property skipped, because the checks
                    // below need all four.
                    if (association == null || property == null || to == null || from == null) { faults.Add(t.Name + "." + p.Name + ": " + ns + "." + rel); continue; }
                    var targetName = EdmName(target);
                    Assert.Equal(targetName.Item1 + "." + targetName.Item2, Attr(to, "Type"));
                    Assert.Equal(EdmName(t).Item1 + "." + EdmName(t).Item2, Attr(from, "Type"));
                    // A collection must face a * end, and a reference any other multiplicity.
                    Assert.Equal(many, Attr(to, "Multiplicity") == "*");
                    // The model's navigation property must name the fully qualified association
                    // and the from and to roles found above.
                    Assert.Equal(new[] { ns + "." + rel, Attr(from, "Role"), role }, new[] { Attr(property, "Relationship"), Attr(property, "FromRole"), Attr(property, "ToRole") });
                    // the object layer takes the association from the assembly attribute
                    Assert.True(declared.ContainsKey(ns + "." + rel), "no EdmRelationship " + ns + "." + rel);
                    var args = declared[ns + "." + rel];
                    // EdmRelationship's constructor lists namespace and name, then role,
                    // multiplicity and type for each end. Each tuple reorders these to role, type
                    // and multiplicity. Enum arguments in attribute data arrive as their
                    // underlying int.
                    var ends = new[] { Tuple.Create(args[2].Value, args[4].Value, args[3].Value), Tuple.Create(args[5].Value, args[7].Value, args[6].Value) };
                    var toEnd = ends.FirstOrDefault(e => (string)e.Item1 == role && (Type)e.Item2 == target);
                    Assert.True(toEnd != null, "EdmRelationship " + ns + "." + rel + " lacks role " + role);
                    Assert.Equal(many, (int)toEnd.Item3 == 2);  // RelationshipMultiplicity.Many
                    // The other end must carry the source role and the declaring class itself.
                    Assert.Contains(ends, e => (string)e.Item1 == Attr(from, "Role") && (Type)e.Item2 == t);
                }
            }
            Assert.Empty(faults);
        }

        [Fact]
        public void TheMsl_MapsEveryEntitySetAndAssociationSet()
        {
            foreach (var model in Models)
            {
                var names = ResourceNames(model);
                XElement csdl = Resource(names[0]).Root, msl = Resource(names[2]).Root;
                var mapped = All(msl, "EntitySetMapping").Select(m => Attr(m, "Name")).ToList();
                // Both lists are sorted before comparing, so only the set of names matters, not
                // their order.
                Assert.Equal(All(csdl, "EntitySet").Select(s => Attr(s, "Name")).OrderBy(n => n), mapped.OrderBy(n => n));
                // an association with a foreign key property is mapped with its dependent's entity set
                var byForeignKey = All(csdl, "Association").Where(a => All(a, "ReferentialConstraint").Any()).Select(a => Attr(csdl, "Namespace") + "." + Attr(a, "Name"));
                var associationSets = All(csdl, "AssociationSet").Where(s => !byForeignKey.Contains(Attr(s, "Association"))).Select(s => Attr(s, "Name"));
                Assert.Equal(associationSets.OrderBy(n => n), All(msl, "AssociationSetMapping").Select(m => Attr(m, "Name")).OrderBy(n => n));
                // Function imports are compared in document order, without sorting.
                Assert.Equal(All(csdl, "FunctionImport").Select(f => Attr(f, "Name")), All(msl, "FunctionImportMapping").Select(f => Attr(f, "FunctionImportName")));

                // the loaders check names, types, keys and constraints across the three; the views, every column
                // and association of each set (no SQL CE provider here: its model is read as SQL Server's)
                var ssdl = Resource(names[1]).ToString().Replace("System.Data.SqlServerCe.4.0", "System.Data.SqlClient").Replace("ProviderManifestToken=\"4.0\"", "ProviderManifestToken=\"2008\"");
                // Each loader takes XmlReaders, so the edited SSDL text goes through a
                // StringReader.
                var edm = new EdmItemCollection(new[] { csdl.CreateReader() });
                var store = new StoreItemCollection(new[] { XmlReader.Create(new StringReader(ssdl)) });
                var mapping = new StorageMappingItemCollection(edm, store, new[] { msl.CreateReader() });
                var errors = new List<EdmSchemaError>();
                // GenerateViews reports mapping problems into the list. Each one is prefixed with
                // the model name, so a failure shows which model broke.
                mapping.GenerateViews(errors);
                Assert.Empty(errors.Select(e => model + ": " + e.Message));
            }
        }
    }
}
