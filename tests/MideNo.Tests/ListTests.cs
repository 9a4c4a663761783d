using System;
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

        // Runs the form's code as the designer writes it: the items it saved are added once more.
        [Fact]
        public void ARadioListShowsOnlyTheItemsTheFormAdds()
        {
            var list = new ElvalioRadioButtonsList { Size = new Size(200, 100), BackColor = Color.White, UncheckedItemBackgroundColor = Color.Yellow };
            list.Items.Add("Only");
            using (Painted.Show(list))
            {
                Bitmap painted = Painted.Draw(list);
                Assert.True(Painted.Near(painted.GetPixel(190, list.ItemHeight / 2), Color.Yellow));
                Assert.True(Painted.Near(painted.GetPixel(190, list.ItemHeight * 3 / 2), Color.White));
            }
        }

        // The checked list reads its icons from the entry assembly, which the test host lacks.
        // This test assembly embeds the example's icons and runs as a new domain's entry assembly.
        [Fact]
        public void EachRowShowsTheIconItNamesOrElseTheDefaultIcon()
        {
            AppDomain domain = AppDomain.CreateDomain("icons", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.ExecuteAssembly(typeof(ListTests).Assembly.Location);
                domain.DoCallBack(PaintIconRows);
                var icons = (Color[])domain.GetData("icons");
                Color star = Color.FromArgb(230, 40, 40), defaultIcon = Color.FromArgb(30, 90, 220);
                Assert.True(Painted.Near(icons[0], star));
                Assert.True(Painted.Near(icons[1], defaultIcon));
                Assert.True(Painted.Near(icons[2], defaultIcon));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void PaintIconRows()
        {
            var list = new ElvalioCheckBoxesList { HasIconOrNot = true, Size = new Size(200, 100) };
            list.Items.Add("Star[[hidden||star");
            list.Items.Add("Unknown[[hidden||nosuch");
            list.Items.Add("Plain");
            using (Painted.Show(list))
            {
                Bitmap painted = Painted.Draw(list);
                int rowHeight = list.ItemHeight;
                AppDomain.CurrentDomain.SetData("icons", new[] { painted.GetPixel(26, rowHeight / 2), painted.GetPixel(26, rowHeight * 3 / 2), painted.GetPixel(26, rowHeight * 5 / 2) });
            }
        }

        // The entry point that lets a domain run this test assembly as its executable.
        static void Main() { }
    }
}
