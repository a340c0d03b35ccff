// Stand-in for the Visual Basic PowerPacks line shapes (not available here): the ShapeContainer stays hidden and draws its LineShapes on its parent, so it covers no controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }
        internal abstract void Draw(Graphics g, Point offset);
    }

    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int X2 { get; set; }
        public int Y1 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics g, Point offset)
        {
            g.DrawLine(SystemPens.ControlDark, X1 + offset.X, Y1 + offset.Y, X2 + offset.X, Y2 + offset.Y);
        }
    }

    public class ShapeContainer : Control
    {
        private Control host;

        public ShapeContainer() { Visible = false; }

        public List<Shape> Shapes { get; } = new List<Shape>();

        protected override void OnParentChanged(EventArgs e)
        {
            if (host != null) host.Paint -= HostPaint;
            host = Parent;
            if (host != null) host.Paint += HostPaint;
            base.OnParentChanged(e);
        }

        private void HostPaint(object sender, PaintEventArgs e)
        {
            foreach (Shape s in Shapes) s.Draw(e.Graphics, Location);
        }
    }
}
