/*
 * Builds an in-memory tree of template nodes from a flat collection of template objects. It starts
 * at the main template's parentless object and recurses through children matched by parent id. A
 * child object that points at a sub-template is either skipped or replaced by that sub-template's
 * root object, and the pointing object is kept on the node as its link. The tree's mode sets the
 * selection type and recursive selection, and each node's AllowSelection reads that mode (and, in
 * MoveTo, the node being moved) to decide what may be picked. Nodes also collect the sub-templates
 * linked beneath them, expand or collapse link nodes, and delete their branch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;

using BaseLib;
using BaseLib.Tree;
using DBServices.EDM;

namespace DBServices.PMS
{
    /// <summary>
    /// Holds the main template and the flat object list it was built from; the constructor builds
    /// the whole tree at once, so the list must already contain the main template's root object.
    /// </summary>
    public class PMS_TemplateTree : ITree
    {

        #region Public Properties

        public PMS_Template MainTemplate { get; set; }
        public Boolean IncludeSubTemplates { get; set; }

        #region Module-Related

        public enum ModeAction
        {
            None, CopyFrom, CopyTo, MoveFrom, MoveTo
        }

        /// <summary>
        /// The caller's collection is stored by reference and read both during construction and
        /// later by CheckPossibilityToBeSubTemplOf.
        /// </summary>
        private ObservableCollection<PMS_TObject> TmpObjects;

        private ModeAction _TreeMode;
        public ModeAction TreeMode
        {
            get { return _TreeMode; }
            set
            {
                _TreeMode = value;
                // None gives single selection; every other mode gives multi-selection.
                SelectType = (value == ModeAction.None) ? NodeSelectType.Single : NodeSelectType.Multi;
                // Recursive selection is on only for CopyFrom and MoveFrom, so a source pick can
                // take whole branches while a target pick (CopyTo, MoveTo) or normal use stays
                // node-by-node.
                RecursiveSelectType = (value == ModeAction.None || value == ModeAction.CopyTo || value == ModeAction.MoveTo) ? NodeRecursiveSelectType.Off : NodeRecursiveSelectType.On;
                OnPropertyChanged(new PropertyChangedEventArgs("TreeMode"));
            }
        }
        private PMS_TemplateNode _TNodeSourceMoving;
        public PMS_TemplateNode TNodeSourceMoving
        {
            get { return _TNodeSourceMoving; }
            set
            {
                // TreeMode must be switched to MoveTo before the source node is assigned.
                if (TreeMode != ModeAction.MoveTo) throw new Exception("Доступно только в режиме дерева 'MoveTo'!");
                _TNodeSourceMoving = value;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Создаёт шаблонное дерево для указанного шаблона
        /// </summary>
        public PMS_TemplateTree(PMS_Template mainTemplate, ObservableCollection<PMS_TObject> tmpObjects, Boolean includeSubTemplates)
        {
            MainTemplate = mainTemplate;
            IncludeSubTemplates = includeSubTemplates;
            TmpObjects = tmpObjects;

            RootNodes = new ObservableCollection<ITreeNode>();
            CreateTemplateTree();
        }

        private void CreateTemplateTree()
        {
            // First throws if the list holds no parentless object for the main template; if there
            // are several, only the first becomes the root.
            RootNodes.Add(CreateNode(TmpObjects.Where(item => item.IdTemplate == MainTemplate.Id && !item.IdParent.HasValue).First(), null, null));
        }

        private PMS_TemplateNode CreateNode(PMS_TObject Node, PMS_TemplateNode Parent, PMS_TObject TObjectIsSubLink)
        {
            PMS_TemplateNode current = new PMS_TemplateNode(this, Node, TObjectIsSubLink);
            List<PMS_TemplateNode> subNodes = new List<PMS_TemplateNode>();

            // The order by Name is not final, because the children are sorted again by Title below
            // once sub-template substitution has changed their titles.
            foreach (var item in TmpObjects.Where(item => item.IdParent == Node.Id).OrderBy(item => item.Name))
            {
                PMS_TObject curItem = item;
                if (item.IdSubTemplate != null)
                    if (IncludeSubTemplates) curItem = TmpObjects.Where(i => i.IdParent == null && i.IdTemplate == item.IdSubTemplate).First();
                    else continue;
                // The original link object is passed down only for real links, so the child node
                // shows the sub-template root while remembering which object of this template
                // points to it.
                subNodes.Add(CreateNode(curItem, current, item.IdSubTemplate != null ? item : null));
            }

            // ParentNode is set only after all children exist, so children are built before their
            // parent knows its own parent.
            current.ParentNode = Parent;
            current.Nodes = new ObservableCollection<ITreeNode>();
            // The object's children list is replaced on every build, dropping whatever it held
            // before.
            current.TObject.TObjectChildren = new ObservableCollection<PMS_TObject>();
            foreach (var item in subNodes.OrderBy(i => i.Title))
            {
                current.Nodes.Add(item);
                // When this node is itself reached through a link, its object is the
                // sub-template's root and its children list stays empty even though Nodes is
                // filled.
                if (TObjectIsSubLink == null) current.TObject.TObjectChildren.Add(item.TObjectIsSubLink != null ? item.TObjectIsSubLink : item.TObject); // В этом алгоритме идёт ссылка в дочерний шаблон, следовательно добавляем дочерний TObject
            }

            return current;
        }


        /// <returns>True - можно назначить. False - нельзя</returns>
        public Boolean CheckPossibilityToBeSubTemplOf(PMS_Template SourceTempl)
        {
            // Returns true only when no loaded object already uses SourceTempl as its
            // sub-template.
            PMS_TObject tObjBelongsToSourceTempl = TmpObjects.Where(item => item.IdSubTemplate == SourceTempl.Id).FirstOrDefault();
            return tObjBelongsToSourceTempl == null;
        }

        public void ExpandSubTemplNodes(Boolean expand)
        {
            foreach (ITreeNode item in RootNodes)
            {
                // Roots stay fully expanded; only the nodes below them are then adjusted by the
                // sub-template rule.
                item.Expand(recursive: true);
                foreach (PMS_TemplateNode nodeItem in item.Nodes)
                    nodeItem.ExpandSubTemplNodesRecursivelyDown(expand);
            }
        }
    }



    /// <summary>
    /// Wraps one template object; for a link node TObject is the sub-template's root and
    /// TObjectIsSubLink is the object of the outer template that refers to it.
    /// </summary>
    public class PMS_TemplateNode : ITreeNode
    {

        #region Properties

        public PMS_TObject TObject { get; set; }
        public PMS_TObject TObjectIsSubLink { get; set; }
        /// <summary>
        /// The object that belongs to the template this node appears in, whether it is the link or
        /// a plain object.
        /// </summary>
        public PMS_TObject TObjectOfCurTempl { get { return IsLinkOnSubTempl ? TObjectIsSubLink : TObject; } }

        public override int ID
        {
            // A link node uses the link's id, so the same sub-template root shown under two links
            // gets two different IDs; a node with no object reports -1.
            get { return IsLinkOnSubTempl ? TObjectIsSubLink.Id : (TObject != null ? TObject.Id : -1); }
        }
        public override String Title
        {
            // For a link with UsePostfix, a root named "Pump" under a link named "A" gives "Pump
            // A"; without it only "A" is shown.
            get { return IsLinkOnSubTempl ? (TObjectIsSubLink.UsePostfix ? String.Format("{0} {1}", TObject.Name, TObjectIsSubLink.Name) : TObjectIsSubLink.Name) : TObject.Name; }
        }
        public Boolean IsLinkOnSubTempl { get { return TObjectIsSubLink != null; } }
        public Boolean IsNotLinkOnSubTempl { get { return !IsLinkOnSubTempl; } }
        /// <summary>
        /// A node with no tree, such as the one from CreateRootNode, counts as part of the main
        /// template.
        /// </summary>
        public Boolean IsNodeOfMainTemplate { get { return Tree == null || this.TObject.IdTemplate == ((PMS_TemplateTree)Tree).MainTemplate.Id; } }
        public Boolean IsNodeOfAnotherTemplate { get { return !IsNodeOfMainTemplate; } }
        /// <summary>
        /// A link node also obeys the main template when the link object belongs to it, even though
        /// its shown object comes from the sub-template.
        /// </summary>
        public Boolean IsNodeObeysToMainTemplate { get { return IsNodeOfMainTemplate || (IsLinkOnSubTempl && TObjectIsSubLink.IdTemplate == ((PMS_TemplateTree)Tree).MainTemplate.Id); } }
        public Boolean IsHead { get { return !TObject.IdParent.HasValue; } }
        public Boolean IsRecursiveSelection
        {
            // Link nodes are always recursive when the tree allows recursion; other nodes follow
            // the tree-wide flag, which the setter changes for all nodes at once.
            get { return Tree.RecursiveSelectType == NodeRecursiveSelectType.On && (IsLinkOnSubTempl || Tree.IsRecursiveSelection); }
            set {
                Tree.IsRecursiveSelection = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsRecursiveSelection"));
            }
        }

        #endregion

        #region Constructors

        public PMS_TemplateNode(PMS_TemplateTree templateTree, PMS_TObject tObjectCurrent, PMS_TObject tObjectIsSubLink = null)
        {
            Tree = templateTree;

            TObject = tObjectCurrent;
            // Writes the sub-template root onto the link object, a side effect on the shared
            // object list.
            if (tObjectIsSubLink != null) tObjectIsSubLink.TObjectOfSubTemplate = tObjectCurrent;
            TObjectIsSubLink = tObjectIsSubLink;
        }

        #endregion

        // выделение, которое отменяет создание нового выделения и отменяет выделение у других 
        // выделение осуществляется только в том случае, если возвращается true
        protected override Boolean AllowSelection()
        {
            switch (((PMS_TemplateTree)Tree).TreeMode)
            {
                case PMS_TemplateTree.ModeAction.None:
                    return true;
                case PMS_TemplateTree.ModeAction.CopyFrom:
                    // In CopyFrom any node except the tree root can be picked.
                    return IsNonTreeRoot;
                case PMS_TemplateTree.ModeAction.CopyTo:
                    // In CopyTo only nodes of the main template can be targets.
                    return IsNodeOfMainTemplate;
                case PMS_TemplateTree.ModeAction.MoveFrom:
                    // A move source must not be the tree root and must be owned by the main
                    // template, directly or through its link.
                    return IsNonTreeRoot && IsNodeObeysToMainTemplate;
                case PMS_TemplateTree.ModeAction.MoveTo:
                    if (!IsNodeOfMainTemplate) return false;
                    else
                    { // нельзя выделять в месте куда собираемся выделить
                        if (((PMS_TemplateTree)Tree).TNodeSourceMoving != null)
                        {
                            // The source itself, its current parent and all its descendants are
                            // ruled out; for example, moving a node under its own child would put
                            // it inside itself.
                            List<ITreeNode> except = new List<ITreeNode>() { ((PMS_TemplateTree)Tree).TNodeSourceMoving, ((PMS_TemplateTree)Tree).TNodeSourceMoving.ParentNode };
                            except = except.Concat(((PMS_TemplateTree)Tree).TNodeSourceMoving.AllSubNodes).ToList();
                            // Matching is by ID, so link nodes are compared by their link id.
                            return except.Where(item => item.ID == ID).FirstOrDefault() == null;
                        }
                        return true;
                    }
                default: break;
            }

            return false;
        }


        public override ITreeNode CreateChildNode()
        {
            // The new object gets this node's template and id as its parent; neither it nor the
            // new node is added to TmpObjects or to Nodes here.
            PMS_TObject tObjNew = new PMS_TObject() { IdTemplate = TObject.IdTemplate, IdParent = TObject.Id } ;
            PMS_TemplateNode tNodeNew = new PMS_TemplateNode((PMS_TemplateTree)Tree, tObjNew);
            tNodeNew.ParentNode = this;
            tNodeNew.SetPathByParent();
            return tNodeNew;
        }
        /// <summary>Создаёт пустой объект, который будет использоваться в качестве дерева, если у него нет корней</summary>
        /// <returns>Пустой ITreeNode</returns>
        public static PMS_TemplateNode CreateRootNode()
        {
            // Placeholder with no tree, used when a tree has no roots.
            PMS_TObject tObj = new PMS_TObject() { IsCritical = false, IsSystem = false };
            PMS_TemplateNode tNode = new PMS_TemplateNode(null, tObj);
            return tNode;
        }


        /// <summary>
        /// Берёт те шаблоны, на которые есть прямые ссылки в этом узле и в дочерних
        /// </summary>
        public List<PMS_Template> GetSubTemplates()
        {
            List<PMS_Template> result = new List<PMS_Template>();
            // For a link node TObject is the sub-template's root, so its template is the linked
            // sub-template.
            if (IsLinkOnSubTempl) result.Add(TObject.CurrentTemplate);
            var list = Nodes.ToList();
            foreach (ITreeNode item in list)
            {
                PMS_TemplateNode tNode = (PMS_TemplateNode)item;
                foreach (PMS_Template subTempl in tNode.GetSubTemplates())
                    result.Add(subTempl);
            }
            // The same sub-template linked in several places appears once after Distinct with the
            // entity comparer.
            return result.Distinct(new EntityComparer<PMS_Template>()).Select(i => i).ToList();
        }

        /// <summary>Сворачивает узлы, присоединённые в качестве подшаблонов, если sswich равняется expand, при этом остальные же раскрывает и наоборот</summary>
        /// <param name="expand">Раскрыть или свернуть узлы ПодШаблонов </param>
        internal void ExpandSubTemplNodesRecursivelyDown(Boolean expand)
        {
            // With expand true, link nodes open and all others close; with false it is the other
            // way round.
            if (IsLinkOnSubTempl) IsExpanded = expand; else IsExpanded = !expand;
            foreach (PMS_TemplateNode item in Nodes)
                item.ExpandSubTemplNodesRecursivelyDown(expand);
        }

        /// <summary>Удаляет узел</summary>
        public void Delete()
        {
            // A link node deletes from its link object, so the branch removed belongs to this
            // template rather than the sub-template's root.
            if (IsLinkOnSubTempl) TObjectIsSubLink.DeleteTreeBranch();
            else TObject.DeleteTreeBranch();
        }



        public override string ToString()
        {
            return Title;
        }
    }

}
