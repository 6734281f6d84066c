using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using static Tests.FormDriver;

namespace Tests
{
    ///<summary>M010 采购订单(40010 F001, 40110 F101)</summary>
    [Collection("Server")]
    public class M010Tests
    {
        readonly ServerFixture fx;
        readonly ITestOutputHelper o;

        public M010Tests(ServerFixture fx, ITestOutputHelper o)
        {
            this.fx = fx;
            this.o = o;
        }

        [Fact]
        public void Probe()
        {
            Form f = OpenFromMenu(fx, "40010");
            DataSet ds = Get<DataSet>(f, "ds");
            BindingSource bsMain = Get<BindingSource>(f, "bsMain");
            BindingSource bsDetail = Get<BindingSource>(f, "bsDetail");
            o.WriteLine(f.GetType().FullName + " main " + ds.Tables[0].Rows.Count + " det " + ds.Tables[1].Rows.Count + " bsd " + bsDetail.Count);
            foreach (DataColumn c in ds.Tables[0].Columns) o.WriteLine(c.ColumnName + "=" + ds.Tables[0].Rows[0][c]);
            f.Close();
        }
    }
}
