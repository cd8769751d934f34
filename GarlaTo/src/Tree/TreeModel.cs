/*
 * Defines what a tree control reads from a model: the model returns the children of a path, says
 * whether a path is a leaf, and raises events naming a parent path and its children. TreePath
 * holds the chain of model objects from the top level down. An empty path stands for the root,
 * whose children are the top-level nodes.
 */
using System;
using System.Collections;

namespace GarlaTo.Tree
{
    /// <summary>
    /// What a TreeView shows: the children of a path of nodes (the empty path for the top level).
    /// </summary>
    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);
        bool IsLeaf(TreePath treePath);
        event EventHandler<TreeModelEventArgs> NodesChanged;
        event EventHandler<TreeModelEventArgs> NodesInserted;
        event EventHandler<TreeModelEventArgs> NodesRemoved;
        event EventHandler<TreePathEventArgs> StructureChanged;
    }

    /// <summary>
    /// The model objects from a top-level node down to one node.
    /// </summary>
    public class TreePath
    {
        private readonly object[] fullPath;

        /// <summary>
        /// The empty path, which TreeView.Model passes to GetChildren to read the top level.
        /// </summary>
        public TreePath() : this(new object[0])
        {
        }

        public TreePath(object[] path)
        {
            fullPath = path;
        }

        public object[] FullPath
        {
            get { return fullPath; }
        }

        public object LastNode
        {
            // Null on the empty path instead of an index error, so a caller can take the last node
            // of any path.
            get { return fullPath.Length > 0 ? fullPath[fullPath.Length - 1] : null; }
        }

        public bool IsEmpty()
        {
            return fullPath.Length == 0;
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        private readonly TreePath path;

        public TreePathEventArgs(TreePath path)
        {
            this.path = path;
        }

        public TreePath Path
        {
            get { return path; }
        }
    }

    public class TreeModelEventArgs : TreePathEventArgs
    {
        private readonly object[] children;

        /// <summary>
        /// Children are the affected nodes under the parent path given to the base class.
        /// </summary>
        public TreeModelEventArgs(TreePath parent, object[] children) : base(parent)
        {
            this.children = children;
        }

        public object[] Children
        {
            get { return children; }
        }
    }
}
