/*
 * Checks the activation-code cleanup rule, which counts calendar days rather than hours.
 */
using System;
using BLL;
using Xunit;

namespace BackEnd.Tests
{
    public class ActivatCodeTests : DatabaseTest
    {
        [Fact]
        public void CodesOlderThanTwoCalendarDaysAreFoundAndDeleted()
        {
            Zz_ActivatCodeBLL codes = new Zz_ActivatCodeBLL();
            Assert.True(codes.CreatCodeById("old@localhost", "OLD"));
            Assert.True(codes.CreatCodeById("edge@localhost", "EDGE"));
            Assert.True(codes.CreatCodeById("new@localhost", "NEW"));
            // OLD is set three calendar days back at 23:00, and EDGE to midnight two days back.
            // Counted in calendar days, OLD is 3 and EDGE is 2, so only OLD is more than two days
            // old, even though EDGE is the older of the two by the clock.
            Execute("update zz_ActivatCode set IssuanceTime=$0 where ActivatCode='OLD'", DateTime.Today.AddDays(-3).AddHours(23));
            Execute("update zz_ActivatCode set IssuanceTime=$0 where ActivatCode='EDGE'", DateTime.Today.AddDays(-2));

            Assert.Equal(3, codes.GetAllCodes().Count);
            Assert.Equal("OLD", Assert.Single(codes.GetCodesByQualification()).ActivatCode);
            Assert.True(codes.DeleteCodesByQualification());
            Assert.Equal(new[] { "EDGE", "NEW" }, new[] { codes.GetAllCodes()[0].ActivatCode, codes.GetAllCodes()[1].ActivatCode });
            // Nothing qualifies any more, and a delete that removes no row returns false.
            Assert.False(codes.DeleteCodesByQualification());
        }
    }
}
