namespace SPortLib.Tests
{
    using System.Windows.Forms;
    using AxSPortLib;
    using Xunit;

    public class UnattachedTests
    {
        [Fact]
        public void EveryAccessWithoutAControlNamesTheMemberAndTheKind()
        {
            var port = new AxSPort();
            Assert.Equal("PropertyGet:BaudRate", Assert.Throws<AxHost.InvalidActiveXStateException>(() => port.BaudRate).ToString());
            Assert.Equal("PropertySet:DTR", Assert.Throws<AxHost.InvalidActiveXStateException>(() => port.DTR = true).ToString());
            Assert.Equal("Invoke:Open", Assert.Throws<AxHost.InvalidActiveXStateException>(() => port.Open("COM1")).ToString());
        }
    }
}
