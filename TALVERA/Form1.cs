using System;
using DevComponents.DotNetBar;

namespace TALVERA
{
    /// <summary>
    /// The main window: its ribbon opens Sync Data, the favourites and Plan Result as child windows,
    /// and merges the ribbon bars of the active child.
    /// </summary>
    public partial class Form1 : Office2007Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            new Form2 { MdiParent = this }.Show();
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
            new Form3 { MdiParent = this }.Show();
        }

        private void buttonItem3_Click(object sender, EventArgs e)
        {
            new Form6 { MdiParent = this }.Show();
        }
    }
}
