/*
 * Declares how a string is ciphered; VigenereCipherer implements it together with IDecipherer.
 */
namespace Rentadex.Bellelor.Data.Security.Ciphering
{
    public interface IEncipherer
    {
        string Encipher(string source);
    }
}
