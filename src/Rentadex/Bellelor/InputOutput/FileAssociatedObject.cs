/*
 * Pairs a file path with an object and gives the pair value equality: two pairs are equal when
 * their paths match and their objects match, and enumerable objects are compared element by
 * element in order. A null path equals only another null path. The hash uses the path alone when
 * there is one, which keeps it consistent with equality; otherwise it hashes the object.
 */
using NewtonSoft = Newtonsoft.Json;
using Rentadex.Bellelor.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Rentadex.Bellelor.InputOutput {

	public readonly struct FileAssociatedObject<TObject> : System.IEquatable<FileAssociatedObject<TObject>> {
		
		[DisplayName("File Path"), IgnorableData]
		public string FilePath { get; }

		[IgnorableReference]
		public TObject Object { get; }

		[NewtonSoft.JsonConstructor]
		public FileAssociatedObject(string filePath, TObject @object) {
			this.FilePath = filePath;
			this.Object = @object;
		}

		public bool Equals(FileAssociatedObject<TObject> other) {
			// With a null path, the other path must be null too, and the objects are compared
			// as they are with a path.
			if(null == this.FilePath) {
				// Rebuilding both sides with an empty path reuses the non-null branch for the
				// object comparison; string.Empty equals itself, so only the objects decide.
				return null == other.FilePath && new FileAssociatedObject<TObject>(string.Empty, this.Object).Equals(new FileAssociatedObject<TObject>(string.Empty, other.Object));
			}
			else { // this.FilePath != null
				bool filePathPropertyEquals = this.FilePath.Equals(other.FilePath),
						 isEqual = filePathPropertyEquals;

				if(null == this.Object) {
					isEqual &= null == other.Object;
				}
				else { // this.Object != null
					if(this.Object is IEnumerable thisEnumerable) {
						// SequenceEqual compares elements in order, so two separate lists [1, 2]
						// and [1, 2] match, while [1, 2] and [2, 1] do not.
						isEqual &= null != other.Object && thisEnumerable.Cast<object>()
							.SequenceEqual(((IEnumerable)other.Object).Cast<object>());
					}
					else {
						isEqual &= this.Object.Equals(other.Object);
					}
				}

				return isEqual;
			}
		}

		public override bool Equals(object obj) {
			return obj switch {
				FileAssociatedObject<TObject> faObject => this.Equals(faObject),
				_ => base.Equals(obj)
			};
		}

		public override int GetHashCode() {
			if(this.FilePath == null) {
				if((this.Object != null) && (this.Object is IEnumerable thisEnumerable)) {
					// XOR of the element hashes ignores order and skips null items, e.g. items a,
					// null and b give hash(a) ^ hash(b).
					return thisEnumerable.Cast<object>()
						.Where(item => item != null)
						.Select(item => item.GetHashCode())
						.Aggregate(0, (hashCode1, hashCode2) => hashCode1 ^ hashCode2);
				}
				else {
					return 0 ^ (this.Object?.GetHashCode() ?? 0);
				}
			}
			else {
				return this.FilePath.GetHashCode();
			}
		}

		public static bool operator ==(FileAssociatedObject<TObject> left, FileAssociatedObject<TObject> right) {
			return left.Equals(right);
		}

		public static bool operator !=(FileAssociatedObject<TObject> left, FileAssociatedObject<TObject> right) {
			return !left.Equals(right);
		}
	}

}
