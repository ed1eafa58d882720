/*
 * Loads every Stocks row into the combo box when the form opens; Add saves the selected company's
 * id as a new Favs row, refreshes the owning Form3 and closes this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZALVETIA.Stocks.Model;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TALVERA
{
    public partial class Form7 : Office2007Form
    {
        public Form7()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One context for the form's lifetime, released in Dispose.
        /// </summary>
        private StocksDB dbclient = new StocksDB();
        public Form3 form3;
        private void Form7_Load(object sender, EventArgs e)
        {
            List<Stocks> stocks = dbclient.Stocks.ToList();
            comboBoxEx1.DataSource = stocks;
            comboBoxEx1.DisplayMember = "CompanyName";
            comboBoxEx1.ValueMember = "CompanyId";
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // SelectedValue holds CompanyId because of the ValueMember set on load.
            Favs f = new Favs
            {
                CompanyId = Convert.ToString(comboBoxEx1.SelectedValue),
            };
            dbclient.Favs.Add(f);
            dbclient.SaveChanges();
            // The caller must set form3 before Add is clicked.
            this.form3.FillData();
            this.Close();
        }
    }
}
