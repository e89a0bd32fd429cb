// Stands in for DataGridCustomColumns.dll (custom controls of the PDA screens): a DataGrid text
// column with alternating row colour, a bordered text label and an image/text push button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataGridCustomColumns
{
    public class DataGridCustomTextBoxColumn : DataGridTextBoxColumn
    {
        public DataGrid Owner { get; set; }
        public Color AlternatingBackColor { get; set; }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
            Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            if (rowNum % 2 == 1 && !AlternatingBackColor.IsEmpty)
            {
                using (Brush alternate = new SolidBrush(AlternatingBackColor))
                    base.Paint(g, bounds, source, rowNum, alternate, foreBrush, alignToRight);
            }
            else
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }
    }

    static class Draw
    {
        internal static StringFormat Format(ContentAlignment align)
        {
            StringFormat f = new StringFormat();
            int a = (int)align;
            f.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            f.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            return f;
        }
    }

    public class UserControlLabel : UserControl
    {
        string text = "";
        ContentAlignment textAlignment = ContentAlignment.TopLeft;
        BorderStyle userBorderStyle = BorderStyle.None;
        Color borderColor = Color.Black;

        public UserControlLabel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public string UserText
        {
            get { return text; }
            set { text = value ?? ""; Invalidate(); }
        }

        /// <summary>The designer's name for the same text.</summary>
        public string TextBox
        {
            get { return UserText; }
            set { UserText = value; }
        }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Invalidate(); }
        }

        public BorderStyle UserBorderStyle
        {
            get { return userBorderStyle; }
            set { userBorderStyle = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            e.Graphics.Clear(BackColor);
            using (Brush fore = new SolidBrush(ForeColor))
            using (StringFormat f = Draw.Format(textAlignment))
                e.Graphics.DrawString(text, Font, fore, new RectangleF(r.X + 2, r.Y + 2, r.Width - 4, r.Height - 4), f);
            if (userBorderStyle == BorderStyle.FixedSingle)
                using (Pen pen = new Pen(borderColor)) e.Graphics.DrawRectangle(pen, 0, 0, r.Width - 1, r.Height - 1);
            else if (userBorderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);
        }
    }

    public class UserControlButton : Control
    {
        public enum AutoFocusEnum { Raise }
        public enum ButtonStyleEnum { Image }
        public enum PressStateEnum { None }
        public enum PressTypeEnum { Press }
        public enum TextAlignEnum { MiddleCenter }

        public class MultiTextClass
        {
            public Font Font { get; set; }
            public string Text { get; set; }
            public TextAlignEnum TextAlign { get; set; }
            public Color TextColor { get; set; }
        }

        MultiTextClass[] multiText = new MultiTextClass[0];
        Image image;
        bool pressed;

        public UserControlButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);   // focus stays where the key is to go
        }

        public bool AutoCarriageReturn { get; set; }
        public AutoFocusEnum AutoFocus { get; set; }
        public bool BorderLine { get; set; }
        public ButtonStyleEnum ButtonStyle { get; set; }
        public int Index { get; set; }
        public Color PressColor { get; set; }
        public PressStateEnum PressState { get; set; }
        public PressTypeEnum PressType { get; set; }
        public TextAlignEnum TextAlign { get; set; }
        public Color TopColor { get; set; }
        public int TopColorHeight { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        public MultiTextClass[] MultiText
        {
            get { return multiText; }
            set { multiText = value ?? new MultiTextClass[0]; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressed = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            g.Clear(pressed && !PressColor.IsEmpty ? PressColor : BackColor);
            if (TopColorHeight > 0 && !TopColor.IsEmpty)
                using (Brush top = new SolidBrush(TopColor)) g.FillRectangle(top, 0, 0, r.Width, TopColorHeight);
            if (image != null) g.DrawImage(image, r);
            // the texts share the height, one band each, from the top
            for (int i = 0; i < multiText.Length; i++)
            {
                MultiTextClass t = multiText[i];
                if (t == null || string.IsNullOrEmpty(t.Text)) continue;
                RectangleF band = new RectangleF(0, r.Height * i / (float)multiText.Length, r.Width, r.Height / (float)multiText.Length);
                using (Brush fore = new SolidBrush(t.TextColor.IsEmpty ? ForeColor : t.TextColor))
                using (StringFormat f = Draw.Format(ContentAlignment.MiddleCenter))
                    g.DrawString(t.Text, t.Font ?? Font, fore, band, f);
            }
            if (BorderLine)
                using (Pen pen = new Pen(ForeColor)) g.DrawRectangle(pen, 0, 0, r.Width - 1, r.Height - 1);
        }
    }
}
