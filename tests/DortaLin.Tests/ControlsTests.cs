using Xunit;

namespace DortaLin.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void Placeholder() { }
    }
}
