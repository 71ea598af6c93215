using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MRXManager
{
    /// <summary>
    /// Keeps a colour dialog's sixteen custom colours in the user's settings
    /// (ColorDialogCustomColors.Color1 to Color16), so they are there again the next time.
    /// </summary>
    internal static class ColorDialogCustomColorSettingsManager
    {
        #region Constants

        private const int numberOfCustomColors = 16;

        #endregion

        #region Public Methods

        /// <summary>
        /// Gives the dialog the custom colours saved in the settings.
        /// </summary>
        internal static void LoadColorDialogCustomColors(ColorDialogCustomColors colorDialogCustomColors, ColorDialog colorDialog)
        {
            // ColorDialog keeps its custom colours as 0x00BBGGRR numbers.
            colorDialog.CustomColors = Enumerable.Range(1, numberOfCustomColors)
                .Select(index => (Color)colorDialogCustomColors["Color" + index])
                .Select(color => ColorTranslator.ToWin32(color))
                .ToArray();
        }

        /// <summary>
        /// Saves the dialog's custom colours in the settings.
        /// </summary>
        internal static void SaveColorDialogCustomColors(this ColorDialog colorDialog, ColorDialogCustomColors colorDialogCustomColors)
        {
            int[] customColors = colorDialog.CustomColors;
            for (int index = 0; index < numberOfCustomColors && index < customColors.Length; index++)
            {
                colorDialogCustomColors["Color" + (index + 1)] = ColorTranslator.FromWin32(customColors[index]);
            }
            colorDialogCustomColors.Save();
        }

        #endregion
    }
}
