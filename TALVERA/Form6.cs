/*
 * Shows plans flagged for sale as a read-only, filterable grid, each row with its company name and
 * profit, and colours the profit text red when it is negative and green otherwise. Loading the
 * form and clicking Refresh both call FillData, which reruns the query and replaces the grid's
 * data source. One StocksDB instance serves every query and is disposed with the form.
 */
namespace TALVERA
{
    using ZALVETIA.Stocks.Model;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TALVERA.Properties;

    public class Form6 : Office2007Form
    {
        private SuperTabControl superTabControl1;
        private SuperTabControlPanel superTabControlPanel1;
        public SuperGridControl superGridControl1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel2;
        private TextBoxX EmailTextBox;
        private TextBoxX MobileTextBox;
        private TextBoxX PhoneTextBox;
        private TextBoxX NameTextBox;
        private LabelX labelX4;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private SuperTabItem superTabItem2;
        private RibbonBarMergeContainer ribbonBarMergeContainer1;
        private RibbonBar ribbonBar1;
        private ButtonItem buttonItem1;
        /// <summary>
        /// Created with the form and shared by every FillData call; Dispose releases it.
        /// </summary>
        private StocksDB dbclient = new StocksDB();
        private IContainer components = null;

        public Form6()
        {
            this.InitializeComponent();
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            this.FillData();
        }

        private void Form6_Load(object sender, EventArgs e)
        {
            this.FillData();
        }

        private void FillData()
        {
            // Only plans marked for sale. Profit = quantity × (sell − purchase), e.g. 10 × 4 − 10
            // × 5 = −10.
            var source = from c in this.dbclient.Plans
                         where c.IsSell == true
                         select new { PlanId = c.Id, c.CompanyId, c.PurchasePrice, c.Quantity, c.SellPrice, Profit = c.Quantity * c.SellPrice - c.Quantity * c.PurchasePrice };
            // This is an inner join, so a plan whose CompanyId has no Stocks row is left out. A
            // company with two Stocks rows yields that plan twice.
            var plans = from a in source
                        join o in this.dbclient.Stocks on a.CompanyId equals o.CompanyID
                        select new { a.PlanId, a.CompanyId, Name = o.CompanyName, a.PurchasePrice, a.Quantity, a.SellPrice, a.Profit };
            // ToList runs the query at this point, so the grid holds a snapshot and shows database
            // changes only after the next refresh.
            this.superGridControl1.PrimaryGrid.DataSource = plans.ToList();
        }

