/*
 * Declares HtmlTableGenerator as a static class with no members, so it can be neither instantiated
 * nor inherited.
 */
namespace Rentadex.Bellelor.Data.MarkUp
{
	public static class HtmlTableGenerator
	{
	}
}
