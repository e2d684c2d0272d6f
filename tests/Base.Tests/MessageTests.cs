/*
 * Tests of the sqlite message tables reached through SqliteProvider.Singleton: MessageInfoDal
 * stores messages, finds them by UniqueID and lists them by date range, optionally by a list of
 * types, while RecentMessageDal writes rows keyed by MsgType and Jason and tracks whether they
 * were read. The tests belong to the "store" collection, so they use the databases that fixture
 * creates, and rows written by one test remain for the others.
 */
using System;
using System.Collections.Generic;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Main.Entity;
using Xunit;

namespace Base.Tests
{
    [Collection("store")]
    public class MessageTests
    {
        public MessageTests(Store store) { }

        [Fact]
        public void Message_StoredAndReadBackByUniqueIdAndDate()
        {
            var dal = SqliteProvider.Singleton.MessageInfoDal;
            var day = new DateTime(2026, 3, 1, 10, 0, 0);
            dal.CreateList(new List<MessageInfo> {
                new MessageInfo { Sender = "系统", MsgType = 1, Title = "到货通知", CreateDate = day, UniqueID = "u-1" },
                new MessageInfo { Sender = "系统", MsgType = 8, Title = "隐藏", CreateDate = day, UniqueID = "u-2" } });

            Assert.True(dal.Exist("u-1"));
            Assert.Equal("到货通知", dal.GetModel("u-1").Title);
            var list = dal.GetList(day.AddHours(-1), day.AddHours(1));
            // Only one of the two rows comes back from the plain range query: the test expects the
            // type 8 row to be left out unless asked for.
            Assert.Single(list);
            Assert.Equal("系统", list[0].Sender);
            // Asking for type 8 explicitly brings back just that row.
            Assert.Single(dal.GetList(day.AddHours(-1), day.AddHours(1), new List<int> { 8 }, null));
        }

        [Fact]
        public void EmptyRange_GivesEmptyList_AndUnknownIdNull()
        {
            var dal = SqliteProvider.Singleton.MessageInfoDal;
            // The 1990 range lies before every date the tests write.
            Assert.Empty(dal.GetList(new DateTime(1990, 1, 1), new DateTime(1990, 1, 2)));
            Assert.Null(dal.GetModel("none"));
            Assert.False(dal.Exist("none"));
        }

        [Fact]
        public void RecentMessage_UpsertedByTypeAndJason_ThenRead()
        {
            var dal = SqliteProvider.Singleton.RecentMessageDal;
            var msg = new RecentMessage { MsgType = 5, Jason = "{id:7}", Title = "新订单", NotReadCount = 1, Status = 1, DateFormat = "20260301", CreateDate = DateTime.Now, ImageData = new byte[] { 1, 2 } };
            dal.Update(msg);
            msg.NotReadCount = 3;
            // The same MsgType and Jason are written again with NotReadCount 3; the test expects
            // the stored row to carry the later count.
            dal.CreateList(new List<RecentMessage> { msg });

            var stored = dal.GetModel(5, "{id:7}");
            Assert.Equal(3, stored.NotReadCount);
            Assert.Equal(new byte[] { 1, 2 }, stored.ImageData);
            Assert.Contains(dal.GetUnReadList(), m => m.Jason == "{id:7}");
            // Read marks the message read, so it no longer appears in the unread list.
            dal.Read(msg);
            Assert.DoesNotContain(dal.GetUnReadList(), m => m.Jason == "{id:7}");
        }
    }
}
