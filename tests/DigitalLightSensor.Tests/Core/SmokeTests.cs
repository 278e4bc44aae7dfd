using Xunit;
namespace DigitalLightSensor.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ToolsParse() { Assert.Equal(255, ctools.string_to_int(ref ok, "FF", 16)); }
        bool ok;
    }
}
