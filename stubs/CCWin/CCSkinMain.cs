// Stand-in for the CCWin skin library's skinned form: keeps the skin frame (4 px at the sides and
// the bottom, 28 px at the top) inside the client area; the caption effect and icon drawing are
// only stored.
namespace CCWin
{
    using System.Drawing;
    using System.Windows.Forms;

    public enum TitleType
    {
        None
    }

    public class CCSkinMain : Form
    {
        public TitleType EffectCaption { get; set; }

        public bool ShowDrawIcon { get; set; }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle client = this.ClientRectangle;
                return new Rectangle(client.X + 4, client.Y + 28, client.Width - 8, client.Height - 32);
            }
        }
    }
}
