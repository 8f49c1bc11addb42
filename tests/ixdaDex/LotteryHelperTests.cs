using System.Collections.Generic;
using System.Linq;
using elreTra.ProtocolArgs;
using ixdaDex;
using Xunit;

namespace Tests.ixdaDex
{
    /// <summary>
    /// The draw conversion that the user load (ReplaceLotteryData) and the poll (UpLotteryData) run
    /// on the downloaded draws before storing them. Storing sets AppCore.LotteryData on the WPF
    /// dispatcher, which can't run under Mono, so the conversion is called on its own.
    /// </summary>
    public class LotteryHelperTests
    {
        [Fact]
        public void Every_well_formed_draw_is_converted_with_its_numbers_and_a_malformed_one_is_skipped()
        {
            // The first draw shares digits with the others, the third is malformed.
            string[] codes = { "1,2,3,4,5", "5,4,3,2,1", "1,2,,4,5", "9,0,1,2,3" };
            List<LotteryItem> down = codes.Select((c, i) => new LotteryItem { Expect = "2024010100" + i, OpenCode = c, OpenTime = "2024-01-01 00:00:00" }).ToList();

            var items = LotteryHelper.ConvertLotteryItems(down);

            Assert.Equal(new[] { "20240101000", "20240101001", "20240101003" }, items.Select(t => t.LottIssue));
            Assert.Equal(new[] { codes[0], codes[1], codes[3] }.Select(c => string.Join(",", c.Split(',').Select(int.Parse))),
                items.Select(t => string.Join(",", t.LottNumb)));
        }
    }
}
