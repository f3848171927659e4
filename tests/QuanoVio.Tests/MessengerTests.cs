using MessageCenter;
using Xunit;

namespace QuanoVio.Tests
{
    public class MessengerTests
    {
        [Fact]
        public void DeliversToRegisteredReceiversOnly()
        {
            object got = null, other = null;
            Messenger.Register(new object(), "test.delivered", m => got = m);
            Messenger.Register(new object(), "test.other", m => other = m);

            Messenger.SendMessage("test.delivered", 42);

            Assert.Equal(42, got);
            Assert.Null(other);
        }

        [Fact]
        public void AReceiverThatRegistersForTheSameMessageLeavesTheOthersTheirs()
        {
            object got = null;
            Messenger.Register(new object(), "test.joined", m => Messenger.Register(new object(), "test.joined", n => { }));
            Messenger.Register(new object(), "test.joined", m => got = m);

            Messenger.SendMessage("test.joined", 7);

            Assert.Equal(7, got);
        }
    }
}
