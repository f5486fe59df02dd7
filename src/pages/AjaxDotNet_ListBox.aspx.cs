/*
 * Moves list items between two list boxes when either one's selection changes, and adds a typed
 * name to two lists on a button click; both handlers pause 2.5 seconds first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Threading;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ajax.pages
{
    public partial class AjaxDotNet_ListBox : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {        
        }

        /// <summary>
        /// One handler serves both lists, and the sender decides which way the item moves.
        /// </summary>
        protected void lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == lst1)
                MoveSelection(lst1, lst2);
            else
                MoveSelection(lst2, lst1);
        }

        private void MoveSelection(ListBox lstFrom, ListBox lstTo)
        {
            Thread.Sleep(2500);             // SLEEP for 2.5 SECONDS        
            ListItem itm = lstFrom.SelectedItem;
            lstTo.Items.Add(itm);
            lstFrom.Items.Remove(itm);
            lstTo.SelectedIndex = -1;
            lstFrom.SelectedIndex = -1;

        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Thread.Sleep(2500);
            ListItem itm = new ListItem(txtName.Text, txtName.Text);
            lst3.Items.Add(itm);
            // The same ListItem instance is added to both lists.
            lst2.Items.Add(itm);
        }
    }
}
