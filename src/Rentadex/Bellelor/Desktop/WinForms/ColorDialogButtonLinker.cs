using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rentadex.Bellelor.Desktop.WinForms
{
    /// <summary>
    /// Lets a button stand for a colour: its back colour is the colour, and a click chooses a new
    /// one in a <see cref="ColorDialog"/>.
    /// </summary>
    public static class ColorDialogButtonLinker
    {
        /// <summary>
        /// Opens <paramref name="colorDialog"/> on the button's current back colour. When the user
        /// confirms with OK, the chosen colour becomes the button's back colour (and so reaches any
        /// setting bound to it) and is then passed to <paramref name="additionalAction"/>, if one is
        /// given. Cancelling changes nothing and calls nothing.
        /// </summary>
        public static void SelectColor(Button button, ColorDialog colorDialog, Action<Color> additionalAction)
        {
            colorDialog.Color = button.BackColor;

            if (colorDialog.ShowDialog(button.FindForm()) == DialogResult.OK)
            {
                button.BackColor = colorDialog.Color;

                additionalAction?.Invoke(colorDialog.Color);
            }
        }
    }
}
