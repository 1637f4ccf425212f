/*
 * Reads every row of Category_TBL into a new DataTable through the ObdeToCon connection string
 * from configuration.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

public class Dc_Category
{
    public DataTable showAllCategory()
    {
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["ObdeToCon"].ConnectionString);
        DataTable tbl = new DataTable();
        // Fill opens the still-closed connection itself and closes it again afterwards.
        new SqlDataAdapter(new SqlCommand("select * from Category_TBL", cn)).Fill(tbl);
        return tbl;
    }
}
