/*
 * Tests for the studio context types. DirtyObjects links a changed object to a dependent under a
 * DirtyState flag, and GetRefMetadata and GetRefCount read those links back across chains. The
 * tests also check that the unique collections reject nulls and repeats, and that RootObjectEntry
 * works as a hash key. Further tests check which state StudioContext instances share, and that
 * HideRoots is read from a ModelTree.config under the first resource path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

// The library keeps process-wide state (settings, hidden roots, the shared message list), and the
// dialogs share one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALRELIO.Studio.Common.Tests
{
    public class ContextTests
    {
        /// <summary>
        /// A root object that carries only a full name and does not override Equals, so two
        /// instances with the same name are different references.
        /// </summary>
        private class Root : IRootMetadataObject
        {
            public Root(string fullName) { FullName = fullName; }
            public string FullName { get; private set; }
        }

        /// <summary>
        /// Empty engine; the tests use it only to check that a copied context holds the same
        /// instance.
        /// </summary>
        private class Engine : IMetadataDesigntimeEngine
        {
        }

        [Fact]
        public void DirtyObjectsGiveTheDependentsOfAChangedObject()
        {
            var dirty = new StudioContext().DirtyObjects;
            dirty.Add("Entity.A", "Query.B", DirtyState.Modify);
            dirty.Add("Entity.A", "Table.C", DirtyState.Delete);

            // Combining the flags with | asks for links in either state. Assert.Equal compares
            // arrays in order, so this also fixes the order as Query.B then Table.C.
            Assert.Equal(new[] { "Query.B", "Table.C" }, dirty.GetRefMetadata<string>("Entity.A", DirtyState.Modify | DirtyState.Delete));
            // Two links were added from Entity.A, so the count is 2; Clear then drops it to 0.
            Assert.Equal(2, dirty.GetRefCount<string>("Entity.A"));
            dirty.Clear("Entity.A");
            Assert.Equal(0, dirty.GetRefCount<string>("Entity.A"));
        }

        [Fact]
        public void DirtyObjectsFollowChainsFilterByStateAndClearWholeChains()
        {
            var dirty = new DirtyObjects();
            dirty.Add("A", "B", DirtyState.Modify);
            dirty.Add("B", "C", DirtyState.Delete);
            dirty.Add("X", "Y", DirtyState.Add);

            // A reaches C only through B, so a query from A walks the chain rather than stopping
            // at direct links.
            Assert.Equal(new[] { "B", "C" }, dirty.GetRefMetadata<string>("A", DirtyState.Modify | DirtyState.Delete));
            // With only Delete asked for, B (linked by Modify) is not returned, but the walk still
            // passes through it to report C.
            Assert.Equal(new[] { "C" }, dirty.GetRefMetadata<string>("A", DirtyState.Delete));
            // X→Y is the only Add link, and it does not connect to A, so the result is empty.
            Assert.Empty(dirty.GetRefMetadata<string>("A", DirtyState.Add));

            // Clearing the end of a chain takes every node that reaches it.
            dirty.Clear("C");
            Assert.Equal(0, dirty.GetRefCount<string>("A"));
            Assert.Equal(0, dirty.GetRefCount<string>("B"));
            // X→Y shares no node with the cleared chain, so its single link survives.
            Assert.Equal(1, dirty.GetRefCount<string>("X"));

            // Two changed objects reaching one object through a shared node are both its
            // dependents, and clearing it unlinks both.
            dirty.Add("P", "M", DirtyState.Modify);
            dirty.Add("M", "T", DirtyState.Modify);
            dirty.Add("Q", "M", DirtyState.Modify);
            // Asking from T gives M, P and Q: M links to T, and both P and Q link to M, so each
            // reaches T through the shared node.
            Assert.Equal(new[] { "M", "P", "Q" }, dirty.GetRefMetadata<string>("T", DirtyState.Modify));
            dirty.Clear("T");
            // Q was linked only to M, yet clearing T removes that link as well.
            Assert.Equal(0, dirty.GetRefCount<string>("Q"));
        }

        [Fact]
        public void NodeCollectionRejectsNullsAndNodesOfAStoredTarget()
        {
            var nodes = new UniqueNodeCollection();
            var node = new DirtyObjectNode("A");
            nodes.Add(node);
            nodes.Add(node);
            nodes.Add(new DirtyObjectNode("A"));
            nodes.Add(null);
            nodes.Add(new DirtyObjectNode(new Root("R")));
            nodes.Add(new DirtyObjectNode(new Root("R")));

            // Only two are kept. The repeated node, the second node for target "A" and the null
            // are rejected. Of the two separate Root instances named R, only one is kept, so
            // matching does not depend on reference identity.
            Assert.Equal(2, nodes.Count);
        }

        [Fact]
        public void UniqueMetadataCollectionKeepsEachObjectOnce()
        {
            var list = new UniqueMetadataCollection();
            var root = new Root("Pkg.Customer");
            list.Add("Query.B");
            list.Add("Query.B");
            list.Add(null);
            list.Add(root);
            list.Add(new Root("Pkg.Customer"));

            // The repeated string, the null and the second Root with the same full name are
            // rejected, leaving 2.
            Assert.Equal(2, list.Count);
            // A fresh Root instance with the stored name is still found.
            Assert.True(list.Contains(new Root("Pkg.Customer")));
            list.Remove("Query.B");
            Assert.False(list.Contains("Query.B"));
            list.Clear();
            Assert.Equal(0, list.Count);
        }

        [Fact]
        public void RootObjectEntryIsAKeyByNameAndType()
        {
            // RootObjectEntry works as a HashSet key only if Equals and GetHashCode cover both
            // name and type. The enum declares no members, so the test casts integers.
            var entries = new HashSet<RootObjectEntry> { new RootObjectEntry("Pkg.Customer", (RootObjectType)1) };

            Assert.Contains(new RootObjectEntry("Pkg.Customer", (RootObjectType)1), entries);
            Assert.DoesNotContain(new RootObjectEntry("Pkg.Customer", (RootObjectType)2), entries);
            Assert.DoesNotContain(new RootObjectEntry("Pkg.Order", (RootObjectType)1), entries);
        }

        [Fact]
        public void StudioContextsShareGlobalSettingsAndCopiesShareState()
        {
            // The value is set on the static class, so every StudioContext, including ones made
            // later, reads it.
            StudioGlobalContext.AppInstallPath = "/opt/studio";
            var first = new StudioContext { Engine = new Engine(), MetadataPath = "Pkg.Customer" };
            // The copy constructor shares the source context's DirtyObjects and Engine by
            // reference.
            var copy = new StudioContext(first);

            Assert.Equal("/opt/studio", new StudioContext().AppInstallPath);
            Assert.Same(first.DirtyObjects, copy.DirtyObjects);
            Assert.Same(first.Engine, copy.Engine);
            // A context built without a source gets its own DirtyObjects.
            Assert.NotSame(first.DirtyObjects, new StudioContext().DirtyObjects);
            Assert.Same(StudioGlobalContext.MessageContainer, copy.MessageContainer);
        }

        [Fact]
        public void HideRootsComeFromTheFirstResourcePathAndFollowEdits()
        {
            // A fresh folder per run, with the config at Configs/ModelTree/ModelTree.config below
            // it.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string config = Path.Combine(folder, "Configs", "ModelTree", "ModelTree.config");
            // Cleared first so the temp folder is the first resource path; the list is static and
            // other code adds to it.
            StudioGlobalContext.ResourcePaths.Clear();
            StudioGlobalContext.ResourcePaths.Add(folder);
            try
            {
                // With no config file present, HideRoots is empty rather than null, since
                // Assert.Empty fails on null.
                Assert.Empty(StudioGlobalContext.HideRoots);

                Directory.CreateDirectory(Path.GetDirectoryName(config));
                // Each write is given a distinct modification time later than now, so the two
                // versions of the file differ by date as well as by content.
                WriteConfig(config, "Diagrams", DateTime.Now.AddMinutes(1));
                Assert.Equal(new[] { "Diagrams" }, StudioGlobalContext.HideRoots);

                WriteConfig(config, "Reports", DateTime.Now.AddMinutes(2));
                // The second read returns the new root, so the value is not kept from the first
                // read.
                Assert.Equal(new[] { "Reports" }, StudioGlobalContext.HideRoots);
            }
            finally
            {
                // Restores the shared static list and removes the folder with everything in it,
                // even when an assertion fails.
                StudioGlobalContext.ResourcePaths.Clear();
                Directory.Delete(folder, true);
            }
        }

        private static void WriteConfig(string path, string root, DateTime writeTime)
        {
            // The XmlSerializer form of ModelTreesConfig: the root element is named after the
            // class, and each string[] item is a <string> element.
            File.WriteAllText(path, "<ModelTreesConfig><HideRoots><string>" + root + "</string></HideRoots></ModelTreesConfig>");
            File.SetLastWriteTime(path, writeTime);
        }
    }
}
