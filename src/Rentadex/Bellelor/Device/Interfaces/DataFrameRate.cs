/*
 * Lists the allowed data frame rates, each member's numeric value matching its name.
 */
namespace Rentadex.Bellelor.Device.Interfaces
{
    public enum DataFrameRate
    {
        One = 1,
        Five = 5,
        TwentyFive = 25
    }
}
