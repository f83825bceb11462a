using System.Windows.Forms;
using Xunit;

namespace OpenVPN_Tools.Tests
{
    public class ComponentHelperTests
    {
        [Fact]
        public void GetChildControlsReturnsNestedMatchesDeeperFirst()
        {
            Panel outer = new Panel(), inner = new Panel(), sibling = new Panel(), insideGroup = new Panel();
            var group = new GroupBox();
            outer.Controls.Add(inner);
            group.Controls.Add(insideGroup);
            var root = new Control();
            root.Controls.AddRange(new Control[] { outer, group, sibling });

            Assert.Equal(new[] { inner, outer, sibling }, root.GetChildControls<Panel>());
        }
    }
}
