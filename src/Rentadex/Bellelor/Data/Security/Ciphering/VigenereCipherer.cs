/*
 * Ciphers text by shifting each character within a fixed alphabet by an amount taken from a
 * repeating key. Encipher and Decipher both call Shift, differing only in the sign of the
 * direction, and share the key and alphabet set at construction. Characters outside the alphabet
 * are copied unchanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Rentadex.Bellelor.Math;

namespace Rentadex.Bellelor.Data.Security.Ciphering
{
    public class VigenereCipherer : IEncipherer, IDecipherer
    {
        private string Key { get; }

        public ReadOnlyCollection<char> CipherableCharacters { get; }

        public VigenereCipherer(string key, IEnumerable<char> cipherableCharacters)
        {
            Key = key;
            // A null alphabet becomes empty, so every character then passes through unchanged.
            CipherableCharacters = new ReadOnlyCollection<char>((cipherableCharacters ?? Enumerable.Empty<char>()).ToList());
        }

        public string Encipher(string source)
        {
            return Shift(source, 1);
        }

        public string Decipher(string source)
        {
            return Shift(source, -1);
        }

        private string Shift(string @string, int direction)
        {
            return new string(@string.Select((character, index) =>
            {
                var cipherableCharacters = CipherableCharacters;
                if (!cipherableCharacters.Any(cipherableCharacter => cipherableCharacter == character))
                {
                    return character;
                }

                // The key character is picked by position in the whole string, so skipped
                // characters still advance the key.
                var keyCharacter = Key[ValueWrapper.Wrap(index, 0, Key.Length)];
                // The shift is the key character's numeric code, not its alphabet position: 'a' at
                // index 0 with key 'b' gives 0 + 98 = 98 before wrapping.
                var shiftedIndex = cipherableCharacters.IndexOf(character) + direction * keyCharacter;
                return cipherableCharacters[ValueWrapper.Wrap(shiftedIndex, 0, cipherableCharacters.Count)];
            }).ToArray());
        }
    }
}
