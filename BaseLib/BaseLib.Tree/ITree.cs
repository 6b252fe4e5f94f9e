using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using BaseLib.Services;

namespace BaseLib.Tree
{
    /// <summary>
    /// Base of the trees shown in a TreeView: the root nodes and the selection rules.
    /// </summary>
    public abstract class ITree : NotifyPropertyChanged
    {
        private ObservableCollection<ITreeNode> _rootNodes;
        public ObservableCollection<ITreeNode> RootNodes
        {
            get { return _rootNodes; }
            set { _rootNodes = value; OnPropertyChanged(new PropertyChangedEventArgs("RootNodes")); }
        }

        private NodeSelectType _selectType;
        public NodeSelectType SelectType
        {
            get { return _selectType; }
            set { _selectType = value; OnPropertyChanged(new PropertyChangedEventArgs("SelectType")); }
        }

        private NodeRecursiveSelectType _recursiveSelectType;
        public NodeRecursiveSelectType RecursiveSelectType
        {
            get { return _recursiveSelectType; }
            set { _recursiveSelectType = value; OnPropertyChanged(new PropertyChangedEventArgs("RecursiveSelectType")); }
        }

        private bool _isRecursiveSelection;
        /// <summary>
        /// Tree-wide switch of the recursive selection (used when RecursiveSelectType is not None).
        /// </summary>
        public bool IsRecursiveSelection
        {
            get { return _isRecursiveSelection; }
            set { _isRecursiveSelection = value; OnPropertyChanged(new PropertyChangedEventArgs("IsRecursiveSelection")); }
        }

        /// <summary>
        /// Every node of the tree.
        /// </summary>
        public IEnumerable<ITreeNode> AllNodes
        {
            get
            {
                if (RootNodes == null)
                    return Enumerable.Empty<ITreeNode>();
                return RootNodes.SelectMany(n => new[] { n }.Concat(n.AllSubNodes));
            }
        }
    }
}
