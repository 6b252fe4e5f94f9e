/*
 * A tree node for the store tree. A node either wraps one store section or is the single
 * fictitious root, which has only a display name. ID and Title come from the section when there is
 * one. Whether a click selects the node depends on the owning PMS_StoreTree's TreeMode.
 * CreateChildNode builds a new, unsaved section whose parent is this node's section.
 */
using System;
using System.Windows;

using BaseLib.Tree;

namespace DBServices.PMS
{
    public class PMS_StoreNode : ITreeNode
    {
        private PMS_StoreSection _Section;
        public PMS_StoreSection Section
        {
            get { return _Section; }
            set { _Section = value; }
        }

        //----------------------------------------------------------------------

        private String FictitiousNodeName { get; set; }

        /// <summary>
        /// The fictitious root has no section, so it reports -1, a value no stored section id is
        /// expected to take.
        /// </summary>
        public override int ID
        {
            get
            {
                if(Section != null)
                    return Section.Id;

                return -1;
            }
        }

        public override String Title
        {
            get
            {
                // A regular node's title is its section name. The root's name is used only when
                // there is no section.
                if(Section!=null)
                    return Section.Name;

                if (IsFictitiousNode)
                    return FictitiousNodeName;

                return null;
            }
        }

        //===============================================================================

        /// <summary>
        /// Конструктор для обычного узла
        /// </summary>
        /// <param name="storeTree"></param>
        /// <param name="sectionCurrent"></param>
        public PMS_StoreNode(PMS_StoreTree storeTree, PMS_StoreSection sectionCurrent)
        {
            // Tree must be a PMS_StoreTree, because AllowSelection and CreateChildNode cast it
            // back.
            Tree = storeTree;
            Section = sectionCurrent;
        }

        //-------------------------------------------

        /// <summary>
        /// Конструктор для фиктивного узла дерева
        /// </summary>
        /// <param name="storeTree"></param>
        /// <param name="treeRootName"></param>
        public PMS_StoreNode(PMS_StoreTree storeTree, String treeRootName)
        {
            Tree = storeTree;
            FictitiousNodeName = treeRootName;
            // IsFictitiousNode is set only by this constructor. The section stays null, so ID
            // gives -1.
            IsFictitiousNode = true;
        }

        //-------------------------------------------

        /// <summary>
        /// Определяет является ли текущий узел выделенным
        /// (В зависимости от режима работы дерева)
        /// </summary>
        /// <returns></returns>
        protected override bool AllowSelection()
        {
            // Tree is read at call time, so changing the tree's mode takes effect on the next
            // selection check without rebuilding any nodes.
            switch (((PMS_StoreTree)Tree).TreeMode)
            {
                // Если режим не задан - выделение разрешено
                // (Пока только для этого типа дерева)
                case PMS_StoreTree.ModeAction.None:
                    return true;

                #region Выбор щелчком по узлу. Отображение свойств узла
                case PMS_StoreTree.ModeAction.IncludeTo:
                    // Выбор категории - на которую "переносится" элменет запаса
                    // Для корня - не происходит выделения
                    return !IsFictitiousNode;
                #endregion

                #region Выбор щелчком по узлу. Загрузка дочерних элементов
                case PMS_StoreTree.ModeAction.LoadContent:
                    return !IsFictitiousNode;
                #endregion

                // Reached only for values outside the three declared modes.
                default:
                    return false;
            }
        }

        //----------------------------------------------------------------------

        public override ITreeNode CreateChildNode()
        {
            // Under the root the new section gets IdParent null, so it is a top-level section.
            // This is the same test PMS_StoreTree uses to place sections beneath the root.
            PMS_StoreSection _section = new PMS_StoreSection {
                IdParent = IsFictitiousNode ? (int?)null :
                                     Section.Id
            };

            PMS_StoreNode newNode = new PMS_StoreNode((PMS_StoreTree)Tree, _section);
            newNode.ParentNode = this;
            // ParentNode is assigned first, so SetPathByParent has a parent to work from. newNode
            // is not added to this node's Nodes here.
            newNode.SetPathByParent();

            return newNode;
        }

        //----------------------------------------------------------------------

        /// <summary>
        /// Info that node is visualized
        /// </summary>
        /// <returns>Node's Name</returns>
        public override string ToString()
        {
            // Returns null for a regular node whose section has no name.
            return Title;
        }
    }
}
