/*
 * Tests drive the site over HTTP: one posts straight to the TypeRooms service, the others use a
 * Browser to add types, open an edit page, post an update and compare column 1 of the listed rows.
 */
using System.Linq;
using System.Net.Http;
using Xunit;

namespace WebApplication5.Tests
{
    public class TypeRoomTests : IClassFixture<Site>
    {
        [Fact]
        public void TypeRoomsServiceAnswersHelloWorld()
        {
            using var http = new HttpClient();
            // The form body is empty, and .Result blocks until the response arrives.
            var response = http.PostAsync(Site.Root + "TypeRooms.asmx/HelloWorld", new FormUrlEncodedContent(new System.Collections.Generic.Dictionary<string, string>())).Result;
            Assert.Contains(">Hello World</string>", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void AddedTypesAndARenameShowOnTheList()
        {
            var b = new Browser();
            b.AddType("ห้องพิเศษ");
            b.AddType("ห้องรวม");
            Assert.EndsWith("/TypeRoomsMaster.aspx", b.Url.AbsolutePath);
            b.Get(b.Href("ห้องรวม"));
            Assert.Equal("ห้องรวม", b.Value("nameTypeRoom"));
            // The ampersand checks that the name survives the form post and the list unchanged.
            b.Post("updateTypeRoom", null, ("nameTypeRoom", "ห้องรวม & ชั้น 2"));
            Assert.EndsWith("/TypeRoomsMaster.aspx", b.Url.AbsolutePath);
            var names = b.Rows().Select(r => r[1]).ToList();
            Assert.Contains("ห้องพิเศษ", names);
            Assert.Contains("ห้องรวม & ชั้น 2", names);
            // The old name must be gone, so the update replaced the row instead of adding one.
            Assert.DoesNotContain("ห้องรวม", names);
        }

        [Fact]
        public void EditOfAnUnknownTypeChangesNoType()
        {
            var b = new Browser();
            b.AddType("ห้องเดี่ยว");
            var before = b.Rows().Select(r => r[1]).ToList();
            // The list must stay equal to the list captured before the post.
            b.Get("editTypeRoom.aspx?IDT=999&TypeName=x");
            b.Post("updateTypeRoom", null, ("nameTypeRoom", "ไม่มีห้องนี้"));
            Assert.Equal(before, b.Rows().Select(r => r[1]).ToList());
        }
    }
}
