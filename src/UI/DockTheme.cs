// Dock panel theme: the package ships none that works under Mono, so this one takes the default
// factories and replaces only the auto-hide strip with one that takes no room.
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Theme of MainForm's dock panel: the factories of a new DockPanel's own theme, except an
    /// auto-hide strip that takes no room (the default one covers the docked windows).
    /// </summary>
    public class DockTheme : ThemeBase
    {
        public DockTheme()
        {
            using (DockPanel panel = new DockPanel())
            {
                DockPanelExtender source = panel.Theme.Extender;
                Extender.AutoHideStripFactory = new EmptyAutoHideStripFactory();
                Extender.AutoHideWindowFactory = source.AutoHideWindowFactory;
                Extender.DockIndicatorFactory = source.DockIndicatorFactory;
                Extender.DockOutlineFactory = source.DockOutlineFactory;
                Extender.DockPaneCaptionFactory = source.DockPaneCaptionFactory;
                Extender.DockPaneFactory = source.DockPaneFactory;
                Extender.DockPaneSplitterControlFactory = source.DockPaneSplitterControlFactory;
                Extender.DockPaneStripFactory = source.DockPaneStripFactory;
                Extender.DockWindowFactory = source.DockWindowFactory;
                Extender.FloatWindowFactory = source.FloatWindowFactory;
                Extender.PaneIndicatorFactory = source.PaneIndicatorFactory;
                Extender.PanelIndicatorFactory = source.PanelIndicatorFactory;
                Extender.WindowSplitterControlFactory = source.WindowSplitterControlFactory;
            }
        }

        private class EmptyAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new EmptyAutoHideStrip(panel);
            }
        }

        private class EmptyAutoHideStrip : AutoHideStripBase
        {
            public EmptyAutoHideStrip(DockPanel panel) : base(panel) { }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                return null;
            }

            protected override int MeasureHeight()
            {
                return 0;
            }

            // The dock panel gives the strip its whole client area; keeping it at no size stops it
            // from hiding the docked windows.
            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(x, y, 0, 0, specified);
            }
        }
    }
}
