/*
 * Adds types, rooms and beds through the pages, then checks the room and bed lists, sorted so that
 * row order does not matter, along with the dashboard totals.
 */
using System.Linq;
using Xunit;

namespace WebApplication5.Tests
{
    public class RoomTests : IClassFixture<Site>
    {
        [Fact]
        public void RoomsAndBedsShowUnderTheirTypesAndTheDashboardCountsThem()
        {
            var b = new Browser();
            b.AddType("ห้องพิเศษ");
            b.AddType("ห้องรวม");
            b.AddRoom("101 <1>", "ห้องพิเศษ");
            // AddRoom ends on RoomMaster.aspx, whose table the next assertion reads.
            Assert.EndsWith("/RoomMaster.aspx", b.Url.AbsolutePath);
            b.AddRoom("201", "ห้องรวม");
            b.AddRoom("202", "ห้องรวม");
            Assert.Equal(new[] { "101 <1>|ห้องพิเศษ", "201|ห้องรวม", "202|ห้องรวม" }, b.Rows().Select(r => string.Join("|", r)).OrderBy(r => r));

            b.AddBed("A", "101 <1>");
            Assert.Contains("alert('เพิ่มเตียงใหม่เรียบร้อย')", b.Html);
            Assert.Equal("", b.Value("noBed"));
            b.AddBed("B", "202");
            b.AddBed("C", "202");
            b.Get("RoomBedsMaster.aspx");
            Assert.Equal(new[] { "A|101 <1>|ห้องพิเศษ", "B|202|ห้องรวม", "C|202|ห้องรวม" }, b.Rows().Select(r => string.Join("|", r)).OrderBy(r => r));

            b.Get("Defualt.aspx");
            // Three rooms, two types and three beds, none of them reserved, so all three beds
            // count as ready and none as not ready.
            Assert.Equal(new[] { "3", "2", "3", "0", "3", "0" },
                new[] { "showRoomTotal", "showTypeRoomTotal", "showBedTotal", "showCountReserve", "showBedReady", "showBedUnReady" }.Select(b.Text));
        }
    }
}
