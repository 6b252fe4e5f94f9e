/*
 * Builds a selectable tree of a material catalogue's sections. One root node stands for the
 * catalogue itself, and the sections are nested beneath it by parent id, recursively. The tree's
 * mode sets single or multi selection and, through each node's AllowSelection, decides whether the
 * catalogue root can be picked. Nodes keep a back reference to the tree to read that mode.
 * CreateChildNode builds a new unsaved section linked to the node it is called on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BaseLib.Tree;
using BaseLib;
using DBServices.Services;
using System.ComponentModel;

namespace DBServices.PMS
{
    public class PMS_CatalogueTree : ITree
    {
        /// <summary>
        /// Flat list of every section. CreateTree and CreateNode filter it by IdParent to rebuild
        /// the hierarchy, so it must be assigned before CreateTree runs.
        /// </summary>
        private ObservableCollection<PMS_MaterialCatalogueSection> CatalogueSections;

        private PMS_MaterialCatalogue catalogue;
        public PMS_MaterialCatalogue Catalogue
        {
            get { return catalogue; }
            set { catalogue = value; }
        }

        public enum ModeAction
        {
            None,
            LoadContent,
            IncludeTo
        }

        private ModeAction _TreeMode;
        public ModeAction TreeMode
        {
            get { return _TreeMode; }
            set 
            { 
                _TreeMode = value;
                // IncludeTo switches to multi-select, while None and LoadContent both use
                // single-select.
                SelectType = value == ModeAction.IncludeTo ? NodeSelectType.Multi : NodeSelectType.Single;
                OnPropertyChanged(new PropertyChangedEventArgs("TreeMode"));
            }
        }


        public PMS_CatalogueTree(PMS_MaterialCatalogue catalogue, ObservableCollection<PMS_MaterialCatalogueSection> sections)
        {
            Catalogue = catalogue;
            this.CatalogueSections = sections;
            // RootNodes must exist before CreateTree, which adds to it and then indexes its first
            // element.
            this.RootNodes = new ObservableCollection<ITreeNode>();
            CreateTree();
        }

        private void CreateTree()
        {
            // The catalogue node is the only root. Its constructor marks it fictitious, so it has
            // no Section and its ID is -1.
            RootNodes.Add(new PMS_CatalogueNode(this, Catalogue));
            RootNodes[0].Nodes = new ObservableCollection<ITreeNode>();
            // Only sections without a parent hang directly under the catalogue node, ordered by
            // Name with MultipleNumberComparer.
            foreach (var Sec in CatalogueSections.Where(item => !item.IdParent.HasValue).OrderBy(i => i.Name, new MultipleNumberComparer()))
            {
                RootNodes[0].Nodes.Add(CreateNode(Sec, (PMS_CatalogueNode)RootNodes[0]));
            }
        }

        private PMS_CatalogueNode CreateNode(PMS_MaterialCatalogueSection Node, PMS_CatalogueNode Parent)
        {
            var NewNode = new PMS_CatalogueNode(this, Node);
            var Nodes = new List<PMS_CatalogueNode>();
            // Children are found by scanning the whole list for each node, so building takes about
            // n squared comparisons for n sections. A section whose parent id matches no section
            // here is never reached from a root and is left out of the tree.
            foreach (var SecodChild in CatalogueSections.Where(item => item.IdParent == Node.Id && item.IdParent.HasValue).OrderBy(i => i.Name, new MultipleNumberComparer()))
            {
                Nodes.Add(CreateNode(SecodChild, NewNode));
            }

            // Children were built with NewNode as their parent argument before this node gets its
            // own parent.
            NewNode.ParentNode = Parent;

            NewNode.Nodes = new ObservableCollection<ITreeNode>();
            // SectionChildren is replaced by a fresh collection, so the section entity mirrors the
            // node's children in the same order.
            NewNode.Section.SectionChildren = new ObservableCollection<PMS_MaterialCatalogueSection>();
            // The children are sorted again by Title. For a section node Title is its Name, so
            // this matches the query order above.
            foreach (var NodeChild in Nodes.OrderBy(i => i.Title, new MultipleNumberComparer()))
            {
                NewNode.Nodes.Add(NodeChild);
                NewNode.Section.SectionChildren.Add(NodeChild.Section);
            }

            return NewNode;
        }
    }

    public class PMS_CatalogueNode : ITreeNode
    {
        public PMS_MaterialCatalogueSection Section { get; set; }
        public PMS_MaterialCatalogue Catalogue { get; set; }
        /// <summary>
        /// A node without a Section, such as the catalogue root, reports -1.
        /// </summary>
        public override int ID { get { return Section != null ? Section.Id : -1; } }
        public override string Title
        {
            get
            {
                // Falls back to the catalogue name, and gives null when neither a section nor a
                // catalogue is set.
                return Section != null ? Section.Name : Catalogue != null ? Catalogue.Name : null;
            }
        }

        public PMS_CatalogueNode(PMS_CatalogueTree catalogueTree, PMS_MaterialCatalogueSection sectionCurrent)
        {
            this.Tree = catalogueTree;
            this.Section = sectionCurrent;
        }

        /// <summary>
        /// Used for the catalogue root. IsFictitiousNode blocks selecting it in IncludeTo and
        /// LoadContent modes, and it makes CreateChildNode create a top-level section.
        /// </summary>
        public PMS_CatalogueNode(PMS_CatalogueTree catalogueTree, PMS_MaterialCatalogue catalogCurrent)
        {
            this.Tree = catalogueTree;
            this.Catalogue = catalogCurrent;
            IsFictitiousNode = true;
        }


        /// <summary>
        /// In None mode every node, the catalogue root included, can be selected. In IncludeTo and
        /// LoadContent only section nodes can be selected, and any other enum value is refused.
        /// </summary>
        protected override bool AllowSelection()
        {            
            switch (((PMS_CatalogueTree)Tree).TreeMode)
            {
                case PMS_CatalogueTree.ModeAction.None:
                    {
                        return true;
                    }
                case PMS_CatalogueTree.ModeAction.IncludeTo:
                    {
                        return !IsFictitiousNode;
                    }
                case PMS_CatalogueTree.ModeAction.LoadContent:
                    {
                        return !IsFictitiousNode;
                    }                
                default:
                    return false;
            }
        }

        public override ITreeNode CreateChildNode()
        {
            // Under the root, the new section takes the catalogue's id and no parent. Under a
            // section it inherits that section's catalogue id and uses the section as its parent,
            // so calling this on section 7 gives IdParent 7.
            var NewSec = new PMS_MaterialCatalogueSection() { IdMaterialCatalogue = IsFictitiousNode ? Catalogue.Id : Section.IdMaterialCatalogue, IdParent = IsFictitiousNode ? null as int? : Section.Id };
            var Node = new PMS_CatalogueNode((PMS_CatalogueTree)Tree, NewSec);
            // The node is linked only through ParentNode. It is not added to this node's Nodes
            // collection here.
            Node.ParentNode = this;
            Node.SetPathByParent();
            return Node;
        }


        public override string ToString()
        {
            return Title;
        }

    }

}
