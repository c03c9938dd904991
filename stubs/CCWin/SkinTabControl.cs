// Stand-in for the CCWin skin library's tab control: draws its own tab headers (PageDown behind the
// selected one, PageNorml behind the others, the text in its page's ForeColor, a close box at
// CloseRect from the header's top-right corner) and removes the page whose close box is left-clicked.
// The animation and the other images are only stored.
namespace CCWin.SkinControl
{
    using System.Drawing;
    using System.Windows.Forms;

    public enum AnimationType
    {
        HorizSlide
    }

    public class Animation
    {
        public bool AnimateOnlyDifferences { get; set; }
        public PointF BlindCoeff { get; set; }
        public float LeafCoeff { get; set; }
        public float MaxTime { get; set; }
        public float MinTime { get; set; }
        public PointF MosaicCoeff { get; set; }
        public PointF MosaicShift { get; set; }
        public int MosaicSize { get; set; }
        public Padding Padding { get; set; }
        public float RotateCoeff { get; set; }
        public float RotateLimit { get; set; }
        public PointF ScaleCoeff { get; set; }
        public PointF SlideCoeff { get; set; }
        public float TimeCoeff { get; set; }
        public float TransparencyCoeff { get; set; }
    }

    public class SkinTabPage : TabPage
    {
        public Color BorderColor { get; set; }
    }

    public class SkinTabControl : TabControl
    {
        public SkinTabControl()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public enum ePageImagePosition
        {
            Left
        }

        public Animation Animation { get; set; }
        public bool AnimationStart { get; set; }
        public AnimationType AnimatorType { get; set; }
        public Rectangle CloseRect { get; set; }
        public Image HeadBack { get; set; }
        public Point ImgTxtOffset { get; set; }
        public Image PageArrowDown { get; set; }
        public Image PageArrowHover { get; set; }
        public Color PageBaseColor { get; set; }
        public Color PageBorderColor { get; set; }
        public Image PageCloseHover { get; set; }
        public Image PageCloseNormal { get; set; }
        public bool PageCloseVisble { get; set; }
        public Image PageDown { get; set; }
        public Image PageHover { get; set; }
        public ePageImagePosition PageImagePosition { get; set; }
        public Image PageNorml { get; set; }

        private Rectangle GetCloseRect(int index)
        {
            Rectangle tab = this.GetTabRect(index);
            return new Rectangle(tab.Right - this.CloseRect.Right, tab.Top + this.CloseRect.Y, this.CloseRect.Width, this.CloseRect.Height);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle tab = this.GetTabRect(e.Index);
            Image back = (e.Index == this.SelectedIndex) ? this.PageDown : this.PageNorml;
            if (back != null)
            {
                e.Graphics.DrawImage(back, tab);
            }
            TextRenderer.DrawText(e.Graphics, this.TabPages[e.Index].Text, this.Font, tab, this.TabPages[e.Index].ForeColor);
            if (this.PageCloseVisble && (this.PageCloseNormal != null))
            {
                e.Graphics.DrawImage(this.PageCloseNormal, this.GetCloseRect(e.Index));
            }
            base.OnDrawItem(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            for (int i = 0; this.PageCloseVisble && (e.Button == MouseButtons.Left) && (i < this.TabCount); i++)
            {
                if (this.GetCloseRect(i).Contains(e.Location))
                {
                    this.TabPages.RemoveAt(i);
                    return;
                }
            }
            base.OnMouseClick(e);
        }
    }
}
