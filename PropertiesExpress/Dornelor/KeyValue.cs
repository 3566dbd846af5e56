/*
 * Holds a string key and value and turns them into one text joined by the shared static Separ, and
 * back. Equality, through IEquatable and the nested Comparer alike, compares key and value
 * ordinally.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dornelor
{
	/// <summary>
	/// Klíč a hodnota ve formě stringu
	/// </summary>
	[Serializable]
	public class KeyValue : IEquatable<KeyValue>
	{
		/// <summary>
		/// Jaký separátor se použije při převodu z KeyValue na string a obráceně
		/// </summary>
		public static string Separ = "|";

		/// <summary>
		/// Klíč
		/// </summary>
		public string Key { get; set; }

		/// <summary>
		/// Hodnota
		/// </summary>
		public string Value { get; set; }


		public KeyValue() { }

		public KeyValue(string key, string val)
		{
			this.Key = key;
			this.Value = val;
		}

		/// <summary>
		/// Key "a" and value "b" give "a|b" with the default Separ.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}{1}{2}", this.Key, Separ, this.Value);
		}

		/// <summary>
		/// Text without Separ gives a KeyValue with null key and value. The split stops at two
		/// parts, so "a|b|c" gives key "a" and value "b|c". The current instance is never changed.
		/// </summary>
		public KeyValue FromString(string s)
		{
			if (!s.Contains(Separ))
			{
				return new KeyValue();
			}
			string[] radek = s.Split(new string[] { Separ }, 2, StringSplitOptions.None);
			if (radek.Length != 2)
			{
				return new KeyValue();
			}
			return new KeyValue(radek[0], radek[1]);
		}

		public class Comparer :IEqualityComparer<KeyValue>
		{
			public bool Equals(KeyValue x, KeyValue y)
			{
				if (Object.ReferenceEquals(x, y)) return true;
				if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
					return false;
				return x.Key == y.Key && x.Value == y.Value;
			}

			public int GetHashCode(KeyValue keyValue)
			{
				if (Object.ReferenceEquals(keyValue, null)) return 0;

				int hashKey = keyValue.Key == null ? 0 : keyValue.Key.GetHashCode();
				int hashValue = keyValue.Value == null ? 0 : keyValue.Value.GetHashCode();
				// XOR gives swapped pairs such as ("a","b") and ("b","a") the same hash; Equals
				// still tells them apart.
				return hashKey ^ hashValue;
			}
		}

		public bool Equals(KeyValue other)
		{
			if (other == null) return false;
			if (Object.ReferenceEquals(this, other)) return true;
			return Key == other.Key && Value == other.Value;
		}

		public override int GetHashCode()
		{
			int hashKey = Key == null ? 0 : Key.GetHashCode();
			int hashValue = Value == null ? 0 : Value.GetHashCode();
			return hashKey ^ hashValue;
		}
	}
}
