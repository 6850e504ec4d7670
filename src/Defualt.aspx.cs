/*
 * Fills six dashboard labels with counts from the hospital database on the first request of the
 * page. Page_Load calls six methods in turn. Each one opens the shared connection, runs a single
 * COUNT query through ExecuteScalar and closes the connection again. It then stores the number
 * both in a public string field and in its label. The calls must stay sequential because they
 * share one SqlConnection, which cannot be opened a second time while it is already open. On a
 * postback nothing is queried again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace WebApplication5
{
    public partial class Defualt : System.Web.UI.Page
    {
        //ConnectionStrings
        private SqlConnection conn = new SqlConnection(
           WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);



        /// <summary>
        /// Each field holds the decimal text of one count, set by the matching method below. These
        /// are instance fields and the methods run only on the first request, so on a postback the
        /// fields stay null.
        /// </summary>
        public string countRoomTotal , countBedTotal, countTypeRoom,countReserve,countBedReady,countBedUnReady;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RoomTotal();
                TypeRoomTotal();
                BedTotal();
                ReserveTotal();
                BedStatusReady();
                BedStatusUnReady();

            }
        }

        public void RoomTotal()
        {
            // The connection is opened here and closed right after ExecuteScalar, which lets the
            // next method reopen the same connection. Calling Open on a connection that is already
            // open throws.
            conn.Open();
            SqlCommand countRoom = conn.CreateCommand();
            countRoom.CommandType = System.Data.CommandType.Text;
            countRoom.CommandText = "Select Count(IDR) From Room";
            // COUNT(IDR) counts rows with a non-null IDR and returns 0 for an empty table, so the
            // label shows "0" in that case.
            Int32 count_RoomTotal = Convert.ToInt32(countRoom.ExecuteScalar());
            conn.Close();

            countRoomTotal =Convert.ToString(count_RoomTotal);
            showRoomTotal.Text = countRoomTotal;
        }

        public void TypeRoomTotal()
        {
            conn.Open();
            SqlCommand countTypeR = conn.CreateCommand();
            countTypeR.CommandType = System.Data.CommandType.Text;
            countTypeR.CommandText = "Select Count(IDT) From TypeRoom";
            Int32 count_TypeRoom = Convert.ToInt32(countTypeR.ExecuteScalar());
            conn.Close();

            countTypeRoom = Convert.ToString(count_TypeRoom);
            showTypeRoomTotal.Text = countTypeRoom;
        }

        public void BedTotal()
        {
            conn.Open();
            SqlCommand countBed = conn.CreateCommand();
            countBed.CommandType = System.Data.CommandType.Text;
            countBed.CommandText = "Select Count(IDBed) From Bed";
            Int32 count_Bed = Convert.ToInt32(countBed.ExecuteScalar());
            conn.Close();

            countBedTotal = Convert.ToString(count_Bed);
            showBedTotal.Text = countBedTotal;
        }

        public void ReserveTotal()
        {
            conn.Open();
            SqlCommand countReserveCmd = conn.CreateCommand();
            countReserveCmd.CommandType = System.Data.CommandType.Text;
            countReserveCmd.CommandText = "Select Count(Reserve_ID) From ReserveDetail";
            Int32 count_Reserve = Convert.ToInt32(countReserveCmd.ExecuteScalar());
            conn.Close();

            countReserve = Convert.ToString(count_Reserve);
            showCountReserve.Text = countReserve;
        }

        public void BedStatusReady()
        {
            conn.Open();
            SqlCommand readyBed = conn.CreateCommand();
            readyBed.CommandType = System.Data.CommandType.Text;
            // Unlike BedTotal, only beds whose IDR matches a room and whose BedStatus equals this
            // exact literal are counted. For example, 10 beds with 6 of this status, 3 of the
            // other and 1 of some third value give the labels 10, 6 and 3.
            readyBed.CommandText = "Select Count(b.IDBed) From Bed b, Room r Where b.IDR = r.IDR AND b.BedStatus = ('พร้อมใช้งาน')";
            Int32 ready_Bed = Convert.ToInt32(readyBed.ExecuteScalar());
            conn.Close();

            countBedReady = Convert.ToString(ready_Bed);
            showBedReady.Text = countBedReady;
        }

        public void BedStatusUnReady()
        {
            conn.Open();
            SqlCommand unReadyBed = conn.CreateCommand();
            unReadyBed.CommandType = System.Data.CommandType.Text;
            // Uses the same join and filter as BedStatusReady but with the other status literal. A
            // bed whose status matches neither literal is counted by neither method.
            unReadyBed.CommandText = "Select Count(b.IDBed) From Bed b, Room r Where b.IDR = r.IDR AND b.BedStatus = ('ไม่พร้อมใช้งาน')";
            Int32 count_UnReadyBed = Convert.ToInt32(unReadyBed.ExecuteScalar());
            conn.Close();

            countBedUnReady = Convert.ToString(count_UnReadyBed);
            showBedUnReady.Text = countBedUnReady;
        }


    }
    
}
