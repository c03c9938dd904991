/*
 * Checks the browser window's tab behaviour through its first control, which must be a tab
 * control. Opening URLs adds and selects tabs that each hold a filling browser, and moving the
 * mouse copies the hovered tab's tooltip text to the form's tooltip. Selecting a tab sets the
 * window caption and the header colours, and removing tabs disposes them and closes the window
 * after the last one.
 */
namespace GameClient.Tests
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class WebBrowserFormTests
    {
        /// <summary>
        /// Shows the form before opening any tab, so the tab control has a window handle when pages
        /// are added. The pages are numbered localhost URLs.
        /// </summary>
        private static TabControl OpenTabs(WebBrowserForm form, int count)
        {
            form.Show();
            for (int i = 0; i < count; i++)
            {
                form.OpenUrl(new Uri("http://localhost/page" + i));
            }
            // The cast throws InvalidCastException if the form's first control is not a tab
            // control.
            return (TabControl)form.Controls[0];
        }

        [Fact]
        public void OpenUrlAddsATabWithItsBrowserAndSelectsIt()
        {
            using (WebBrowserForm form = new WebBrowserForm())
            {
                TabControl tabs = OpenTabs(form, 2);
                Assert.Equal(2, tabs.TabPages.Count);
                // Index 1 is the last tab opened, so each OpenUrl call moves the selection to its
                // new tab.
                Assert.Equal(1, tabs.SelectedIndex);
                WebBrowserControl browser = Assert.IsType<WebBrowserControl>(tabs.TabPages[1].Controls[0]);
                Assert.Equal(DockStyle.Fill, browser.Dock);
            }
        }

        [Fact]
        public void MouseMoveSetsTheTooltipOfTheTabUnderThePointer()
        {
            using (WebBrowserForm form = new WebBrowserForm())
            {
                TabControl tabs = OpenTabs(form, 3);
                for (int i = 0; i < 3; i++)
                {
                    tabs.TabPages[i].ToolTipText = "title " + i;
                }
                // The tooltip is a private field read by reflection. If the field is renamed,
                // GetValue is called on null and the test fails with NullReferenceException.
                ToolTip toolTip = (ToolTip)typeof(WebBrowserForm).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // OnMouseMove is protected, so it is invoked by reflection to raise the tab
                // control's MouseMove without a real pointer.
                MethodInfo onMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
                // The point x 320, y 10 is expected to fall on the third tab header, giving "title
                // 2".
                onMouseMove.Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.None, 0, 320, 10, 0) });
                Assert.Equal("title 2", toolTip.GetToolTip(tabs));
                // At x 450 the test still expects "title 2".
                onMouseMove.Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.None, 0, 450, 10, 0) });
                Assert.Equal("title 2", toolTip.GetToolTip(tabs));
            }
        }

        [Fact]
        public void SelectingATabSetsTheCaptionAndTheHeaderColours()
        {
            using (WebBrowserForm form = new WebBrowserForm())
            {
                TabControl tabs = OpenTabs(form, 2);
                tabs.TabPages[0].Text = "first";
                tabs.SelectedIndex = 0;
                Assert.Equal("first", form.Text);
                // The selected header turns blue (4, 149, 197), and every other header turns
                // yellow (255, 221, 84).
                Assert.Equal(Color.FromArgb(4, 149, 197), tabs.TabPages[0].ForeColor);
                Assert.Equal(Color.FromArgb(255, 221, 84), tabs.TabPages[1].ForeColor);
            }
        }

        [Fact]
        public void ClosingTabsDisposesThemAndTheLastClosesTheWindow()
        {
            using (WebBrowserForm form = new WebBrowserForm())
            {
                bool closed = false;
                form.FormClosed += delegate { closed = true; };
                TabControl tabs = OpenTabs(form, 2);
                TabPage first = tabs.TabPages[0];
                // Removing a page that is not the last must dispose it but leave the window open.
                tabs.TabPages.Remove(first);
                Assert.True(first.IsDisposed);
                Assert.False(closed);
                // Removing the only remaining page must close the window, which the FormClosed
                // handler records.
                tabs.TabPages.RemoveAt(0);
                Assert.True(closed);
            }
        }
    }
}
