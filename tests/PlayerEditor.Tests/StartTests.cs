using PES_2017_Player_Editor;
using Xunit;

namespace PlayerEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void Form1ShowsOnce()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.True(form.Visible);
            }
        }
    }
}
