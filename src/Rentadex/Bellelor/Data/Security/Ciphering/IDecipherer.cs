/*
 * Declares the reverse of IEncipherer, turning ciphered text back into its source string.
 */
namespace Rentadex.Bellelor.Data.Security.Ciphering
{
    public interface IDecipherer
    {
        string Decipher(string source);
    }
}
