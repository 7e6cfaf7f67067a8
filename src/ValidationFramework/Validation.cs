using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ValidationFramework
{
	/// <summary>
	/// The checks behind every rule, callable on plain values.
	/// </summary>
	public static class Validation
	{
		/// <summary>
		/// Fails on the default of T, such as 0 for an int.
		/// </summary>
		public static bool IsRequiredValid<T>(T value)
		{
			return IsRequiredValid(value, default(T));
		}

		/// <summary>
		/// Fails when the value equals the initial value, which stands for "not supplied".
		/// </summary>
		public static bool IsRequiredValid<T>(T value, T initialValue)
		{
			return !EqualityComparer<T>.Default.Equals(value, initialValue);
		}

		public static bool IsRequiredValid<T>(T? value) where T : struct
		{
			return value.HasValue;
		}

		public static bool IsRequiredValid(string value)
		{
			return !String.IsNullOrEmpty(value);
		}

		public static bool IsRequiredValid(string value, string initialValue)
		{
			return IsRequiredValid(value) && value != initialValue;
		}

		/// <summary>
		/// Compares value to valueToCompare. A null (such as an empty nullable) is unequal to any
		/// value and neither greater nor less than it, so only NotEqual passes against a value.
		/// </summary>
		public static bool IsCompareValid(IComparable value, IComparable valueToCompare, ValidationCompareOperator op)
		{
			if (value == null || valueToCompare == null)
			{
				bool equal = value == valueToCompare;
				return op == ValidationCompareOperator.Equal ? equal : op == ValidationCompareOperator.NotEqual && !equal;
			}

			int result = value.CompareTo(valueToCompare);
			switch (op)
			{
				case ValidationCompareOperator.Equal:
					return result == 0;
				case ValidationCompareOperator.NotEqual:
					return result != 0;
				case ValidationCompareOperator.GreaterThan:
					return result > 0;
				case ValidationCompareOperator.GreaterThanEqual:
					return result >= 0;
				case ValidationCompareOperator.LessThan:
					return result < 0;
				default:
					return result <= 0;
			}
		}

		/// <summary>
		/// Passes when value lies between min and max, both inclusive; a null value passes.
		/// </summary>
		public static bool IsRangeValid(IComparable value, IComparable min, IComparable max)
		{
			return value == null || (IsCompareValid(value, min, ValidationCompareOperator.GreaterThanEqual) && IsCompareValid(value, max, ValidationCompareOperator.LessThanEqual));
		}

		/// <summary>
		/// Passes when the string has at most maxLength characters; null counts as empty.
		/// </summary>
		public static bool IsLengthValid(string value, int maxLength)
		{
			return IsLengthValid(value, 0, maxLength);
		}

		public static bool IsLengthValid(string value, int minLength, int maxLength)
		{
			int length = (value ?? String.Empty).Length;
			return length >= minLength && length <= maxLength;
		}

		/// <summary>
		/// Passes when the pattern matches anywhere in the string; null counts as empty.
		/// </summary>
		public static bool IsRegexValid(string value, string pattern)
		{
			return Regex.IsMatch(value ?? String.Empty, pattern);
		}
	}
}
