/*
 * Reads fixed-size numeric values in sequence from a byte array, keeping a cursor that moves
 * forward only on success. Walk decodes the value at the cursor and advances by its size, Skip
 * advances without decoding, Remaining copies the bytes past the cursor, and Reset rewinds to the
 * start. Each read or skip checks bounds first, so a request that would run past the end leaves
 * the cursor where it was.
 */
using System.Linq;
using System.Runtime.InteropServices;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities
{
    public class ByteWalker
    {
        #region Private attributes
        int _position = 0;
        byte[] _dataToWalk = new byte[0];
        #endregion Private attributes

        #region Constructors
        public ByteWalker(byte[] dataToWalk)
        {
            // Keeps a reference to the caller's array, so later changes to it are seen by
            // subsequent reads.
            _dataToWalk = dataToWalk;
        } //END ByteWalker
        #endregion Constructors

        #region Public methods
        public bool Skip<T>(int amount)
        {
            // Marshal.SizeOf on a boxed default gives the unmanaged size, e.g. 4 for int and 8 for
            // double.
            int lenT = Marshal.SizeOf(default(T));
            // With 10 bytes and the cursor at 4, Skip<int>(2) needs 8 bytes; 4 + 8 = 12 exceeds
            // 10, so it returns false and the cursor stays at 4.
            if (_position + lenT * amount <= _dataToWalk.Length)
            {
                _position += (lenT * amount);
                return true;
            }
            return false;
        } //END Skip<T>

        public bool Skip<T>()
        {
            return Skip<T>(1);
        } //END Skip<T>
        #endregion Public methods

        #region Public properties
        public byte[] Remaining
        {
            get
            {
                // Returns a new array, empty when the cursor is at the end; reading it does not
                // move the cursor.
                return _dataToWalk.Skip(_position).Take(_dataToWalk.Length - _position).ToArray();
            }
        }
        #endregion Public properties

        #region Public methods
        public T Walk<T>()
            where T : struct, System.IComparable, System.IFormattable, System.IConvertible, System.IComparable<T>, System.IEquatable<T>
        {
            int lenT = Marshal.SizeOf(default(T));
            if (_position + lenT <= _dataToWalk.Length)
            {
                // BitConverter decodes in the running machine's byte order, as reported by
                // BitConverter.IsLittleEndian.
                byte[] returningData = _dataToWalk.Skip(_position).Take(lenT).ToArray();
                string typeName = typeof(T).ToString().ToLowerInvariant();
                T returnVal = default(T);
                // Only these eight types are decoded; any other type meeting the constraints, such
                // as byte, matches no case and returns default(T) without advancing.
                switch (typeName)
                {
                    case "system.double":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToDouble(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                    case "system.uint16":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToUInt16(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                    case "system.uint64":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToUInt64(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                    case "system.uint32":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToUInt32(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                    case "system.int16":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToInt16(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                    case "system.int64":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToInt64(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                    case "system.int32":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToInt32(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                    case "system.single":
                        returnVal = (T)System.Convert.ChangeType(System.BitConverter.ToSingle(returningData, 0), typeof(T));
                        _position += lenT;
                        break;
                }
                return returnVal;
            }
            // Too few bytes left: returns default(T), the same as a genuine zero, and the cursor
            // is unchanged.
            return default(T);
        } //END Walk

        public void Reset()
        {
            // Only the cursor is rewound; the array is kept, so the same bytes can be walked
            // again.
            _position = 0;
        }
        #endregion Public methods
    } //END ByteWalker
} //END namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities
