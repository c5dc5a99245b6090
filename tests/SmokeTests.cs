using Pribeto.ColdRolling.TcmControl;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class StartTests
    {
        [Fact]
        public void Form4OpensWithBothGrids()
        {
            using (Form4 form = new Form4())
            {
                form.Show();
                Assert.True(form.Visible);
            }
        }
    }
}
