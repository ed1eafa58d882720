// Stand-in for DevComponents DotNetBar (not served): the members that TALVERA's forms call, over
// plain Windows Forms controls. Settings that change no result (corner types, colour tables,
// styles, the group-by row) are kept and ignored. LicenseKey is a plain property: there is no
// licence logic here, and no key counts as valid.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }
    public enum eDotNetBarStyle { StyleManagerControlled, OfficeXP }
    public enum eButtonColor { OrangeWithBackground }
    public enum eImagePosition { Top }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public string Class { get; set; }
    }

    /// <summary>
    /// An empty Form subclass: the window gets the standard Windows frame, whereas DotNetBar's
    /// Office2007Form paints its own Office 2007 styled caption and border.
    /// </summary>
    public class Office2007Form : Form { }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        public void AddRange(BaseItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }

    public class BaseItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool GlobalItem { get; set; }
        /// <summary>
        /// Sub items are only stored: nothing shows them or raises their clicks, whereas DotNetBar
        /// shows a ButtonItem's sub items as a popup.
        /// </summary>
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
    }

    public class ButtonItem : BaseItem
    {
        public event EventHandler Click;
        public Image Image { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int SubItemsExpandWidth { get; set; }

        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>Shows the panel of the selected tab and hides the others.</summary>
    public class SuperTabControl : Panel, ISupportInitialize
    {
        private int selectedTabIndex;
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public SubItemsCollection Tabs { get; } = new SubItemsCollection();
        public bool ReorderTabsEnabled { get; set; }
        /// <summary>
        /// No tab strip is drawn and TabsVisible is ignored, so the shown tab changes only through
        /// SelectedTabIndex; DotNetBar's SuperTabControl draws clickable tab headers while
        /// TabsVisible is true.
        /// </summary>
        public bool TabsVisible { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set { selectedTabIndex = value; ShowSelected(); }
        }

        public void BeginInit() { }

        public void EndInit() { ShowSelected(); }

        private void ShowSelected()
        {
            foreach (SuperTabItem tab in Tabs)
            {
                if (tab.AttachedControl != null) tab.AttachedControl.Visible = Tabs.IndexOf(tab) == selectedTabIndex;
            }
        }
    }

    /// <summary>Shows its items as buttons with image and text, its title beneath.</summary>
    public class RibbonBar : FlowLayoutPanel
    {
        // The buttons are made when the bar is first shown, once the designer has set the items up.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Items are turned into buttons only here, when the bar is first created, so an item
            // added to Items later never appears; DotNetBar's RibbonBar also shows items added
            // after it is shown.
            foreach (ButtonItem item in Items)
            {
                var shown = new Button { Text = item.Text, Image = item.Image, AutoSize = true, TextImageRelation = TextImageRelation.ImageAboveText };
                shown.Click += (s, e) => item.RaiseClick();
                Controls.Add(shown);
            }
            Controls.Add(title);
        }

        private readonly Label title = new Label { AutoSize = true };
        public override string Text { get { return title.Text; } set { title.Text = value; } }
        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public string LicenseKey { get; set; }
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>Holds a child window's RibbonBars, hidden, until the main window's ribbon merges them.</summary>
    public class RibbonBarMergeContainer : Panel
    {
        public string RibbonTabText { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class RibbonPanel : TabPage { }

    /// <summary>
    /// The ribbon of an MDI main window: its own RibbonPanels as tabs and, while the active child
    /// holds a RibbonBarMergeContainer, a tab named by its RibbonTabText with that container's bars.
    /// </summary>
    public class RibbonControl : TabControl
    {
        private RibbonBarMergeContainer merged;
        private TabPage mergedTab;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            var main = FindForm();
            if (main == null) return;
            main.MdiChildActivate += (s, a) =>
            {
                var child = main.ActiveMdiChild;
                Merge(child);
                if (child == null) return;
                child.FormClosed -= ChildClosed; // once per child, however often it is activated
                child.FormClosed += ChildClosed;
            };
        }

        // Closing a child activates the next one without MdiChildActivate: merge again once it is gone.
        private void ChildClosed(object sender, FormClosedEventArgs e)
        {
            BeginInvoke((Action)(() => Merge(FindForm().ActiveMdiChild)));
        }

        private void Merge(Form child)
        {
            var holder = child?.Controls.OfType<RibbonBarMergeContainer>().FirstOrDefault();
            if (holder == merged) return;
            if (merged != null)
            {
                foreach (var bar in mergedTab.Controls.OfType<RibbonBar>().ToList()) merged.Controls.Add(bar);
                TabPages.Remove(mergedTab);
                mergedTab.Dispose();
            }
            merged = holder;
            if (merged != null)
            {
                mergedTab = new TabPage(merged.RibbonTabText);
                foreach (var bar in merged.Controls.OfType<RibbonBar>().ToList()) mergedTab.Controls.Add(bar);
                TabPages.Add(mergedTab);
                SelectedTab = mergedTab;
            }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>Draws Value against Maximum as an arc, with the percentage in its middle.</summary>
    public class CircularProgress : Control
    {
        private int value;
        public int Maximum { get; set; } = 100;
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int side = Math.Min(Width, Height) - 8;
            var box = new Rectangle((Width - side) / 2, (Height - side) / 2, side, side);
            using (var track = new Pen(Color.LightGray, 6)) e.Graphics.DrawEllipse(track, box);
            using (var done = new Pen(Color.DarkOrange, 6)) e.Graphics.DrawArc(done, box, -90, Maximum == 0 ? 0 : 360f * value / Maximum);
            TextRenderer.DrawText(e.Graphics, (Maximum == 0 ? 0 : 100 * value / Maximum) + "%", Font, box, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public class CellVisualStyle
    {
        public Color TextColor { get; set; }
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum FilterMatchType { RegularExpressions }

    public class GridCell
    {
        public int ColumnIndex { get; internal set; }
        public object Value { get; internal set; }
    }

    public class GridGetCellStyleEventArgs : EventArgs
    {
        public GridCell GridCell { get; internal set; }
        public CellVisualStyle Style { get; set; }
    }

    public class GridFilter
    {
        public bool ShowPanelFilterExpr { get; set; }
        public bool Visible { get; set; }
    }

    public class GridGroupByRow
    {
        public bool Visible { get; set; }
    }

    public class FilterExprColors
    {
        public Color SysFunction { get; set; }
    }

    public class GridPanel
    {
        internal Action Changed;
        private object dataSource;
        public bool AllowEdit { get; set; }
        public bool EnableColumnFiltering { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableRowFiltering { get; set; }
        public GridFilter Filter { get; } = new GridFilter();
        public GridGroupByRow GroupByRow { get; } = new GridGroupByRow();
        public FilterMatchType FilterMatchType { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Changed?.Invoke(); }
        }
    }

    /// <summary>
    /// Shows PrimaryGrid.DataSource as read-only rows with a column per property, styles each cell
    /// through GetCellStyle, and with Filter.Visible keeps a filter row whose text in each column
    /// is matched against that column's values as a regular expression.
    /// </summary>
    public class SuperGridControl : Panel
    {
        /// <summary>
        /// The view is read-only whatever PrimaryGrid.AllowEdit says, whereas SuperGrid lets cells
        /// be edited while AllowEdit is true.
        /// </summary>
        private readonly DataGridView view = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false
        };
        private readonly FlowLayoutPanel filterRow = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 24, Visible = false };
        private PropertyDescriptorCollection columns;

        public SuperGridControl()
        {
            Controls.Add(view);
            Controls.Add(filterRow);
            PrimaryGrid.Changed = Fill;
        }

        public event EventHandler<GridGetCellStyleEventArgs> GetCellStyle;
        public GridPanel PrimaryGrid { get; } = new GridPanel();
        public FilterExprColors FilterExprColors { get; } = new FilterExprColors();
        public string LicenseKey { get; set; }

        private void Fill()
        {
            var items = ((IEnumerable)PrimaryGrid.DataSource ?? new object[0]).Cast<object>().ToList();
            columns = ListBindingHelper.GetListItemProperties(PrimaryGrid.DataSource);
            view.Columns.Clear();
            filterRow.Controls.Clear();
            foreach (PropertyDescriptor column in columns)
            {
                view.Columns.Add(column.Name, column.Name);
                var filter = new TextBox { Width = view.Columns[column.Name].Width, Margin = Padding.Empty };
                filter.TextChanged += (s, e) => ShowRows(items);
                filterRow.Controls.Add(filter);
            }
            filterRow.Visible = PrimaryGrid.Filter.Visible;
            ShowRows(items);
        }

        private void ShowRows(System.Collections.Generic.List<object> items)
        {
            view.Rows.Clear();
            foreach (var item in items)
            {
                var values = columns.Cast<PropertyDescriptor>().Select(c => c.GetValue(item)).ToArray();
                if (!values.Select((v, i) => Matches(filterRow.Controls[i].Text, v)).All(m => m)) continue;
                var row = view.Rows[view.Rows.Add(values)];
                for (int i = 0; i < values.Length; i++)
                {
                    var e = new GridGetCellStyleEventArgs { GridCell = new GridCell { ColumnIndex = i, Value = values[i] } };
                    GetCellStyle?.Invoke(this, e);
                    if (e.Style != null && !e.Style.TextColor.IsEmpty) row.Cells[i].Style.ForeColor = e.Style.TextColor;
                }
            }
        }

        // An empty filter, or one that is not a valid expression, lets every value through.
        private bool Matches(string pattern, object value)
        {
            try
            {
                return !PrimaryGrid.Filter.Visible || pattern == "" || Regex.IsMatch(Convert.ToString(value), pattern);
            }
            catch (ArgumentException)
            {
                return true;
            }
        }
    }
}
