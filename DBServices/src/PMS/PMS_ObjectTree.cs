/*
 * Builds a browsable tree of a ship's equipment objects, grouped under partition nodes, for
 * selecting, copying and moving objects. LoadObjectTree fetches the objects and partitions, then
 * the constructor stores them and calls CreateTree. CreateTree makes the top-level nodes, and
 * CreateNode recurses down the IdParent links, filling both the node's Nodes and the object's
 * ObjectChildren. Every PMS_ObjectNode keeps a reference to its tree. Through it, the nodes share
 * TreeMode, the selection settings and the single IsRecursiveSelection flag. TreeMode must be
 * MoveTo before NodeSourceMoving can be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BaseLib.Tree;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public class PMS_ObjectTree : ITree
    {
        public Ship OwnerShip { get; set; }
        public int? IdShip
        {
            // Reads through OwnerShip, so OwnerShip must be set.
            get { return OwnerShip.ID; }
        }
        private ObservableCollection<PMS_Object> Objects;
        private ObservableCollection<PMS_Partition> Partitions;
        public bool IsLoadObjectsInNonComfirmState { get; set; }
        public bool IsManagableMode { get; set; }
        public bool IsShowImg { get; set; }

        private ModeAction _TreeMode;
        public enum ModeAction { None, CopyFrom, CopyTo, MoveFrom, MoveTo }
        public ModeAction TreeMode
        {
            get { return _TreeMode; }
            set
            {
                _TreeMode = value;
                // None turns selection off and any copy or move mode allows a single selection.
                // Recursive selection is on only for CopyFrom and MoveFrom. For example, MoveFrom
                // gives Single selection with OnlyNodesWithoutTempl.
                SelectType = value == ModeAction.None ? NodeSelectType.None : NodeSelectType.Single;
                //переключение режимов дерева может вызывать сбои в работе редактора => пока режим рекурсивной выборки, только для режима, если не миграция объектов.
                RecursiveSelectType = (value == ModeAction.None || value == ModeAction.CopyTo || value == ModeAction.MoveTo) ? NodeRecursiveSelectType.None : NodeRecursiveSelectType.OnlyNodesWithoutTempl;
                OnPropertyChanged(new PropertyChangedEventArgs("TreeMode"));
            }
        }
        private PMS_ObjectNode _NodeSourceMoving;
        public PMS_ObjectNode NodeSourceMoving
        {
            get { return _NodeSourceMoving; }
            set
            {
                // Set TreeMode to MoveTo before assigning this, otherwise the setter throws.
                if (TreeMode != ModeAction.MoveTo) throw new Exception("Доступно только в режиме дерева 'MoveTo'!");
                _NodeSourceMoving = value;
            }
        }
        public void ExpandSubTemplNodes(Boolean expand)
        {
            // Every root is expanded with Expand(true) whatever the argument is. Only the roots'
            // descendants take the expand flag.
            foreach (ITreeNode ObjRoot in RootNodes)
            {
                ObjRoot.Expand(true);
                foreach (PMS_ObjectNode ObjNode in ObjRoot.Nodes){
                    ObjNode.ExpandSubTemplNodesRecursivelyDown(expand);                    
                }
            }
        }
        /// <summary>
        /// Загрузить дерево объектов для судна с разделом
        /// </summary>
        /// <param name="partitions">если null то все отделы, иначе список идентификаторов отделов</param>
        /// <param name="isLoadObjInNonComfirmState">признак, что нужно загрузить объекты и разделы в несогласованном состоянии</param>
        /// <param name="isManagableMode">режим отображения дерева объектов для менеджемента(true), или для переноса объекта между судами(false)</param>
        /// <param name="isShowImg">признак что нужно отображать картинки на</param>
        public static PMS_ObjectTree LoadObjectTree(Ship ship, List<int> partitions, Boolean isLoadObjInNonComfirmState, Boolean isManagableMode, Boolean isShowImg)
        {
            // Objects are loaded for the ship, filtered by the same partition list that is passed
            // on for the partitions.
            ObservableCollection<PMS_Object> objects = PMS_Object.GetAllForShip(ship.ID, partitions, isLoadObjInNonComfirmState);
            ObservableCollection<PMS_Partition> parts = new ObservableCollection<PMS_Partition>();
            // A null list means all partitions, and an empty list means none, so parts stays
            // empty. In that case only objects without a partition can appear, and only in
            // non-managable mode.
            if (partitions == null || partitions.Count > 0)
            {
                //если в БД есть работы с разделом 0
                parts = isManagableMode ? PMS_Partition.GetAll(partitions) : PMS_Partition.GetUsedInCatalogForShip(ship.ID, partitions);               
            }
            // The constructor builds the whole tree at once, so the returned tree is complete.
            PMS_ObjectTree objTree = new PMS_ObjectTree(ship, isLoadObjInNonComfirmState, isManagableMode, isShowImg, objects, parts);
            return objTree;
        }

        /// <summary>
        /// Дерево объектов для загрузки программой
        /// </summary>
        /// <param name="isLoadObjInNonComfirmState">признак, что нужно загрузить объекты и разделы в несогласованном состоянии</param>
        /// <param name="isManagableMode">режим отображения дерева объектов для менеджемента(true), или для переноса объекта между судами(false)</param>
        /// <param name="isShowImg">признак что нужно отображать картинки на дерево объектов(</param>
        public PMS_ObjectTree(Ship ownerShip, Boolean isLoadObjInNonComfirmState, Boolean isManagableMode, Boolean isShowImg, ObservableCollection<PMS_Object> objects, ObservableCollection<PMS_Partition> partitions)
        {
            OwnerShip = ownerShip;
            IsLoadObjectsInNonComfirmState = isLoadObjInNonComfirmState;
            IsManagableMode = isManagableMode;
            IsShowImg = isShowImg;
            Objects = objects;
            // The caller's collection is stored as it is, so the insert below also changes it.
            Partitions = partitions;
            //раздела с кодом 0 гарантированно нет в БД, при этом работы в разделе для "отделов" в иерархической структуре отсутствуют
            if (IsManagableMode) Partitions.Insert(0, new PMS_Partition() { Name = "Without partition" });
            // RootNodes must exist before CreateTree adds to it.
            RootNodes = new ObservableCollection<ITreeNode>();
            CreateTree();
        }
        private void CreateTree()
        {
            if (!IsManagableMode)
            {
                // In non-managable mode, objects with neither a partition nor a parent become root
                // nodes, placed ahead of all partition nodes.
                foreach (PMS_Object Obj in Objects.Where(o => o.IdPartition == null && o.IdParent == null).OrderBy(o => o.Name))
                {
                    RootNodes.Add(CreateNode(Obj, null));
                }                
            }
            foreach (var item in Partitions)
            {
                PMS_ObjectNode Partition = new PMS_ObjectNode(this, item);
                List<PMS_ObjectNode> Nodes = new List<PMS_ObjectNode>();
                // The Id 0 branch gathers objects with no partition under the inserted "Without
                // partition" node. Each partition takes only its top-level objects, and deeper
                // objects come from CreateNode.
                foreach (var Obj in Objects.Where(o => (o.IdPartition == item.Id || (item.Id == 0 && o.IdPartition == null))).Where(o => o.IdParent == null).OrderBy(o => o.Name))
                {
                    Nodes.Add(CreateNode(Obj, Partition));
                }
                Partition.Nodes = new ObservableCollection<ITreeNode>();
                // Nodes are added by Title, which for object nodes is the object's name.
                foreach (PMS_ObjectNode ObjNode in Nodes.OrderBy(i => i.Title)) { Partition.Nodes.Add(ObjNode); }
                RootNodes.Add(Partition);
            }
        }
        private PMS_ObjectNode CreateNode(PMS_Object Obj, PMS_ObjectNode Parent)
        {
            // Children are matched by IdParent alone, so a child appears under its parent even if
            // its IdPartition differs. Objects whose parent chain never reaches a top-level object
            // are not placed anywhere in the tree.
            PMS_ObjectNode ResultNode = new PMS_ObjectNode(this, Obj);
            List<PMS_ObjectNode> Nodes = new List<PMS_ObjectNode>();
            // Depth-first: each child subtree is complete before this node's lists are filled.
            // Every call scans all Objects.
            foreach (PMS_Object ChObj in Objects.Where(o => o.IdParent == Obj.Id).OrderBy(item => item.Name))
            {
                Nodes.Add(CreateNode(ChObj, ResultNode));
            }
            ResultNode.ParentNode = Parent;
            ResultNode.Nodes = new ObservableCollection<ITreeNode>();
            // Replaces any earlier ObjectChildren, so after the build the object's children match
            // the node's children exactly, in Title order.
            ResultNode.Object.ObjectChildren = new ObservableCollection<PMS_Object>();
            foreach (PMS_ObjectNode Node in Nodes.OrderBy(i => i.Title))
            {
                ResultNode.Nodes.Add(Node);
                ResultNode.Object.ObjectChildren.Add(Node.Object);
            }
            return ResultNode;
        }
    }

    public class PMS_ObjectNode : ITreeNode
    {
        public PMS_Object Object { get; set; }
        public PMS_Partition Partition { get; set; }
        /// <summary>
        /// An object node reports its object's Id and a partition node the negated partition Id,
        /// for example partition 5 gives -5. A node with neither reports 0.
        /// </summary>
        public override int ID { get { return IsObject ? Object.Id : IsPartition ? -Partition.Id : 0 ; } }
        public override string Title { get { return IsPartition ? Partition.Name : IsObject ? Object.Name : null; } }
        public Boolean IsPartition { get { return Partition != null; } }
        public Boolean IsObject { get { return Object != null; } }
        /// <summary>
        /// Reads Object directly, so it is only meaningful for object nodes; a top-level object has
        /// no IdParent.
        /// </summary>
        public Boolean IsHeadOfPartition { get { return Object.IdParent == null; } }
        public Boolean IsCritical { get { return IsObject && Object.IsCritical.Value; } }
        public Boolean IsUseTempl { get { return IsObject && Object.IsUseTemplate; } }
        public Boolean IsUseTemplLink { get { return IsObject && Object.IsUseTemplateLink; } }
        public Boolean IsUseTemplRoot { get { return IsObject && Object.IsUseTemplateRoot; } }
        public Boolean IsNotUsed { get { return IsObject && Object.IsNotUsed; } }
        public Boolean HasProposeItemOnCreate { get { return IsObject && Object.HasProposeItemOnCreate; } }
        public Boolean HasProposeItemOnModify { get { return IsObject && Object.HasProposeItemOnModify; } }
        public Boolean IsUnderPreparation { get { return IsObject && Object.State == DBServices.UsualEntity.EntityState.NormalOnlyEdit; } }
        public Boolean IsRecursiveSelection
        {
            // The flag lives on the tree and is shared by every node. It reads true only while the
            // tree's recursive mode is OnlyNodesWithoutTempl, which means CopyFrom or MoveFrom.
            get { return Tree.RecursiveSelectType == NodeRecursiveSelectType.OnlyNodesWithoutTempl && Tree.IsRecursiveSelection; }
            set
            {
                // Setting the flag through any node changes it for every node, but only this node
                // raises the change event.
                Tree.IsRecursiveSelection = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsRecursiveSelection"));
            }
        }
        public PMS_ObjectNode(PMS_ObjectTree objTree, PMS_Object objectCurrent)
        {
            Tree = objTree;
            Object = objectCurrent;
        }
        public PMS_ObjectNode(PMS_ObjectTree objTree, PMS_Partition partitionCurrent)
        {
            Tree = objTree;
            Partition = partitionCurrent;
        }

        protected override Boolean AllowSelection()
        {
            // Nodes can be selected only while the tree is in None mode.
            return ((PMS_ObjectTree)Tree).TreeMode == PMS_ObjectTree.ModeAction.None ? true : false;
        }
        public override ITreeNode CreateChildNode()
        {
            // The new object is unsaved and takes its ship and partition from this node's object,
            // with that object as its parent. This node must therefore be an object node.
            PMS_Object Obj = new PMS_Object()
            {
                IdShip = Object.IdShip,
                IdParent = Object.Id,
                IdPartition = Object.IdPartition
            };
            PMS_ObjectNode chld = new PMS_ObjectNode((PMS_ObjectTree)Tree, Obj);
            chld.ParentNode = this;
            // The child is linked to this node and its path is set, but it is not added to Nodes
            // here.
            chld.SetPathByParent();
            return chld;
        }
        internal void ExpandSubTemplNodesRecursivelyDown(Boolean expand)
        {
            // Nodes are set to the flag: passing true expands them.
            IsExpanded = expand;
            // Children are visited as PMS_ObjectNode, the type the tree builds them with.
            foreach (PMS_ObjectNode ObjNode in Nodes)
            {
                ObjNode.ExpandSubTemplNodesRecursivelyDown(expand);
            }
        }
        public override string ToString()
        {
            // Displays the partition or object name; a node with neither shows null.
            return Title;
        }
    }

}
