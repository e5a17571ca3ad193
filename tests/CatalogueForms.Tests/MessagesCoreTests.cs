using System;
using System.Collections.Generic;
using System.Linq;
using DTO.Models;
using Newtonsoft.Json;
using Xunit;

namespace CatalogueForms.Tests
{
    public class MessagesCoreTests
    {
        private readonly CoreFixture fx = new CoreFixture();

        private static Message Msg(int id, int day, int? parentId = null)
        {
            return new Message { Id = id, ChannelId = 5, ParentId = parentId, SentDate = new DateTime(2026, 1, day) };
        }

        [Fact]
        public void ChannelMessagesComeNewestFirstWithAnswersApartAndTextsFindTheirEmergency()
        {
            fx.Replies["getInfo:map"] = p => new List<Channel> { new Channel { Id = 5, Name = "Район" } };
            fx.Replies["getInfo:emergency"] = p => new List<Emergency>
            {
                new Emergency { Id = 1, Name = "Пожар", Keywords = "пожар, дым" },
                new Emergency { Id = 2, Name = "Потоп", Keywords = "вода" },
                new Emergency { Id = 3, Name = "Старое", Keywords = "дым", ExpireDate = DateTime.Now.AddDays(-1) },
            };
            fx.Replies["getInfo:msg"] = p => new List<Message> { Msg(1, 1), Msg(2, 3), Msg(3, 2), Msg(4, 4, 1), Msg(6, 5, 1) };
            var messages = MessagesModel.Instance;
            bool? channels = null, loaded = null;

            messages.LoadChannels(r => channels = r);
            messages.LoadMessages(5, r => loaded = r);

            Assert.True(channels == true && loaded == true);
            Assert.Equal(5, messages.Channels.Single().Id);
            Assert.Equal(new[] { 2, 3, 1 }, messages.MessagesFromChannelWithSorting(5).Select(t => t.Id));
            Assert.Equal(new[] { 6, 4 }, messages.GetAnswersWithSorting(1).Select(t => t.Id));
            Assert.Equal(1, messages.ParentFor(messages.Messages.First(t => t.Id == 4)).Id);
            Assert.Equal(1, messages.GetEmergencyForText("Во дворе много дыма", 0).Id);
            Assert.Equal(2, messages.GetEmergencyForText("Дым, и вода в подвале", 2).Id);
            Assert.Equal(0, messages.GetEmergencyForText("Всё спокойно", 1).Id);
        }

        [Fact]
        public void MessageDatesAreReadInTheServersFormatAsIsoDatesAndWithAColonBeforeTheFraction()
        {
            foreach (var date in new[] { "2026-01-02 03:04:05", "2026-01-02T03:04:05", "2026-01-02T03:04:05:000" })
            {
                var message = JsonConvert.DeserializeObject<Message>("{\"msg_sent_date\":\"" + date + "\"}");
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), message.SentDate);
            }
        }
    }
}
