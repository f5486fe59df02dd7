/*
 * Drains two list boxes one item per timer tick, moving the top item from the list being emptied
 * to the other, with the current direction kept in session state. When the source list is empty
 * the direction flips, and when both are empty the timer switches itself off. The start button
 * toggles the timer and its own caption.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ajax.pages
{
    public partial class AjaxDotNet_Timer : System.Web.UI.Page
    {
        /// <summary>
        /// Reads true when the session holds no stored value yet, so the first tick moves from lst1
        /// to lst2.
        /// </summary>
        private bool direction_1_to_2
        {
            get { return (bool)(Session["direction"] ?? true); }
            set { Session["direction"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A first visit resets the direction, since session state outlives the page.
            if (!this.Page.IsPostBack)
                direction_1_to_2 = true;
        }

        protected void btnStart_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the timer's on/off state.
            if (btnStart.Text.Equals("Start"))
            {
                Timer1.Enabled = true;
                btnStart.Text = "Stop";
            }
            else
            {
                Timer1.Enabled = false;
                btnStart.Text = "Start";
            }
        }

        protected void btnStop_Click(object sender, EventArgs e)
        {
            Timer1.Enabled = false;
        }

        /// <summary>
        /// Example: with direction true, lst1 empty and lst2 holding two items, this tick moves
        /// lst2's top item into lst1 and flips the direction to false.
        /// </summary>
        protected void Timer1_Tick(object sender, EventArgs e)
        {
            ListBox lstFrom = lst1;
            ListBox lstTo = lst2;

            // DEFINE THE DIRECTION OF REQUESTS FLOW
            if (direction_1_to_2)
            {
                if (lst1.Items.Count > 0)
                {
                    lstFrom = lst1;
                    lstTo = lst2;
                }
                else if (lst2.Items.Count > 0)
                {
                    lstFrom = lst2;
                    lstTo = lst1;
                    direction_1_to_2 = false;  // change directions
                }
                else
                {   // no requests pending in both lists
                    Timer1.Enabled = false; // stop the timer
                    return;
                }

            }
            else
            {
                if (lst2.Items.Count > 0)
                {
                    lstFrom = lst2;
                    lstTo = lst1;
                }
                else if (lst1.Items.Count > 0)
                {
                    lstFrom = lst1;
                    lstTo = lst2;
                    direction_1_to_2 = true;  // change directions
                }
                else
                {   // no requests pending in both lists
                    Timer1.Enabled = false; // stop the timer
                    return;
                }
            }
            // MOVE THE FIRST REQUEST TO THE OTHER LIST 
            lstTo.Items.Add(
                lstFrom.Items[0]   // add top         
            );

            // REMOVE THE FIRST ITEM FROM THE FIRST LIST  
            lstFrom.Items.RemoveAt(0);
        }

    }

}
