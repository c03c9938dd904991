/*
 * A tabbed browser window. Each OpenUrl call adds a tab holding a WebBrowserControl and selects
 * it, and once the page loads it labels the tab from the page title. Changing the selected tab
 * copies its text to the window caption and recolors the tabs. Moving the mouse over the tab
 * headers shows the hovered tab's full title as a tooltip, and closing the last tab closes the
 * window.
 */
namespace GameClient
{
    using CCWin;
    using CCWin.SkinControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class WebBrowserForm : CCWin.CCSkinMain
    {
        private IContainer components;
        private SkinTabControl skinTabControl1;
        private ToolTip toolTip1;
        /// <summary>
        /// The tooltip text last set, so MouseMove only calls SetToolTip again when the hovered
        /// tab's title differs.
        /// </summary>
        private string toolTipText = string.Empty;

        public WebBrowserForm()
        {
            this.InitializeComponent();
        }

        public void OpenUrl(Uri url)
        {
            SkinTabPage item = new SkinTabPage();
            WebBrowserControl control = new WebBrowserControl(url);
            control.Dock = DockStyle.Fill;
            item.Controls.Add(control);
            item.BorderColor = Color.White;
            this.skinTabControl1.TabPages.Add(item);
            // The new tab is selected while its text is still empty, so the caption is filled in
            // later when the page finishes loading.
            this.skinTabControl1.SelectedIndex = this.skinTabControl1.TabPages.Count - 1;
            control.DocumentCompleted += delegate (object s, WebBrowserDocumentCompletedEventArgs e)
            {
                item.Text = control.WebTitle;
                item.ToolTipText = control.WebTitle;
                // Titles longer than 12 characters are cut for the tab label; a 20-character title
                // shows its first 12 plus "...", while the tooltip keeps the whole title.
                if (!string.IsNullOrEmpty(control.WebTitle) && (control.WebTitle.Length > 12))
                {
                    item.Text = control.WebTitle.Substring(0, 12) + "...";
                }
                // A page loading in a background tab leaves the caption alone; when that tab is
                // selected later, the caption takes its shortened tab text.
                if (item == this.skinTabControl1.SelectedTab)
                {
                    this.Text = control.WebTitle;
                }
            };
        }

        private void skinTabControl1_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The removed page has already left the tab control's controls, so none left means the
            // last tab was closed and the window closes.
            if (this.skinTabControl1.Controls.Count == 0)
            {
                base.Close();
            }
            // The removed page is disposed along with the browser control inside it.
            e.Control.Dispose();
        }

        private void skinTabControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // Tabs have a fixed width of 150 pixels, so dividing x gives the tab under the cursor;
            // x = 320 gives index 2.
            int index = e.X / this.skinTabControl1.ItemSize.Width;
            if ((index < this.skinTabControl1.TabPages.Count) && (this.toolTipText != this.skinTabControl1.TabPages[index].ToolTipText))
            {
                this.toolTip1.SetToolTip(this.skinTabControl1, this.skinTabControl1.TabPages[index].ToolTipText);
                this.toolTipText = this.skinTabControl1.TabPages[index].ToolTipText;
            }
        }

        private void skinTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.skinTabControl1.SelectedTab != null)
            {
                this.Text = this.skinTabControl1.SelectedTab.Text;
                this.skinTabControl1.SelectedTab.ForeColor = Color.FromArgb(4, 149, 197);
                foreach (TabPage page in this.skinTabControl1.TabPages)
                {
                    if (page != this.skinTabControl1.SelectedTab)
                    {
                        page.ForeColor = Color.FromArgb(255, 221, 84);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            Animation animation1 = new Animation();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WebBrowserForm));
            this.toolTip1 = new ToolTip(this.components);
            this.skinTabControl1 = new SkinTabControl();
            base.SuspendLayout();
            animation1.AnimateOnlyDifferences = false;
            animation1.BlindCoeff = (PointF)resources.GetObject("animation1.BlindCoeff");
            animation1.LeafCoeff = 0f;
            animation1.MaxTime = 1f;
            animation1.MinTime = 0f;
            animation1.MosaicCoeff = (PointF)resources.GetObject("animation1.MosaicCoeff");
            animation1.MosaicShift = (PointF)resources.GetObject("animation1.MosaicShift");
            animation1.MosaicSize = 0;
            animation1.Padding = new Padding(0);
            animation1.RotateCoeff = 0f;
            animation1.RotateLimit = 0f;
            animation1.ScaleCoeff = (PointF)resources.GetObject("animation1.ScaleCoeff");
            animation1.SlideCoeff = (PointF)resources.GetObject("animation1.SlideCoeff");
            animation1.TimeCoeff = 2f;
            animation1.TransparencyCoeff = 0f;
            this.skinTabControl1.Animation = animation1;
            this.skinTabControl1.AnimationStart = false;
            this.skinTabControl1.AnimatorType = AnimationType.HorizSlide;
            this.skinTabControl1.CloseRect = new Rectangle(2, 2, 12, 12);
            this.skinTabControl1.Dock = DockStyle.Fill;
            this.skinTabControl1.HeadBack = null;
            this.skinTabControl1.ImgTxtOffset = new Point(0, 0);
            this.skinTabControl1.ItemSize = new Size(150, 32);
            this.skinTabControl1.Location = new Point(4, 6);
            this.skinTabControl1.Name = "skinTabControl1";
            this.skinTabControl1.Padding = new Point(0, 0);
            this.skinTabControl1.PageArrowDown = (Image)resources.GetObject("skinTabControl1.PageArrowDown");
            this.skinTabControl1.PageArrowHover = (Image)resources.GetObject("skinTabControl1.PageArrowHover");
            this.skinTabControl1.PageBaseColor = Color.White;
            this.skinTabControl1.PageBorderColor = Color.White;
            this.skinTabControl1.PageCloseHover = (Image)resources.GetObject("skinTabControl1.PageCloseHover");
            this.skinTabControl1.PageCloseNormal = (Image)resources.GetObject("skinTabControl1.PageCloseNormal");
            this.skinTabControl1.PageCloseVisble = true;
            this.skinTabControl1.PageDown = GameClient.Properties.Resources.select;
            this.skinTabControl1.PageHover = GameClient.Properties.Resources.hover;
            this.skinTabControl1.PageImagePosition = SkinTabControl.ePageImagePosition.Left;
            this.skinTabControl1.PageNorml = null;
            this.skinTabControl1.SelectedIndex = 0;
            this.skinTabControl1.Size = new Size(956, 581);
            this.skinTabControl1.SizeMode = TabSizeMode.Fixed;
            this.skinTabControl1.TabIndex = 0;
            this.skinTabControl1.SelectedIndexChanged += new EventHandler(this.skinTabControl1_SelectedIndexChanged);
            this.skinTabControl1.ControlRemoved += new ControlEventHandler(this.skinTabControl1_ControlRemoved);
            this.skinTabControl1.MouseMove += new MouseEventHandler(this.skinTabControl1_MouseMove);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(28, 178, 235);
            base.ClientSize = new Size(964, 591);
            base.Controls.Add(this.skinTabControl1);
            base.EffectCaption = TitleType.None;
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "WebBrowserForm";
            base.Padding = new Padding(0, -22, 0, 0);
            base.ShowDrawIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            base.WindowState = FormWindowState.Maximized;
            base.ResumeLayout(false);
        }
    }
}
