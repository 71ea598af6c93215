using System.Collections.Generic;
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
	}
}
