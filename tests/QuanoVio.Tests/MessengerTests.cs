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
    }
}
