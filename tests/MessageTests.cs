/*
 * Posts server listings and checks how they are read back: joined with type, version and state
 * names, filtered by type and state, newest first. Also checks the per-state age cleanups and that
 * an unreadable row makes a listing call throw.
 */
using System;
using System.Collections.Generic;
using BLL;
using Models;
using Xunit;

namespace BackEnd.Tests
{
    public class MessageTests : DatabaseTest
    {
        /// <summary>
        /// A new instance per test gives a fresh business object over the database that the base
        /// constructor has just rebuilt.
        /// </summary>
        private readonly Zz_MessageBLL messages = new Zz_MessageBLL();

        /// <summary>
        /// Every listing uses version 2 and the same UID. The name also goes into the Url, so each
        /// row can be told apart.
        /// </summary>
        private static Zz_Message Listing(string name, int type, int state, DateTime issuanceTime)
        {
            Zz_Message message = new Zz_Message();
            message.UID = "a@localhost";
            message.ServersTypeId = type;
            message.ServersVerId = 2;
            message.ServersName = name;
            message.ServersStartTime = "今晚八点";
            message.ServersDescription = "新服";
            message.ServersQQ = "10000";
            message.IssuanceTime = issuanceTime;
            message.IssuanceIp = "10.0.0.1";
            message.Url = "http://localhost/" + name;
            message.MessageStates = state;
            return message;
        }

        private List<string> Names(IList<Zz_Message> list)
        {
            List<string> names = new List<string>();
            foreach (Zz_Message message in list) names.Add(message.ServersName);
            return names;
        }

        [Fact]
        public void PostAndFindTheSamePosting()
        {
            // A time with seconds lets the test check that the stored IssuanceTime comes back
            // unchanged to the second.
            DateTime time = new DateTime(2026, 12, 13, 9, 30, 15);
            Assert.True(messages.AddZz_Message(Listing("一区", 1, 2, time)));
            // The second posting returns identity 2, so ids start at 1 on the fresh table.
            Assert.Equal(2, messages.AddZz_MessageGetIdentity(Listing("二区", 1, 1, time)));

            // Type 1 with state 2 matches only 一区, because 二区 has state 1.
            Zz_Message stored = Assert.Single(messages.GetAllZz_MessageIListByTypeId(1, 2));
            Assert.Equal("http://localhost/一区", stored.Url);
            Assert.Equal(time, stored.IssuanceTime);
            Assert.Equal("今晚八点", stored.ServersStartTime);
            // The check is true only for a posting by this UID at exactly this time. One second
            // later, or another UID, gives false.
            Assert.True(messages.IsFristAddNewMessageTd("a@localhost", time));
            Assert.False(messages.IsFristAddNewMessageTd("a@localhost", time.AddSeconds(1)));
            Assert.False(messages.IsFristAddNewMessageTd("b@localhost", time));
        }

        [Fact]
        public void ListJoinsTypeAndVersionNames()
        {
            messages.AddZz_Message(Listing("一区", 3, 1, DateTime.Now));
            Zz_Message listed = Assert.Single(messages.GetAllZz_MessageIList());
            Assert.Equal("一区", listed.ServersName);
            Assert.Equal(3, listed.ServersTypeId);
            // Type 3 and version 2 are seed rows named 策略 and 2.0 版.
            Assert.Equal("策略", listed.ZServerType.ServersName);
            Assert.Equal("2.0 版", listed.ZServerVer.ServersVerName);
            Assert.Single(messages.GetAllZz_MessageDataSet().Tables[0].Rows);

            // A row with no IssuanceTime cannot be read: the error reaches the caller, not a shorter list.
            Execute("insert into zz_Message (UID, ServersTypeId, ServersVerId, MessageStates) values ('a@localhost', 3, 2, 1)");
            Assert.Throws<InvalidCastException>(() => messages.GetAllZz_MessageIList());
        }

        [Fact]
        public void ListByTypeKeepsTypeAndStateNewestFirst()
        {
            messages.AddZz_Message(Listing("旧", 1, 2, DateTime.Today.AddDays(-1)));
            // 新 is dated today at 01:00, which is newer than 旧 from yesterday, so it comes first.
            // 普通, with state 1, and 别类, with type 2, are both filtered out.
            messages.AddZz_Message(Listing("新", 1, 2, DateTime.Today.AddHours(1)));
            messages.AddZz_Message(Listing("普通", 1, 1, DateTime.Today));
            messages.AddZz_Message(Listing("别类", 2, 2, DateTime.Today));

            IList<Zz_Message> pinned = messages.GetAllZz_MessageIListByTypeId(1, 2);
            Assert.Equal(new[] { "新", "旧" }, Names(pinned));
            Assert.Equal(2, pinned[0].Z_MessageStates.MessageStates);
            Assert.Equal("置顶", pinned[0].Z_MessageStates.MessageStateName);
            Assert.Equal("角色扮演", pinned[0].ZServerType.ServersName);
            Assert.Equal("2.0 版", pinned[0].ZServerVer.ServersVerName);

            // A type-1, state-2 row with no IssuanceTime falls within this filter, so the filtered
            // listing throws as well.
            Execute("insert into zz_Message (UID, ServersTypeId, ServersVerId, MessageStates) values ('a@localhost', 1, 2, 2)");
            Assert.Throws<InvalidCastException>(() => messages.GetAllZz_MessageIListByTypeId(1, 2));
        }

        [Fact]
        public void CleanUpRemovesOnlyItsStateOlderThanItsCalendarDays()
        {
            // The age limits by state: state 1 keeps 2 calendar days, state 2 keeps 5, and state 3
            // keeps 10.
            int[] days = { 2, 5, 10 };
            for (int state = 1; state <= 3; state++)
            {
                // For each state, the 删 row sits one calendar day past its limit at 23:00 and the
                // 留 row exactly at its limit at midnight. For state 1, 删1 is 3 calendar days old
                // and 留1 is 2, so only 删1 is over the limit.
                messages.AddZz_Message(Listing("删" + state, 1, state, DateTime.Today.AddDays(-days[state - 1] - 1).AddHours(23)));
                messages.AddZz_Message(Listing("留" + state, 1, state, DateTime.Today.AddDays(-days[state - 1])));
            }

            // Only 删1 goes, because this cleanup touches state 1 alone. The expected order is the
            // order of insertion.
            Assert.True(messages.DeleteMessageBeforTwoDays());
            Assert.Equal(new[] { "留1", "删2", "留2", "删3", "留3" }, Names(messages.GetAllZz_MessageIList()));
            Assert.False(messages.DeleteMessageBeforTwoDays());
            // DeleteZhiDing removes state-2 rows more than 5 days old, which here is 删2.
            Assert.True(messages.DeleteZhiDing());
            Assert.Equal(new[] { "留1", "留2", "删3", "留3" }, Names(messages.GetAllZz_MessageIList()));
            // DeleteGuDing removes state-3 rows more than 10 days old, which here is 删3. A second
            // call finds nothing and returns false.
            Assert.True(messages.DeleteGuDing());
            Assert.Equal(new[] { "留1", "留2", "留3" }, Names(messages.GetAllZz_MessageIList()));
            Assert.False(messages.DeleteGuDing());
        }

        [Fact]
        public void DeleteAllEmptiesTheTable()
        {
            messages.AddZz_Message(Listing("一区", 1, 3, DateTime.Now));
            Assert.True(messages.DeleteAll());
            Assert.Empty(messages.GetAllZz_MessageIList());
            // Deleting from an empty table returns false.
            Assert.False(messages.DeleteAll());
        }
    }
}
