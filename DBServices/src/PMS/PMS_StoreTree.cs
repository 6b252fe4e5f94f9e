/*
 * Builds an in-memory tree of store sections from a flat list, with a single fictitious root above
 * the top-level sections. The constructor stores the list, creates the root collection and then
 * builds the whole tree at once by recursion. A section is placed under the section whose Id
 * equals its IdParent, and siblings are sorted by name with MultipleNumberComparer. TreeMode
 * chooses single or multiple selection, and PMS_StoreNode reads it to decide whether a node can be
 * selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;

using BaseLib.Tree;
using DBServices.Services;

namespace DBServices.PMS
{
    public class PMS_StoreTree: ITree
    {
        /// <summary>
        /// The flat source list, read only while the tree is built. Changes made to it later do not
        /// reach the nodes.
        /// </summary>
        private ObservableCollection<PMS_StoreSection> StoreSections;


        private int? _IdShip;
        public int? IdShip
        {
            get { return _IdShip; }
            private set { _IdShip = value; }
        }
        //---------------------------------------------------------------------------------------------------

        public enum ModeAction
        {
            None,
            LoadContent,
            IncludeTo
        }
        private ModeAction _TreeMode;
        public ModeAction TreeMode
        {
            get
            {
                return _TreeMode;
            }
            set
            {
                _TreeMode = value;

                // Only IncludeTo allows choosing several sections at once. None and LoadContent
                // fall back to single selection.
                if (value == ModeAction.IncludeTo)   SelectType = NodeSelectType.MultipleSelect;
                else
                                                              SelectType = NodeSelectType.SingleSelect;

                OnPropertyChanged(new PropertyChangedEventArgs("TreeMode"));
            }
        }


        //------------------------------------------------------------------------------

        public PMS_StoreTree(int? shipId, string rootNodeName, ObservableCollection<PMS_StoreSection> sections)
        {
            // IdShip is stored for callers. Building the tree does not use it.
            IdShip = shipId;
            StoreSections = sections;

            // Корень
            RootNodes = new ObservableCollection<ITreeNode>();
            // RootNodes must already exist here, because CreateTree adds the root node to it.
            CreateTree(rootNodeName);
        }


        void CreateTree(string rootNodeName)
        {
            //Выбираем узлы верхнего уровня
            //А дальше уже идёт рекурсия
            RootNodes.Add(new PMS_StoreNode(this, rootNodeName));

            // Index 0 is the fictitious root just added. Only sections with no parent go beneath
            // it.
            RootNodes[0].Nodes = new ObservableCollection<ITreeNode>();
            foreach (PMS_StoreSection node_current_level in StoreSections.Where(item => item.IdParent == null)
                                                                         .OrderBy(item => item.Name, new MultipleNumberComparer()))
            {
                RootNodes[0].Nodes.Add(CreateNode(node_current_level, (PMS_StoreNode)RootNodes[0]));
            }

        }

        /// <summary>
        /// Builds the whole subtree of one section depth-first. Sections whose IdParent matches no
        /// section in the list never appear. A cycle in the parent ids would recurse without end.
        /// </summary>
        private PMS_StoreNode CreateNode(PMS_StoreSection Node, PMS_StoreNode Parent)
        {
            PMS_StoreNode NewChild = new PMS_StoreNode(this,Node);

            List<PMS_StoreNode> tmpNodes = new List<PMS_StoreNode>();
            
            // Each level scans the whole list, so building the tree costs about the square of the
            // number of sections.
            foreach (PMS_StoreSection StoreCategoryItem in StoreSections.Where(item => item.IdParent == Node.Id)
                                                                        .OrderBy(item => item.Name, new MultipleNumberComparer()))
            {
                tmpNodes.Add(CreateNode(StoreCategoryItem, NewChild));
            }

            // Parent is used only here. Children get their ParentNode inside their own call,
            // before they are added below.
            NewChild.ParentNode = Parent;
            NewChild.Nodes = new ObservableCollection<ITreeNode>();
            // The section's children collection is replaced on each build, so it mirrors the
            // node's children. The shared PMS_StoreSection objects are changed in place.
            NewChild.Section.SectionChildren = new ObservableCollection<PMS_StoreSection>();
            // Title equals the section name for these nodes, so this second sort keeps the order
            // already given by the name sort above.
            foreach (PMS_StoreNode node in tmpNodes.OrderBy(i => i.Title, new MultipleNumberComparer()))
            {
                NewChild.Nodes.Add(node);
                NewChild.Section.SectionChildren.Add(node.Section);
            }
            return NewChild;
        }

    }
}
