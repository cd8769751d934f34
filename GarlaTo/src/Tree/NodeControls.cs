using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarlaTo.Tree.NodeControls
{
    /// <summary>
    /// One part of a node's row in a column of the TreeView; parts of one column stand side by side.
    /// </summary>
    public abstract class NodeControl : Component
    {
        private int column;

        public int Column
        {
            get { return column; }
            set { column = value; }
        }

        internal abstract int Draw(Graphics graphics, TreeNode node, Rectangle bounds, Font font, Color color);
    }

    /// <summary>
    /// The node's icon: an open or closed folder for an expandable node, a sheet for a leaf.
    /// </summary>
    public class NodeStateIcon : NodeControl
    {
        internal override int Draw(Graphics graphics, TreeNode node, Rectangle bounds, Font font, Color color)
        {
            Rectangle icon = new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - 11) / 2, 12, 10);
            using (Brush brush = new SolidBrush(node.IsLeaf ? Color.White : node.IsExpanded ? Color.Khaki : Color.Goldenrod))
                graphics.FillRectangle(brush, icon);
            graphics.DrawRectangle(Pens.DimGray, icon);
            return 16;
        }
    }

    /// <summary>
    /// The text of one property (DataPropertyName) of the node's object.
    /// </summary>
    public class NodeTextBox : NodeControl
    {
        private string dataPropertyName;

        public string DataPropertyName
        {
            get { return dataPropertyName; }
            set { dataPropertyName = value; }
        }

        public string GetText(TreeNode node)
        {
            PropertyDescriptor property = node.Tag == null || dataPropertyName == null ? null : TypeDescriptor.GetProperties(node.Tag)[dataPropertyName];
            object value = property == null ? null : property.GetValue(node.Tag);
            return value == null ? "" : value.ToString();
        }

        internal override int Draw(Graphics graphics, TreeNode node, Rectangle bounds, Font font, Color color)
        {
            string text = GetText(node);
            TextRenderer.DrawText(graphics, text, font, bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            return TextRenderer.MeasureText(graphics, text, font).Width + 4;
        }
    }
}
