/*
 * Draws a tree with columns over an ITreeModel and handles its mouse, wheel and keys. TreeNode
 * wraps one model object and reads its children from the model only when Children is first used.
 * TreeView keeps the top-level nodes and a flat list of visible rows, which Changed rebuilds
 * whenever the model, an expansion or the selection changes. Painting, hit testing and keyboard
 * moves all index into that row list, offset by the scroll bar's value, which counts rows, not
 * pixels. BeginUpdate and EndUpdate nest a counter, so repaints wait until the outermost
 * EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarlaTo.Tree.NodeControls;

namespace GarlaTo.Tree
{
    /// <summary>
    /// A column of the TreeView: its header and width.
    /// </summary>
    public class TreeColumn
    {
        private string header = "";
        private HorizontalAlignment textAlign = HorizontalAlignment.Left;
        private int width = 100;

        public string Header { get { return header; } set { header = value; } }
        public HorizontalAlignment TextAlign { get { return textAlign; } set { textAlign = value; } }
        public int Width { get { return width; } set { width = value; } }
    }

    /// <summary>
    /// A node of the TreeView over one object of the model (Tag). Its children are read from the
    /// model when it is first expanded or searched.
    /// </summary>
    public class TreeNode
    {
        private readonly TreeView tree;
        private readonly TreeNode parent;
        private readonly object tag;
        private List<TreeNode> children;
        /// <summary>
        /// An expanded node's children are listed as rows; the flag stays set on a node whose
        /// parent collapses, so reopening the parent shows the subtree as it was.
        /// </summary>
        internal bool IsExpanded;

        internal TreeNode(TreeView tree, TreeNode parent, object tag)
        {
            this.tree = tree;
            this.parent = parent;
            this.tag = tag;
        }

        public object Tag { get { return tag; } }

        /// <summary>
        /// Null for a top-level node.
        /// </summary>
        public TreeNode Parent { get { return parent; } }

        public TreeNode NextSibling { get { return Sibling(1); } }

        public TreeNode PrevSibling { get { return Sibling(-1); } }

        /// <summary>
        /// Counted by walking parents on each read; top-level nodes are 0, and the level sets the
        /// indent in OnPaint and the box hit area in OnMouseDown.
        /// </summary>
        internal int Level { get { return parent == null ? 0 : parent.Level + 1; } }

        /// <summary>
        /// Built root first by inserting each ancestor's tag at the front: for C under B under A
        /// the path is {A, B, C}, as a new array on each read.
        /// </summary>
        internal TreePath Path
        {
            get
            {
                List<object> path = new List<object>();
                for (TreeNode node = this; node != null; node = node.parent)
                    path.Insert(0, node.tag);
                return new TreePath(path.ToArray());
            }
        }

        internal bool IsLeaf
        {
            // Once children are read, their count decides; before that the model is asked, so
            // drawing the +/- box does not force a read. A node the model calls non-leaf but that
            // yields no children becomes a leaf after its first read.
            get { return children != null ? children.Count == 0 : tree.Model.IsLeaf(Path); }
        }

        internal List<TreeNode> Children
        {
            get
            {
                // Read once and cached; the model is not asked again for this node until Model is
                // set anew and new nodes are made.
                if (children == null)
                    children = tree.ReadChildren(this, Path);
                return children;
            }
        }

        private TreeNode Sibling(int step)
        {
            // The list holding this node, the top-level list for a root node; stepping past either
            // end gives null.
            List<TreeNode> siblings = parent == null ? tree.Nodes : parent.Children;
            int index = siblings.IndexOf(this) + step;
            return index >= 0 && index < siblings.Count ? siblings[index] : null;
        }
    }

    /// <summary>
    /// A tree with columns over an ITreeModel: each row shows the NodeControls of its node, column
    /// by column; a click on the +/- box or Right/Left expands and collapses a node, a click or
    /// Up/Down selects one.
    /// </summary>
    public class TreeView : Control
    {
        /// <summary>
        /// Rows are 18 pixels high and each level indents by 16, which is also the width of the +/-
        /// box area in column 0.
        /// </summary>
        private const int RowHeight = 18, Indent = 16;
        private readonly Collection<TreeColumn> columns = new Collection<TreeColumn>();
        private readonly Collection<NodeControl> nodeControls = new Collection<NodeControl>();
        private readonly VScrollBar scrollBar = new VScrollBar();
        private ITreeModel model;
        private List<TreeNode> nodes = new List<TreeNode>();
        /// <summary>
        /// The expanded tree flattened in display order; a row's index here is what the scroll bar
        /// value and RowAt count in.
        /// </summary>
        private List<TreeNode> rows = new List<TreeNode>();
        private TreeNode selectedNode;
        /// <summary>
        /// Depth of nested BeginUpdate calls; Changed repaints only at zero.
        /// </summary>
        private int updating;

        public TreeView()
        {
            // Double buffering keeps full repaints on every change from flickering; Selectable
            // lets the control take focus for keys.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            scrollBar.Dock = DockStyle.Right;
            // The scroll bar counts rows, so scrolling only needs a repaint from the new first
            // row.
            scrollBar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scrollBar);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<TreeColumn> Columns { get { return columns; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<NodeControl> NodeControls { get { return nodeControls; } }

        public bool UseColumns { get; set; }
        public bool FullRowSelect { get; set; }
        public Color LineColor { get; set; }
        public Color DragDropMarkColor { get; set; }

        /// <summary>
        /// Setting it reads the top level anew; every node is collapsed and none selected.
        /// </summary>
        public ITreeModel Model
        {
            get { return model; }
            set
            {
                model = value;
                selectedNode = null;
                // The model must be stored first, because ReadChildren calls model.GetChildren.
                nodes = model == null ? new List<TreeNode>() : ReadChildren(null, new TreePath());
                Changed();
            }
        }

        /// <summary>
        /// Setting a node expands its parents and scrolls it into view.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                // Ancestors are expanded before Changed so the node is in rows and IndexOf below
                // can find it.
                for (TreeNode node = value == null ? null : value.Parent; node != null; node = node.Parent)
                    node.IsExpanded = true;
                Changed();
                int index = rows.IndexOf(value);
                // Scrolls only as far as needed: a node above the view becomes the first row, one
                // below it the last visible row. With 10 visible rows at value 0, index 14 gives
                // value 5, showing rows 5 to 14. A null or hidden node leaves the scroll as it is.
                if (index >= 0 && index < scrollBar.Value)
                    scrollBar.Value = index;
                else if (index >= 0 && index >= scrollBar.Value + VisibleRows)
                    scrollBar.Value = Math.Min(scrollBar.Maximum, index - VisibleRows + 1);
            }
        }

        internal List<TreeNode> Nodes { get { return nodes; } }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            // An unmatched EndUpdate is ignored; only the call that brings the depth back to zero
            // repaints.
            if (updating > 0 && --updating == 0)
                Invalidate();
        }

        /// <summary>
        /// The node of a path of model objects, reading children from the model on the way; null
        /// when one of them is not there.
        /// </summary>
        public TreeNode FindNode(TreePath path)
        {
            // Walks one level per tag, matching with object.Equals; reading Children of each match
            // may ask the model. An empty path returns null.
            List<TreeNode> level = nodes;
            TreeNode found = null;
            foreach (object tag in path.FullPath)
            {
                found = level.Find(node => Equals(node.Tag, tag));
                if (found == null)
                    return null;
                level = found.Children;
            }
            return found;
        }

        internal List<TreeNode> ReadChildren(TreeNode parent, TreePath path)
        {
            List<TreeNode> children = new List<TreeNode>();
            // Each child gets the given parent, null for the top level, so Level and Path can walk
            // up from it.
            foreach (object tag in model.GetChildren(path))
                children.Add(new TreeNode(this, parent, tag));
            return children;
        }

        /// <summary>
        /// The header is two pixels taller than a row, and absent without columns.
        /// </summary>
        private int HeaderHeight { get { return UseColumns ? RowHeight + 2 : 0; } }

        /// <summary>
        /// At least one even when the control is shorter than a row; e.g. a height of 100 with a
        /// 20-pixel header gives 80 / 18 = 4 rows.
        /// </summary>
        private int VisibleRows { get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); } }

        /// <summary>
        /// Lists the rows of the expanded nodes and sets the scroll bar over them.
        /// </summary>
        private void Changed()
        {
            rows = new List<TreeNode>();
            AddRows(nodes);
            // Maximum is the last row index, so any row can be the first shown.
            scrollBar.Maximum = Math.Max(0, rows.Count - 1);
            scrollBar.LargeChange = VisibleRows;
            // Clamped after a collapse shrinks the list: at value 25, a collapse leaving 12 rows
            // moves it to 11.
            if (scrollBar.Value > scrollBar.Maximum)
                scrollBar.Value = scrollBar.Maximum;
            // Inside BeginUpdate the rows are still rebuilt; only the repaint waits.
            if (updating == 0)
                Invalidate();
        }

        private void AddRows(List<TreeNode> level)
        {
            foreach (TreeNode node in level)
            {
                rows.Add(node);
                if (node.IsExpanded)
                    AddRows(node.Children);
            }
        }

        private int ColumnWidth(int column)
        {
            // Without columns, or past the last defined one, a cell spans the whole client width.
            return UseColumns && column < columns.Count ? columns[column].Width : ClientSize.Width;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int x = 0;
            if (UseColumns)
                foreach (TreeColumn column in columns)
                {
                    Rectangle header = new Rectangle(x, 0, column.Width, HeaderHeight);
                    ControlPaint.DrawButton(g, header, ButtonState.Normal);
                    TextFormatFlags align = column.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : column.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
                    TextRenderer.DrawText(g, column.Header, Font, header, SystemColors.ControlText, align | TextFormatFlags.VerticalCenter);
                    x += column.Width;
                }
            // One extra row is drawn so a partly visible row at the bottom is filled too.
            for (int i = scrollBar.Value; i < rows.Count && i < scrollBar.Value + VisibleRows + 1; i++)
            {
                TreeNode node = rows[i];
                int y = HeaderHeight + (i - scrollBar.Value) * RowHeight;
                bool selected = node == selectedNode;
                Color color = selected ? SystemColors.HighlightText : ForeColor;
                if (selected)
                    g.FillRectangle(SystemBrushes.Highlight, FullRowSelect ? new Rectangle(0, y, ClientSize.Width, RowHeight) : new Rectangle(0, y, ColumnWidth(0), RowHeight));
                int left = 0;
                // At least one column is drawn, so controls of column 0 show even with UseColumns
                // off or no columns defined.
                for (int column = 0; column < Math.Max(1, UseColumns ? columns.Count : 1); column++)
                {
                    int cellX = left, width = ColumnWidth(column);
                    if (column == 0)
                    {
                        // Column 0 starts after the level's indent, then reserves the 16-pixel box
                        // area whether or not a box is drawn.
                        cellX += node.Level * Indent;
                        if (!node.IsLeaf)
                        {
                            Rectangle box = new Rectangle(cellX + 4, y + 4, 8, 8);
                            using (Pen pen = new Pen(LineColor.IsEmpty ? SystemColors.ControlDark : LineColor))
                                g.DrawRectangle(pen, box);
                            g.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
                            // The vertical stroke turns the minus into a plus for a collapsed
                            // node.
                            if (!node.IsExpanded)
                                g.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
                        }
                        cellX += Indent;
                    }
                    // Controls of one column go left to right, each moved on by the width the
                    // previous one returned; one starting at or past the column's right edge is
                    // skipped.
                    foreach (NodeControl control in nodeControls)
                        if (control.Column == column && cellX < left + width)
                            cellX += control.Draw(g, node, new Rectangle(cellX, y, left + width - cellX, RowHeight), Font, color);
                    left += width;
                }
            }
        }

        private TreeNode RowAt(int y)
        {
            // A y inside the header gives -1 and so null; e.g. y = 50 with a 20-pixel header at
            // value 3 gives row 3 + 30 / 18 = 4.
            int index = y < HeaderHeight ? -1 : scrollBar.Value + (y - HeaderHeight) / RowHeight;
            return index >= 0 && index < rows.Count ? rows[index] : null;
        }

        private void Expand(TreeNode node, bool expanded)
        {
            node.IsExpanded = expanded;
            Changed();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            TreeNode node = RowAt(e.Y);
            if (node != null)
            {
                // The hit area is the 16 pixels after the level's indent, where OnPaint draws the
                // box; a click there toggles the node and also selects it.
                int box = node.Level * Indent;
                if (e.Button == MouseButtons.Left && e.X >= box && e.X < box + Indent && !node.IsLeaf)
                    Expand(node, !node.IsExpanded);
                SelectedNode = node;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Three rows per wheel event whatever the size of the delta; a positive delta scrolls
            // up, clamped to 0 and Maximum.
            scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Maximum, scrollBar.Value - Math.Sign(e.Delta) * 3));
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Claiming these keys keeps the arrows from moving focus to another control, so they
            // reach OnKeyDown.
            switch (keyData)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // With nothing selected the index is -1, so Down selects the first row and Up does
            // nothing.
            int index = rows.IndexOf(selectedNode);
            if (e.KeyCode == Keys.Down && index + 1 < rows.Count)
                SelectedNode = rows[index + 1];
            else if (e.KeyCode == Keys.Up && index > 0)
                SelectedNode = rows[index - 1];
            else if (e.KeyCode == Keys.Right && selectedNode != null && !selectedNode.IsLeaf)
                Expand(selectedNode, true);
            else if (e.KeyCode == Keys.Left && selectedNode != null)
            {
                // Left first collapses an expanded node, and on a further press moves the
                // selection to its parent.
                if (selectedNode.IsExpanded)
                    Expand(selectedNode, false);
                else if (selectedNode.Parent != null)
                    SelectedNode = selectedNode.Parent;
            }
            base.OnKeyDown(e);
        }
    }
}
