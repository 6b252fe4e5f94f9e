namespace BaseLib.Tree
{
    /// <summary>
    /// How many nodes of a tree may be selected at once. Spellings of one kind have the same value.
    /// </summary>
    public enum NodeSelectType
    {
        /// <summary>Plain selection of the current node.</summary>
        None = 0,

        /// <summary>One node at a time.</summary>
        Single = 1,
        SingleSelect = Single,

        /// <summary>Several nodes.</summary>
        Multi = 2,
        Multiple = Multi,
        MultipleSelect = Multi
    }

    /// <summary>
    /// Whether selecting a node selects its sub-nodes too (while the tree's IsRecursiveSelection is on).
    /// </summary>
    public enum NodeRecursiveSelectType
    {
        None = 0,
        Off = None,

        /// <summary>The sub-nodes are selected with the node.</summary>
        On = 1,
        Selected = On,

        /// <summary>The sub-nodes are selected with the node; the tree decides which nodes take part.</summary>
        OnlyNodesWithoutTempl = 2
    }
}
