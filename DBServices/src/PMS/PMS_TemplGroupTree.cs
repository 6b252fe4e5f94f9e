using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;
using BaseLib;
using BaseLib.Tree;
using DBServices.EDM;

namespace DBServices.PMS
{
    /// <summary> Дерево папок и шаблонов для страницы шаблонов </summary>
    public class PMS_TemplGroupTree : ITree
    {
        /// <summary> Режим дерева </summary>
        public enum ModeAction
        {
            None,   // Обычное дерево
            CopyFrom,
            CopyTo,
            MoveFrom,
            MoveTo
        }

        /// <summary> Режим дерева </summary>
        public ModeAction TreeMode
        {
            get { return _TreeMode; }
            set
            {
                _TreeMode = value;
                // Only the plain tree allows multi-selection; every copy or move mode limits the
                // user to picking one node.
                SelectType = value == ModeAction.None ? NodeSelectType.Multiple : NodeSelectType.Single;
                // Recursive selection is used only on the source side of a copy or move (CopyFrom,
                // MoveFrom); target modes and the plain tree select nodes one by one.
                RecursiveSelectType = (value == ModeAction.None || value == ModeAction.CopyTo || value == ModeAction.MoveTo) ? 
                   NodeRecursiveSelectType.None : NodeRecursiveSelectType.Selected;
                OnPropertyChanged(new PropertyChangedEventArgs("TreeMode"));
            }
        }

        /// <summary> Перемещаемый объект. Может быть объектом (Doc) или комплексом (DocComplex) И ТОЛЬКО НИМ. </summary>
        public PMS_ObjectNode NodeSourceMoving
        {
            get { return _NodeSourceMoving; }
            set
            {
                // The moving source can be set only after TreeMode is MoveTo, so the mode must be
                // assigned first or this setter throws.
                if (TreeMode != ModeAction.MoveTo)
                    throw new Exception("Доступно только в режиме дерева 'MoveTo'!");

                _NodeSourceMoving = value;
            }
        }
        private List<PMS_Template> Templates;
        private List<PMS_TGroup> Groups;
        private ModeAction _TreeMode;
        PMS_ObjectNode _NodeSourceMoving;

        public PMS_TemplGroupTree(List<PMS_Template> templates, List<PMS_TGroup> groups)
        {
            Templates = templates;
            Groups = groups;
            RootNodes = new ObservableCollection<BaseLib.Tree.ITreeNode>();

            // Templates and Groups must be filled before the tree is built, because the whole tree
            // is made once here.
            CreateTree();
        }

        /// <summary> Создать главнфе деро узлов шаблонов / групп </summary>
        private void CreateTree()
        {
            foreach (PMS_TGroup item in Groups)
            {
                PMS_TemplateGroupNode parentNode = new PMS_TemplateGroupNode(this, item);
                List<PMS_TemplateGroupNode> nodes = new List<PMS_TemplateGroupNode>();

                // A group with Id 0 also collects templates that have no group, so templates with
                // a null IdTGroup end up under it. A template whose IdTGroup matches no group in
                // the list gets no node.
                foreach (PMS_Template tempItem in Templates.Where(o => o.IdTGroup == item.Id || (o.IdTGroup == null && item.Id == 0)).OrderBy(o => o.Name))
                    nodes.Add(CreateNode(tempItem, parentNode));
                // The child list is rebuilt and filled in title order, so the final order comes
                // from the node titles and not from the template query.
                parentNode.Nodes = new ObservableCollection<ITreeNode>();
                foreach (var node in nodes.OrderBy(i => i.Title))
                    parentNode.Nodes.Add(node);
                // Groups become root nodes in the order of the Groups list; only their templates
                // are sorted.
                RootNodes.Add(parentNode);
            }
        }

        /// <summary> Создать узел шаблона для вывода </summary>
        private PMS_TemplateGroupNode CreateNode(PMS_Template tepmlate, PMS_TemplateGroupNode parentNode)
        {
            return new PMS_TemplateGroupNode(this, tepmlate) { ParentNode = parentNode, Nodes = new ObservableCollection<ITreeNode>() };
        }
    }

    /// <summary> Узел дерева шаблонов / групп. Может быть объединяющим элементом - папкой (объект типа TGroup) или шаблоном (PMS_Template)
    /// Внимание! По абстрактному классу "ITreeNode" построен PMS_ObjectNode!!! Поэтому данные классы РАЗДЕЛИТЬ НЕЛЬЗЯ!!!!! </summary>
    public class PMS_TemplateGroupNode : ITreeNode
    {
        /// <summary> Асоциированный шаблон для вывода </summary>
        public PMS_Template Template
        {
            get { return _template; }
            set { _template = value; }
        }
        /// <summary> Асоциированная группа для вывода </summary>
        public PMS_TGroup Group
        {
            get { return _group; }
            set { _group = value; }
        }
        /// <summary> ID Узла </summary>
        public override int ID
        {
            get
            {
                // Template is checked before Group, so a node that somehow holds both reports the
                // template id.
                if (IsTemplate)
                    return Template.Id;
                if (IsGroup)
                    return -Group.Id;

                return 0;
            }
        }
        /// <summary> Название Узла </summary>
        public override string Title
        {
            get
            {
                if (IsGroup)
                    return Group.Name;
                if (IsTemplate)
                    return Template.Name;

                return null;
            }
        }
        /// <summary> ЯВЛЯЕТСЯ группой </summary>
        public bool IsGroup { get { return Group != null; } }
        /// <summary> ЯВЛЯЕТСЯ шаблоном </summary>
        public bool IsTemplate { get { return Template != null; } }

        PMS_Template _template;
        PMS_TGroup _group;

        public PMS_TemplateGroupNode(PMS_TemplGroupTree tree, PMS_Template template)
        {
            Tree = tree;
            Template = template;
        }


        public PMS_TemplateGroupNode(PMS_TemplGroupTree objTree, PMS_TGroup group)
        {
            Tree = objTree;
            Group = group;
        }

        /// <summary> Можно ли выбрать узел? </summary>
        protected override bool AllowSelection()
        {
            // Nodes can be selected only in the plain tree; in every copy or move mode this
            // returns false.
            if (((PMS_TemplGroupTree)Tree).TreeMode == PMS_TemplGroupTree.ModeAction.None)
                return true;

            return false;
        }

        /// <summary> Создать дочерний узел </summary>
        public override ITreeNode CreateChildNode()
        {
            // On a group node the new template goes into that group (none for the Id 0 group, which
            // collects templates without a group); on a template node it takes the template's group.
            PMS_Template tmpl = new PMS_Template() { IdTGroup = IsGroup ? (Group.Id != 0 ? Group.Id : (int?)null) : this.Template.IdTGroup};
            PMS_TemplateGroupNode node = new PMS_TemplateGroupNode((PMS_TemplGroupTree)Tree, tmpl);
            node.ParentNode = this;
            node.SetPathByParent();
            return node;
        }

        /// <summary> Развернуть узлы в дереве рекурсивно вниз</summary>
        internal void ExpandSubTemplNodesRecursivelyDown(bool expand)
        {
            // Passing true expands the node and passing false collapses it.
            IsExpanded = expand;

            // Each child is cast to PMS_TemplateGroupNode, so any child of another type makes the
            // loop throw.
            foreach (PMS_TemplateGroupNode node in Nodes)
                node.ExpandSubTemplNodesRecursivelyDown(expand);
        }

        /// <summary> Строка выгрузки </summary>
        public override string ToString()
        {
            return this.Title;
        }
    }
}
