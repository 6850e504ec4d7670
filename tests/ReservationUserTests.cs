/*
 * Covers reservations and user accounts through the pages. A room type shows as free only once it
 * has a room. Reservations need a date and are listed for approval in the order made. A user is
 * saved only when both confirmations match, and can then sign in with a session cookie or a
 * lasting one.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApplication5.Tests
{
    public class ReservationUserTests : IClassFixture<Site>
    {
        static void ChooseType(Browser b, string type)
        {
            // Type choices are radio buttons: the regex finds the one whose label text is the type
            // name, such as value="7" just before a label reading that name, and posts that value
            // as a postback from selectTypeRoom.
            b.Post(null, "selectTypeRoom", ("selectTypeRoom", Regex.Match(b.Html, "value=\"(\\d+)\"[^>]*/><label[^>]*>" + type + "<").Groups[1].Value));
        }

        [Fact]
        public void ChoosingATypeTellsWhetherAnyRoomIsFree()
        {
            var b = new Browser();
            b.AddType("ห้องเดี่ยว");
            b.Get("manageReseveRoom.aspx");
            ChooseType(b, "ห้องเดี่ยว");
            // Text gives null for a label the page does not render, so only one of the two status
            // labels is expected at a time.
            Assert.Equal((null, "ไม่มีห้องว่าง"), (b.Text("statusRoomResult1"), b.Text("statusRoomResult2")));
            b.AddRoom("301", "ห้องเดี่ยว");
            b.Get("manageReseveRoom.aspx");
            ChooseType(b, "ห้องเดี่ยว");
            Assert.Equal(("มีห้องว่าง", null), (b.Text("statusRoomResult1"), b.Text("statusRoomResult2")));
            b.AddType("ห้องคู่");
            b.Get("manageReseveRoom.aspx");
            ChooseType(b, "ห้องคู่");
            Assert.Equal((null, "ไม่มีห้องว่าง"), (b.Text("statusRoomResult1"), b.Text("statusRoomResult2")));
        }

        [Fact]
        public void ReservationsAreSavedAndListedInOrder()
        {
            var b = new Browser();
            b.AddType("ห้องพิเศษ");
            b.AddType("ห้องรวม");
            b.Get("manageReseveRoom.aspx");
            foreach (var (name, date, type) in new[] { ("สมชาย", "2026-12-20T09:30", "ห้องรวม"), ("สมหญิง", "2026-12-21T14:00", "ห้องพิเศษ") })
            {
                ChooseType(b, type);
                b.Post("ButtonSubmit", null, ("namePatient", name), ("dateTimeLocal", date));
                Assert.Contains("alert('ทำรายการจองเรียบร้อยแล้ว')", b.Html);
                Assert.Equal(("", ""), (b.Value("namePatient"), b.Value("dateTimeLocal")));
            }
            // An empty date is refused with the failure alert.
            b.Post("ButtonSubmit", null, ("namePatient", "ไม่มีวัน"), ("dateTimeLocal", ""));
            Assert.Contains("alert('ไม่สามารถทำรายการจองได้')", b.Html);
            b.Post("ButtonReset", null, ("namePatient", "ไม่จอง"), ("dateTimeLocal", "2026-12-22T10:00"));
            Assert.Equal("", b.Value("namePatient"));

            b.Get("approveLists.aspx");
            var rows = b.Rows();
            Assert.Equal(new[] { "1|สมชาย|ห้องรวม|รออนุมัติ", "2|สมหญิง|ห้องพิเศษ|รออนุมัติ" }, rows.Select(r => r[0] + "|" + r[1] + "|" + r[3] + "|" + r[4]));
            // The third cell holds the date and time posted as 2026-12-21T14:00, read back in the
            // invariant culture.
            Assert.Equal(new DateTime(2026, 12, 21, 14, 0, 0), DateTime.Parse(rows[1][2], System.Globalization.CultureInfo.InvariantCulture));
        }

        static void SignIn(Browser b, string name, string password, bool remember)
        {
            b.Get("Login.aspx");
            // An unticked box is sent by passing null, which drops the field from the post as a
            // browser would.
            b.Post("Button1", null, ("UserName", name), ("PassWord", password), ("CheckRememberMe", remember ? "on" : null));
        }

        // .ASPXAUTH, or .MONOAUTH under Mono
        static System.Net.Cookie AuthCookie(Browser b)
        {
            // Null when no auth cookie has been set, as after a failed sign-in.
            return b.Cookies.GetAllCookies().FirstOrDefault(c => c.Name.EndsWith("AUTH"));
        }

        [Fact]
        public void AUserIsSavedOnlyWithMatchingConfirmationsAndSignsIn()
        {
            var b = new Browser();
            b.Get("addUsers.aspx");
            b.Post("submitUser", null, ("userName", "nurse"), ("passUser", "secret"), ("confirmPass", "other"),
                ("emailUser", "nurse@example.com"), ("confirmEmailUser", "nurse@example.com"));
            // With passwords that differ, the page stays on addUsers.aspx and the sign-in that
            // follows fails, so nothing was saved.
            Assert.EndsWith("/addUsers.aspx", b.Url.AbsolutePath);
            SignIn(b, "nurse", "secret", false);
            Assert.Contains("alert('ชื่อผู้ใช้หรือรหัสผ่านไม่ถูกต้อง')", b.Html);

            b.Get("addUsers.aspx");
            b.Post("submitUser", null, ("userName", "nurse<1>"), ("passUser", "secret"), ("confirmPass", "secret"),
                ("emailUser", "nurse@example.com"), ("confirmEmailUser", "nurse@example.com"), ("ADMIN", "ADMIN"));
            Assert.EndsWith("/Users.aspx", b.Url.AbsolutePath);
            // The name is HTML-encoded on the Users page, while Text decodes it back for the
            // comparison.
            Assert.Contains("&lt;1&gt;", b.Html);
            Assert.Equal(new[] { "nurse<1>", "nurse@example.com", "1", "ใช้งาน" }, new[] { "userName", "emailUser", "ADMIN", "statusUser" }.Select(b.Text));

            SignIn(b, "nurse<1>", "wrong", false);
            Assert.Contains("alert('ชื่อผู้ใช้หรือรหัสผ่านไม่ถูกต้อง')", b.Html);
            Assert.Null(AuthCookie(b));
            SignIn(b, "nurse<1>", "secret", false);
            Assert.EndsWith("/Defualt.aspx", b.Url.AbsolutePath);
            // Without remember-me the cookie has no expiry, which makes it a session cookie; a
            // second Browser with its own cookies signs in with remember-me and gets one lasting
            // more than ten minutes.
            Assert.Equal(DateTime.MinValue, AuthCookie(b).Expires);
            var c = new Browser();
            SignIn(c, "nurse<1>", "secret", true);
            Assert.EndsWith("/Defualt.aspx", c.Url.AbsolutePath);
            Assert.True(AuthCookie(c).Expires > DateTime.Now.AddMinutes(10));
        }
    }
}
