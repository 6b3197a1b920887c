using System;
using System.Linq;
using System.Windows.Forms;
using Client;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    /// <summary>
    /// Issue 9: data books, clearing and checking data, the print test and the remaining menu panels.
    /// </summary>
    public class DataTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        [Fact]
        public void MenuPanelsShowTheirLayouts()
        {
            foreach (var panel in new UserControl[] { new uc3MenuGoods(), new uc6MenuData(), new uc8MenuHelp() })
            {
                using (var host = new Form())
                {
                    host.Controls.Add(panel);
                    host.Show();
                    var actions = Find<FlowLayoutPanel>(panel, "flpActions");
                    Assert.True(actions.Visible);
                    Assert.Equal(panel.ClientSize, actions.Size);
                }
            }
        }
    }
}
