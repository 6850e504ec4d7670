/*
 * Runs one patient flow end to end on the class's own site. It builds types, rooms and beds with
 * the Browser helpers, registers two patients and admits both. It then checks the enquiry and room
 * pages, moves one patient to another bed, checks them out and finds them in the history search.
 * Each step posts the page last fetched, so the order of the Get and Post calls is what keeps the
 * form fields right.
 */
using System.Linq;
using Xunit;

namespace WebApplication5.Tests
{
    public class PatientTests : IClassFixture<Site>
    {
        static void AddPatient(Browser b, string name, string gender)
        {
            b.Get("addPatient.aspx");
            // The card number ends in the name's length, so the two patients here get different
            // numbers: 10 characters give 110010010010 and 12 give 110010010012.
            b.Post("submitAddPatient", null, ("IDcardPatient", "1100100100" + name.Length), ("namePatient", name),
                ("genderSelect", gender), ("addrPatient", "กรุงเทพฯ"), ("telPatient", "0812345678"));
        }

        static void Admit(Browser b, string idp, string type, string room, string bed)
        {
            b.Post("Button1", null, ("searchIDP", idp));
            b.Choose("typeRoomList", type);
            b.Choose("roomNameList", room);
            // The bed list is posted by the value of the option whose text is the bed's name.
            b.Post("submitAdmit", null, ("bedRoomList", b.Options("bedRoomList").options.First(o => o.Value == bed).Key));
            Assert.Contains("alert('เพิ่มข้อมูลเรียบร้อย')", b.Html);
        }

        [Fact]
        public void PatientsAreAdmittedMovedCheckedOutAndFoundInTheirHistory()
        {
            var b = new Browser();
            b.AddType("ห้องพิเศษ");
            b.AddType("ห้องรวม");
            b.AddRoom("101 <1>", "ห้องพิเศษ");
            b.AddRoom("201", "ห้องรวม");
            b.AddRoom("202", "ห้องรวม");
            b.AddBed("A", "101 <1>");
            b.AddBed("B", "202");
            b.AddBed("C", "202");

            b.Get("addPatient.aspx");
            // On the new database the next patient number shown is 1; after a save it moves to 2,
            // and the form comes back empty with no gender checked.
            Assert.Equal("1", b.Text("autoPatientID"));
            AddPatient(b, "สมชาย ใจดี", "ชาย");
            Assert.Contains("alert('เพิ่มผู้ป่วยใหม่เรียบร้อย')", b.Html);
            Assert.Equal("", b.Value("namePatient"));
            Assert.DoesNotContain("checked", b.Html);
            Assert.Equal("2", b.Text("autoPatientID"));
            AddPatient(b, "สมหญิง รักดี", "หญิง");
            b.Get("patientLists.aspx");
            Assert.Equal(new[] { "1|สมชาย ใจดี|ชาย|0812345678|", "2|สมหญิง รักดี|หญิง|0812345678|" }, b.Rows().Select(r => string.Join("|", r)));

            b.Get("admitPatient.aspx");
            b.Post("Button1", null, ("searchIDP", "99"));
            Assert.Equal("", b.Text("namePatient"));
            b.Post("Button1", null, ("searchIDP", "2"));
            Assert.Equal("สมหญิง รักดี", b.Text("namePatient"));
            Admit(b, "2", "ห้องรวม", "202", "C");
            Admit(b, "1", "ห้องพิเศษ", "101 <1>", "A");

            b.Get("admitEnquiry.aspx");
            // The three number cells are the type, room and bed ids in the order they were added:
            // ห้องรวม is type 2, room 202 is room 3 and bed C is bed 3.
            Assert.Contains(new[] { "2", "สมหญิง รักดี", "2", "3", "3", "Check-In", "แก้ไข" }, b.Rows().Select(r => r.ToArray()));
            Assert.Contains(new[] { "1", "สมชาย ใจดี", "1", "1", "1", "Check-In", "แก้ไข" }, b.Rows().Select(r => r.ToArray()));
            Assert.Equal(new[] { "สมชาย ใจดี|101 <1>|A", "สมหญิง รักดี|202|C" }, b.Rows().Where(r => r.Length == 4).Select(r => string.Join("|", r.Take(3))).OrderBy(r => r));
            string edit = b.Href("สมหญิง รักดี");
            Assert.StartsWith("Edit/Update/UpdateAdmitP.aspx?RoomDetail_IDP=2&", edit);

            b.Get("RoomEnquiry.aspx");
            b.Choose("typeRoomList", "ห้องรวม");
            Assert.Equal(new[] { "1|พร้อมใช้งาน|202|ห้องรวม|||" }, b.Rows().Select(r => string.Join("|", r)));
            b.Choose("typeRoomList", "ห้องพิเศษ");
            Assert.Equal(new[] { "1|พร้อมใช้งาน|101 <1>|ห้องพิเศษ|||" }, b.Rows().Select(r => string.Join("|", r)));

            b.Get("admitEnquiry.aspx");
            b.Get(edit);
            Assert.Equal(("2", "สมหญิง รักดี"), (b.Value("searchIDP"), b.Text("namePatient")));
            Assert.Equal(("2", "3", "3"), (b.Options("typeRoomList").selected, b.Options("roomNameList").selected, b.Options("bedRoomList").selected));
            b.Choose("typeRoomList", "ห้องพิเศษ");
            Assert.Equal(new[] { "1" }, b.Options("roomNameList").options.Keys);
            b.Choose("typeRoomList", "ห้องรวม");
            b.Choose("roomNameList", "202");
            // Bed B, id 2, is posted by value; the save is expected to return to the enquiry page
            // with the bed cell now showing 2.
            b.Post("submitAdmit", null, ("bedRoomList", "2"));
            Assert.EndsWith("/admitEnquiry.aspx", b.Url.AbsolutePath);
            Assert.Contains(new[] { "2", "สมหญิง รักดี", "2", "3", "2", "Check-In", "แก้ไข" }, b.Rows().Select(r => r.ToArray()));

            b.Get(b.Href("สมหญิง รักดี"));
            // Check-out is a postback from the CheckOut link, sent through __EVENTTARGET.
            b.Post(null, "CheckOut", ("CheckOut", "CheckOut"));
            b.Get("admitEnquiry.aspx");
            Assert.Equal(new[] { "2|Check-Out", "1|Check-In" }, b.Rows().Where(r => r.Length == 7).Select(r => r[0] + "|" + r[5]));

            b.Get("historyPatient.aspx");
            b.Post(null, "LinkButton1", ("searchHistory", "2"));
            Assert.Equal(new[] { "2|สมหญิง รักดี|2|3|2|Check-Out" }, b.Rows().Select(r => string.Join("|", r)));
            // An ID with no admissions gives a table with no rows at all.
            b.Post(null, "LinkButton1", ("searchHistory", "99"));
            Assert.Empty(b.Rows());
        }
    }
}
