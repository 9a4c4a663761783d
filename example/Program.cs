/*
 * Builds and runs a single demo window. Main turns on visual styles and then hands the form from
 * CreateForm to the message loop. CreateForm loads one embedded bitmap and shares it between the
 * image check box and the picture box. It then places one of each Elvalio control at fixed pixel
 * positions on a 560x420 client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MideNo;

namespace Example
{
    /// <summary>
    /// One form holding one of each Elvalio control, each with a few of its properties set.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Called before any control is created, because visual styles only apply to controls
            // made after this call.
            Application.EnableVisualStyles();
            Application.Run(CreateForm());
        }

        static Form CreateForm()
        {
            // If no embedded resource has this name, the stream is null and the Bitmap constructor
            // throws, so the form is never shown.
            Image picture = new Bitmap(typeof(Program).Assembly.GetManifestResourceStream("Example.picture.png"));
            var form = new Form { Text = "MideNo example", ClientSize = new Size(560, 420), BackColor = Color.WhiteSmoke };

            form.Controls.Add(new ElvalioCheckBox { Text = "Checked", Checked = true, Location = new Point(10, 10), Width = 160 });
            form.Controls.Add(new ElvalioCheckBox { Text = "Indeterminate", ThreeState = true, CheckState = CheckState.Indeterminate, Location = new Point(10, 40), Width = 160 });
            // At height 34 the image box is 30 pixels square with 2 pixels above and below, as the
            // check box tests assert.
            form.Controls.Add(new ElvalioCheckBox { Text = "With image", ShowImage = true, ImageWithText = picture, Location = new Point(10, 70), Size = new Size(200, 34) });
            form.Controls.Add(new ElvalioRadioButton { Text = "Radio button", Checked = true, Location = new Point(10, 110), Width = 160 });

            var toggle = new ElvalioToggleButton { OnText = "On", OffText = "Off", Location = new Point(10, 145), Size = new Size(110, 24) };
            toggle.Checked = true;
            form.Controls.Add(toggle);

            // The doubled backslashes put the characters backslash, r, backslash, n into the text,
            // not control characters.
            form.Controls.Add(new ElvalioLabel { TextDisplay = "Line one\\r\\nLine two", BackColor = Color.SkyBlue, Location = new Point(10, 180), Size = new Size(150, 100) });
            form.Controls.Add(new ElvalioLine { ShowArrow = true, LineThickness = Elvalio_PublicEnums.LineThickness.Medium, Location = new Point(10, 300), Size = new Size(200, 20) });
            // Only Width is set; the picture box keeps itself square, so it ends up 80 by 80.
            form.Controls.Add(new ElvalioPictureBox { Image = picture, Location = new Point(10, 330), Width = 80 });

            var radioList = new ElvalioRadioButtonsList { Location = new Point(230, 10), Size = new Size(310, 110) };
            // A leading "+++" makes the row a header, painted in the header colour. The bool
            // passed to Add sets the row's checked state.
            radioList.Items.Add("+++Radio header");
            radioList.Items.Add("Sample Item 1", false);
            radioList.Items.Add("Sample Item 2", true);
            form.Controls.Add(radioList);

            // With HasIconOrNot on, the checked list reads its icons from the entry assembly's
            // resources, so the example must embed them.
            var checkList = new ElvalioCheckBoxesList { HasIconOrNot = true, Location = new Point(230, 140), Size = new Size(310, 110) };
            checkList.Items.Add("+++Checked list header");
            // The text after "[[hidden||" names the row's icon, here star. A name with no icon, or
            // no tag at all, gives the default icon.
            checkList.Items.Add("Starred" + new string(' ', 60) + "[[hidden||star", true);
            checkList.Items.Add("Item with the default icon");
            form.Controls.Add(checkList);
            return form;
        }
    }
}
