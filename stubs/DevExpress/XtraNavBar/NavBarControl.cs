// Stands in for DevExpress.XtraNavBar.NavBarControl (DevExpress WinForms, served by no registry here): it lays
// out its groups as caption rows, each followed by its control container while the group is expanded, paints
// the captions, and tells which group a point falls on (CalcHitInfo); clicks arrive as the control's mouse events.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

    public class NavBarAppearances
    {
        public AppearanceObject Background { get; } = new AppearanceObject();
        public AppearanceObject GroupBackground { get; } = new AppearanceObject();
    }

    public class NavBarHitInfo
    {
        public NavBarHitInfo(NavBarGroup group, Point point)
        {
            Group = group;
            HitPoint = point;
        }

        /// <summary>The group whose caption is at the point, else null.</summary>
        public NavBarGroup Group { get; private set; }
        public Point HitPoint { get; private set; }
        public bool InGroupCaption { get { return Group != null; } }
    }

    public class NavBarControl : Control
    {
        internal const int CaptionHeight = 28;
        private readonly NavBarGroupCollection groups;
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly NavBarAppearances appearance = new NavBarAppearances();
        private NavBarGroup hotGroup;

        public event CustomDrawObjectEventHandler CustomDrawBackground;

        public NavBarControl()
        {
            groups = new NavBarGroupCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(140, 300);
            appearance.Background.Changed += (s, e) => Invalidate();
        }

        public NavBarGroupCollection Groups { get { return groups; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public NavBarAppearances Appearance { get { return appearance; } }
        public Cursor HotTrackedGroupCursor { get; set; }
        public bool ExplorerBarShowGroupButtons { get; set; } = true;

        public NavBarHitInfo CalcHitInfo(Point point)
        {
            foreach (NavBarGroup group in groups)
                if (CaptionBounds(group).Contains(point)) return new NavBarHitInfo(group, point);
            return new NavBarHitInfo(null, point);
        }

        private Rectangle CaptionBounds(NavBarGroup group)
        {
            int top = 0;
            foreach (NavBarGroup g in groups)
            {
                if (g == group) return new Rectangle(0, top, Width, CaptionHeight);
                top += CaptionHeight + (g.Expanded && g.ControlContainer != null ? g.GroupClientHeight : 0);
            }
            return Rectangle.Empty;
        }

        /// <summary>Places each group's container under its caption, shown while the group is expanded.</summary>
        internal void LayoutGroups()
        {
            int top = 0;
            foreach (NavBarGroup group in groups)
            {
                top += CaptionHeight;
                NavBarGroupControlContainer container = group.ControlContainer;
                if (container == null) continue;
                if (container.Parent != this) Controls.Add(container);
                container.Visible = group.Expanded;
                if (group.Expanded)
                {
                    container.SetBounds(0, top, Width, Math.Max(0, group.GroupClientHeight));
                    top += group.GroupClientHeight;
                }
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutGroups();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            hotGroup = CalcHitInfo(e.Location).Group;
            Cursor = hotGroup != null && HotTrackedGroupCursor != null ? HotTrackedGroupCursor : Cursors.Default;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(e.Graphics, ClientRectangle);
            if (CustomDrawBackground != null) CustomDrawBackground(this, args);
            if (!args.Handled)
            {
                Color back = appearance.Background.BackColor.IsEmpty ? SystemColors.Control : appearance.Background.BackColor;
                using (SolidBrush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            foreach (NavBarGroup group in groups) DrawCaption(e.Graphics, group);
            base.OnPaint(e);
        }

        private void DrawCaption(Graphics graphics, NavBarGroup group)
        {
            Rectangle bounds = CaptionBounds(group);
            AppearanceObject look = group.Appearance;
            if (!look.BackColor.IsEmpty)
                using (SolidBrush brush = new SolidBrush(look.BackColor)) graphics.FillRectangle(brush, bounds);
            int x = bounds.X + 6;
            if (group.SmallImage != null)
            {
                Size size = group.SmallImageSize.IsEmpty ? group.SmallImage.Size : group.SmallImageSize;
                graphics.DrawImage(group.SmallImage, x, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
                x += size.Width + 4;
            }
            TextRenderer.DrawText(graphics, group.Caption, look.Font ?? Font, new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height),
                look.ForeColor.IsEmpty ? ForeColor : look.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
