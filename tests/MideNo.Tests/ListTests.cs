using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MideNo.Tests
{
    public class ListTests
    {
        // With icons off, ElvalioCheckBoxesList paints although the test run embeds no icon.
        [Theory]
        [InlineData(typeof(ElvalioCheckBoxesList))]
        [InlineData(typeof(ElvalioRadioButtonsList))]
        public void RowsPaintInHeaderCheckedAndUncheckedColors(System.Type listType)
        {
            dynamic list = System.Activator.CreateInstance(listType);
            list.Size = new Size(200, 100);
            list.HeaderBackgroundColor = Color.Navy;
            list.CheckedItemBackgroundColor = Color.Lime;
            list.UncheckedItemBackgroundColor = Color.Yellow;
            list.Items.Clear();
            list.Items.Add("+++Header");
            list.Items.Add("On", true);
            list.Items.Add("Of");
            using (Painted.Show((Control)list))
            {
                Bitmap painted = Painted.Draw((Control)list);
                int rowHeight = list.ItemHeight;
                Assert.True(Painted.Near(painted.GetPixel(190, rowHeight / 2), Color.Navy));
                Assert.True(Painted.Near(painted.GetPixel(190, rowHeight * 3 / 2), Color.Lime));
                Assert.True(Painted.Near(painted.GetPixel(190, rowHeight * 5 / 2), Color.Yellow));
            }
        }
    }
}
