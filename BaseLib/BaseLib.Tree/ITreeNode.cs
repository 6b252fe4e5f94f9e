using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using BaseLib.Services;

namespace BaseLib.Tree
{
    /// <summary>
    /// Base of the nodes of a tree (ITree).
    /// </summary>
    public abstract class ITreeNode : NotifyPropertyChanged
    {
        /// <summary>
        /// Separator of the parts of a node's path.
        /// </summary>
        public const string PathSeparator = "/";

        public abstract int ID { get; }

        public abstract string Title { get; }

        /// <summary>
        /// Whether the node may be selected now. Selection happens only when it returns true.
        /// </summary>
        protected abstract bool AllowSelection();

        /// <summary>
        /// Makes a new child of the node.
        /// </summary>
        public abstract ITreeNode CreateChildNode();

        #region Structure

        public ITree Tree { get; set; }

        private ITreeNode _parentNode;
        public ITreeNode ParentNode
        {
            get { return _parentNode; }
            set { _parentNode = value; OnPropertyChanged(new PropertyChangedEventArgs("ParentNode")); }
        }

        private ObservableCollection<ITreeNode> _nodes = new ObservableCollection<ITreeNode>();
        public ObservableCollection<ITreeNode> Nodes
        {
            get { return _nodes; }
            set { _nodes = value; OnPropertyChanged(new PropertyChangedEventArgs("Nodes")); }
        }

        /// <summary>
        /// All descendants of the node.
        /// </summary>
        public IEnumerable<ITreeNode> AllSubNodes
        {
            get
            {
                if (Nodes == null)
                    return Enumerable.Empty<ITreeNode>();
                return Nodes.SelectMany(n => new[] { n }.Concat(n.AllSubNodes));
            }
        }

        /// <summary>
        /// The node is not a root of the tree.
        /// </summary>
        public bool IsNonTreeRoot
        {
            get { return ParentNode != null; }
        }

        /// <summary>
        /// A placeholder node that stands for no entity.
        /// </summary>
        public bool IsFictitiousNode { get; set; }

        private string _path;
        /// <summary>
        /// Titles from the root to the node, joined with PathSeparator.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; OnPropertyChanged(new PropertyChangedEventArgs("Path")); }
        }

        public void SetPathByParent()
        {
            if (ParentNode == null)
                Path = Title;
            else
            {
                if (ParentNode.Path == null)
                    ParentNode.SetPathByParent();
                Path = ParentNode.Path + PathSeparator + Title;
            }
        }

        #endregion

        #region Expansion and selection

        private bool _isExpanded;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; OnPropertyChanged(new PropertyChangedEventArgs("IsExpanded")); }
        }

        public void Expand(bool recursive)
        {
            IsExpanded = true;
            if (recursive && Nodes != null)
                foreach (var node in Nodes)
                    node.Expand(true);
        }

        private bool _isSelected;
        /// <summary>
        /// Selection of the node: refused when AllowSelection says no; clears the other nodes unless the tree allows
        /// several; with recursive selection on, goes down to the sub-nodes.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value && !AllowSelection())
                {
                    OnPropertyChanged(new PropertyChangedEventArgs("IsSelected"));
                    return;
                }

                if (value && Tree != null && Tree.SelectType != NodeSelectType.Multi)
                    foreach (var node in Tree.AllNodes.Where(n => n != this && n._isSelected).ToList())
                        node.SetSelected(false);

                SetSelected(value);

                if (Tree != null && Tree.RecursiveSelectType != NodeRecursiveSelectType.None && Tree.IsRecursiveSelection)
                    foreach (var node in AllSubNodes)
                        if (!value || node.AllowSelection())
                            node.SetSelected(value);
            }
        }

        private void SetSelected(bool value)
        {
            _isSelected = value;
            OnPropertyChanged(new PropertyChangedEventArgs("IsSelected"));
        }

        #endregion
    }
}
