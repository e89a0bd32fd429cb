// Stands in for InkUserControl.dll (the signature pad of the sale screen): records pen strokes
// drawn with the mouse on a white bitmap; Save writes it as a GIF, LoadImage reads one back.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace InkUserControl
{
    public class InkUserControl : Control
    {
        public bool changedBool;

        Bitmap ink;
        bool accepting = true;
        Point last;
        bool down;

        public InkUserControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        Bitmap Ink
        {
            get
            {
                if (ink == null || ink.Size != ClientSize)
                {
                    Bitmap fresh = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
                    using (Graphics g = Graphics.FromImage(fresh))
                    {
                        g.Clear(Color.White);
                        if (ink != null) g.DrawImage(ink, 0, 0);
                    }
                    if (ink != null) ink.Dispose();
                    ink = fresh;
                }
                return ink;
            }
        }

        /// <summary>Wipes the pad; enable says whether it takes strokes afterwards.</summary>
        public void Clear(bool enable)
        {
            using (Graphics g = Graphics.FromImage(Ink)) g.Clear(Color.White);
            changedBool = false;
            accepting = enable;
            Invalidate();
        }

        public void Disable()
        {
            accepting = false;
            down = false;
        }

        public void LoadImage(string path)
        {
            // through a managed stream: the device's backslash paths are mapped there (MONO_IOMAP), not in libgdiplus
            using (System.IO.Stream file = System.IO.File.OpenRead(path))
            using (Image image = Image.FromStream(file))
            using (Graphics g = Graphics.FromImage(Ink))
            {
                g.Clear(Color.White);
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            Invalidate();
        }

        public void Save(string path)
        {
            using (System.IO.Stream file = System.IO.File.Create(path)) Ink.Save(file, ImageFormat.Gif);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!accepting || !Enabled) return;
            down = true;
            last = e.Location;
            Stroke(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (down) Stroke(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            down = false;
        }

        void Stroke(Point to)
        {
            using (Graphics g = Graphics.FromImage(Ink))
            using (Pen pen = new Pen(ForeColor == Color.Empty ? Color.Black : ForeColor, 2))
            {
                if (to == last) g.FillRectangle(pen.Brush, to.X - 1, to.Y - 1, 2, 2);
                else g.DrawLine(pen, last, to);
            }
            last = to;
            changedBool = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(Ink, 0, 0);
        }
    }
}
