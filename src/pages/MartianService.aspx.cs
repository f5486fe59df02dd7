/*
 * Serves a JSON array of randomly generated Martian records, one per requested item, each with an
 * id and a five-letter name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ajax
{
    /// <summary>
    /// Plain record that Json.NET serializes into objects with Id and Name properties.
    /// </summary>
    public class Martian
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public Martian(int id, string name)
        {
            Id = id;
            Name = name;
        }
    }
}

namespace ajax.pages
{
    public partial class MartianService : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            getMartians();
        }

        private void getMartians()
        {
            // A missing num parameter converts to 0 and yields an empty array, while non-numeric
            // text makes Convert.ToInt32 throw.
            int numToGen = Convert.ToInt32(Request.QueryString["num"]);

            List<Martian> martians = new List<Martian>();
            Random r = new Random();
            string[] characters = new string[] { "a", "b", "c", "d", "e", "f", "g" };

            for (int i = 0; i < numToGen; i++)
            {
                // Ids fall in 1 to 100 inclusive because the upper bound of Next is exclusive, and
                // ids can repeat.
                int id = r.Next(1, 101);

                string name = "";
                for (int j = 0; j < 5; j++)
                {
                    name += characters[r.Next(0, characters.Length)];
                }
                Martian m = new Martian(id, name);
                martians.Add(m);
            }
            string json = JsonConvert.SerializeObject(martians);
            Response.Write(json);
            Response.End();
        }
    }
}