        private void superGridControl1_GetCellStyle(object sender, GridGetCellStyleEventArgs e)
        {
            // Index 6 is Profit, the seventh property of the projection, provided the grid builds
            // its columns in property order.
            if (e.GridCell.ColumnIndex == 6)
            {
                if (Convert.ToDouble(e.GridCell.Value) < 0.0)
                {
                    e.Style = new CellVisualStyle
                    {
                        TextColor = Color.Red
                    };
                }
                else
                {
                    e.Style = new CellVisualStyle
                    {
                        TextColor = Color.Green
                    };
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The database client is released only on an explicit Dispose, not when a finalizer
            // runs.
            if (disposing)
            {
                this.dbclient.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TabsVisible is false and tab 0 is selected, so only the grid panel is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.superTabControl1 = new SuperTabControl();
            this.superTabControlPanel1 = new SuperTabControlPanel();
            this.superGridControl1 = new SuperGridControl();
            this.superTabItem1 = new SuperTabItem();
            this.superTabControlPanel2 = new SuperTabControlPanel();
            this.EmailTextBox = new TextBoxX();
            this.MobileTextBox = new TextBoxX();
            this.PhoneTextBox = new TextBoxX();
            this.NameTextBox = new TextBoxX();
            this.labelX4 = new LabelX();
            this.labelX3 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.superTabItem2 = new SuperTabItem();
            this.ribbonBarMergeContainer1 = new RibbonBarMergeContainer();
            this.ribbonBar1 = new RibbonBar();
            this.buttonItem1 = new ButtonItem();
            this.superTabControl1.BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.ribbonBarMergeContainer1.SuspendLayout();
            base.SuspendLayout();
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new BaseItem[] { this.superTabControl1.ControlBox.MenuBox, this.superTabControl1.ControlBox.CloseBox });
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = DockStyle.Fill;
            this.superTabControl1.Location = new Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new Size(697, 398);
            this.superTabControl1.TabFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 161);
            this.superTabControl1.TabIndex = 3;
            this.superTabControl1.Tabs.AddRange(new BaseItem[] { this.superTabItem1, this.superTabItem2 });
            this.superTabControl1.TabsVisible = false;
            this.superTabControl1.Text = "superTabControl1";
            this.superTabControlPanel1.Controls.Add(this.superGridControl1);
            this.superTabControlPanel1.Dock = DockStyle.Fill;
            this.superTabControlPanel1.Location = new Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new Size(697, 373);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            this.superGridControl1.Dock = DockStyle.Fill;
            this.superGridControl1.FilterExprColors.SysFunction = Color.DarkRed;
            this.superGridControl1.LicenseKey = "YOUR-LICENSE-KEY";
            this.superGridControl1.Location = new Point(0, 0);
            this.superGridControl1.Name = "superGridControl1";
            this.superGridControl1.PrimaryGrid.AllowEdit = false;
            this.superGridControl1.PrimaryGrid.EnableColumnFiltering = true;
            this.superGridControl1.PrimaryGrid.EnableFiltering = true;
            this.superGridControl1.PrimaryGrid.EnableRowFiltering = true;
            this.superGridControl1.PrimaryGrid.Filter.ShowPanelFilterExpr = true;
            this.superGridControl1.PrimaryGrid.Filter.Visible = true;
            this.superGridControl1.PrimaryGrid.FilterMatchType = FilterMatchType.RegularExpressions;
            this.superGridControl1.PrimaryGrid.GroupByRow.Visible = true;
            this.superGridControl1.Size = new Size(697, 373);
            this.superGridControl1.TabIndex = 0;
            this.superGridControl1.Text = "superGridControl1";
            this.superGridControl1.GetCellStyle += new EventHandler<GridGetCellStyleEventArgs>(this.superGridControl1_GetCellStyle);
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "superTabItem1";
            this.superTabControlPanel2.Controls.Add(this.EmailTextBox);
            this.superTabControlPanel2.Controls.Add(this.MobileTextBox);
            this.superTabControlPanel2.Controls.Add(this.PhoneTextBox);
            this.superTabControlPanel2.Controls.Add(this.NameTextBox);
            this.superTabControlPanel2.Controls.Add(this.labelX4);
            this.superTabControlPanel2.Controls.Add(this.labelX3);
            this.superTabControlPanel2.Controls.Add(this.labelX2);
            this.superTabControlPanel2.Controls.Add(this.labelX1);
            this.superTabControlPanel2.Dock = DockStyle.Fill;
            this.superTabControlPanel2.Location = new Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new Size(697, 398);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            this.EmailTextBox.Border.Class = "TextBoxBorder";
            this.EmailTextBox.Border.CornerType = eCornerType.Square;
            this.EmailTextBox.Location = new Point(184, 246);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new Size(161, 20);
            this.EmailTextBox.TabIndex = 7;
            this.MobileTextBox.Border.Class = "TextBoxBorder";
            this.MobileTextBox.Border.CornerType = eCornerType.Square;
            this.MobileTextBox.Location = new Point(184, 182);
            this.MobileTextBox.Name = "MobileTextBox";
            this.MobileTextBox.Size = new Size(161, 20);
            this.MobileTextBox.TabIndex = 6;
            this.PhoneTextBox.Border.Class = "TextBoxBorder";
            this.PhoneTextBox.Border.CornerType = eCornerType.Square;
            this.PhoneTextBox.Location = new Point(184, 113);
            this.PhoneTextBox.Name = "PhoneTextBox";
            this.PhoneTextBox.Size = new Size(161, 20);
            this.PhoneTextBox.TabIndex = 5;
            this.NameTextBox.Border.Class = "TextBoxBorder";
            this.NameTextBox.Border.CornerType = eCornerType.Square;
            this.NameTextBox.Location = new Point(184, 53);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new Size(161, 20);
            this.NameTextBox.TabIndex = 4;
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Location = new Point(50, 246);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(75, 23);
            this.labelX4.TabIndex = 3;
            this.labelX4.Text = "Email";
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(50, 179);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(75, 23);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "Mobile";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(50, 113);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(75, 23);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "Phone";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(50, 53);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(75, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Name";
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "superTabItem2";
            this.ribbonBarMergeContainer1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBarMergeContainer1.Controls.Add(this.ribbonBar1);
            this.ribbonBarMergeContainer1.Location = new Point(61, 12);
            this.ribbonBarMergeContainer1.Name = "ribbonBarMergeContainer1";
            this.ribbonBarMergeContainer1.RibbonTabText = "Plan Results";
            this.ribbonBarMergeContainer1.Size = new Size(637, 100);
            this.ribbonBarMergeContainer1.Style.CornerType = eCornerType.Square;
            this.ribbonBarMergeContainer1.StyleMouseDown.CornerType = eCornerType.Square;
            this.ribbonBarMergeContainer1.StyleMouseOver.CornerType = eCornerType.Square;
            this.ribbonBarMergeContainer1.TabIndex = 19;
            this.ribbonBarMergeContainer1.Visible = false;
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = DockStyle.Left;
            this.ribbonBar1.Items.AddRange(new BaseItem[] { this.buttonItem1 });
            this.ribbonBar1.LicenseKey = "YOUR-LICENSE-KEY";
            this.ribbonBar1.Location = new Point(0, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new Size(369, 100);
            this.ribbonBar1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Options";
            this.ribbonBar1.TitleStyle.CornerType = eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = eCornerType.Square;
            this.buttonItem1.Image = Resources._112_ArrowCurve_Blue_Right_32x32_72;
            this.buttonItem1.ImagePosition = eImagePosition.Top;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItemsExpandWidth = 14;
            this.buttonItem1.Text = "Refresh";
            this.buttonItem1.Click += new EventHandler(this.buttonItem1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(697, 398);
            base.Controls.Add(this.superTabControl1);
            base.Controls.Add(this.ribbonBarMergeContainer1);
            this.DoubleBuffered = true;
            base.Name = "Form6";
            this.Text = "Plan Result";
            base.Load += new EventHandler(this.Form6_Load);
            this.superTabControl1.EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.ribbonBarMergeContainer1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
