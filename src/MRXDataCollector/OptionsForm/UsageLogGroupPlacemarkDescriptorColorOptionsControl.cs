using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rentadex.Bellelor.Desktop.WinForms;

namespace MRXDataCollector.OptionsForm
{
	/// <summary>
	/// Contains, in one convenient place, the color options that can be configured for each placemark group descriptor defined for
	/// usage logs.
	/// </summary>
	public partial class UsageLogGroupPlacemarkDescriptorColorOptionsControl : ColorOptionsControl
	{
		/// <summary>
		/// The dialog every colour button opens to choose its colour.
		/// </summary>
		public ColorDialog ColorDialog { get; set; }

		/// <summary>
		/// The background colour of the placemark descriptor.
		/// </summary>
		public Color BackgroundColor => this.backgroundColorButton.BackColor;

		/// <summary>
		/// The text colour of the placemark descriptor's data labels.
		/// </summary>
		public Color DataLabelTextColor => this.dataLabelTextColorButton.BackColor;

		/// <summary>
		/// The text colour of the placemark descriptor's data.
		/// </summary>
		public Color DataTextColor => this.dataTextColorButton.BackColor;

		/// <summary>
		/// Constructs a new instance of this class.
		/// </summary>
		public UsageLogGroupPlacemarkDescriptorColorOptionsControl()
		{
			// This must run before the dictionary is built, because the label and button fields
			// stay null until it creates them.
			InitializeComponent();
			// Each label is the key for its colour button, one pair for each of the twelve
			// options. A label listed twice makes the collection initializer throw
			// ArgumentException. The preview labels and pictures are left out of this dictionary.
			InitializeColorControlsDictionary(new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Button>()
				{
					{ this.backgroundColorLabel                     , this.backgroundColorButton                     },
					{ this.dataLabelTextColorLabel                  , this.dataLabelTextColorButton                  },
					{ this.dataTextColorLabel                       , this.dataTextColorButton                       },
					{ this.chartGridLineColorLabel                  , this.chartGridLineColorButton                  },
					{ this.chartTitleTextColorLabel                 , this.chartTitleTextColorButton                 },
					{ this.chartAxisTitleAndLegendLabelTextColorLabel, this.chartAxisTitleAndLegendLabelTextColorButton},
					{ this.chartAxisValueTextColorLabel             , this.chartAxisValueTextColorButton             },
					{ this.barChartBarColorLabel                    , this.barChartBarColorButton                    },
					{ this.lineChartLineColorLabel                  , this.lineChartLineColorButton                  },
					{ this.lineChartPointColorLabel                 , this.lineChartPointColorButton                 },
					{ this.pieChartActivePortionColorLabel          , this.pieChartActivePortionColorButton          },
					{ this.pieChartInactivePortionColorLabel        , this.pieChartInactivePortionColorButton        }
				}
			);
		}

		/// <summary>
		/// Each colour button shows its colour as its back colour, and a click chooses a new one.
		/// </summary>
		private void ColorButton_Click(object sender, EventArgs e)
		{
			ColorDialogButtonLinker.SelectColor((Button)sender, this.ColorDialog, null);
		}
	}
}
