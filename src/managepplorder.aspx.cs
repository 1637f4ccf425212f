/*
 * Lets an administrator pick a category and reorder its subcategories. The first request binds the
 * category list to the repeater, and every request then binds the grid to the subcategories of the
 * category held in session, sorted by SwapId. Choosing a repeater item stores its id in session
 * and rebinds the grid. The static page method GridViewReorders then writes new SwapId positions
 * for that same session category.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class Admin_ManagePPLOrder : System.Web.UI.Page
{
    protected HtmlGenericControl hed_link;
    protected LinkButton lnkLogin;
    protected Repeater rptr;
    protected ScriptManager ScriptManager1;
    protected GridView GridViewReorder;
    protected HtmlForm form1;

    Dc_Category objCat = new Dc_Category();
    /// <summary>
    /// The category is kept in session and exposed statically so the static page method can read
    /// the category chosen on earlier requests. Before any choice, the missing value converts to 0.
    /// </summary>
    public static int CatId
    {
        get { return Convert.ToInt32(HttpContext.Current.Session["CatId"]); }
        set { HttpContext.Current.Session["CatId"] = value; }
    }

    #region Page Load

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ShowAllCatgory();
        }
        // This runs on postbacks too, so the grid is rebuilt from the database on each request.
        datashow(CatId);
    }

    #endregion


    #region Show all category
    public void ShowAllCatgory()
    {
        DataTable dt = objCat.showAllCategory();
        rptr.DataSource = dt;
        rptr.DataBind();
    }
    #endregion

    public void datashow(int Id)
    {
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["ObdeToCon"].ConnectionString);
        string str = "select CatTBL.Category,SubCtbl.* from Category_TBL as CatTBL, SubCat_TBL as SubCtbl where SubCtbl.CatId=@CatId and SubCtbl.CatId=CatTBL.CatID order by SwapId";
        SqlCommand cmd = new SqlCommand(str, cn);
        cmd.Parameters.AddWithValue("@CatId", Id);
        SqlDataAdapter da = new SqlDataAdapter(cmd);
        DataTable tbl = new DataTable();
        cn.Open();
        try { da.Fill(tbl); }
        finally { cn.Close(); }
        GridViewReorder.DataSource = tbl;
        GridViewReorder.DataBind();
    }

    [WebMethod(EnableSession = true)]
    public static void GridViewReorders(string Reorder)
    {

        // Each entry is a SubCatId, and its index plus one becomes its SwapId. For example, "7|3|"
        // gives 7 position 1 and 3 position 2. Empty entries are skipped but still use up a
        // position.
        string[] Strings = Reorder.Split('|');


        for (int i = 0; i < Strings.Length; i++)
        {
            if (Strings[i] != "" && Strings[i] != null)
            {
                updateGridViewReorder(Convert.ToInt32(Strings[i]), i + 1);
            }
        }
    }
    public static void updateGridViewReorder(int id, int DisplayOrder)
    {
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["ObdeToCon"].ConnectionString);
        try
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Connection = cn;
            cmd.CommandText = "Update garrivel_admin.SubCat_TBL SET SwapId=@DisplayOrder where SubCatId=@id and CatId=@CatId";

            cmd.Parameters.AddWithValue("@id", id);
            cmd.Parameters.AddWithValue("@DisplayOrder", DisplayOrder);
            // This limits the update to the category in session, so ids from another category
            // change no row.
            cmd.Parameters.AddWithValue("@CatId", CatId);
            cn.Open();
            cmd.ExecuteNonQuery();
            cn.Close();
        }
        finally
        { cn.Close(); }
    }

    #region Show all category
    public void ShowAllCategory()
    {
        DataTable dt = objCat.showAllCategory();
        rptr.DataSource = dt;
        rptr.DataBind();
    }
    #endregion

    public void rptr_ItemCommand(object Sender, RepeaterCommandEventArgs e)
    {

        // Page_Load has already bound the grid with the previous category, so it is bound again
        // here with the new one.
        CatId =Convert.ToInt32(e.CommandArgument.ToString());
        datashow(CatId);
    }
}
