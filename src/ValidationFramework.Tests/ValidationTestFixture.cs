/*
 * Calls the static Validation helpers directly on values, without attributes or a manager.
 * IsRequiredValid expects a default or null value, or one equal to a given initial value, to fail.
 * IsCompareValid applies the operator as first argument op second. IsRangeValid checks a value
 * against a lower and an upper bound and lets null pass. IsLengthValid takes a maximum length, and
 * IsRegexValid checks a string against a pattern.
 */
using System;
using NUnit.Framework;

namespace ValidationFramework.Tests
{
	[TestFixture]
	public class ValidationTestFixture
	{
		[Test]
		public void TestRequiredInt()
		{
			int val1 = 0;
			int val2 = 21;

			// 0 is the int default and fails; 21 passes.
			Assert.IsFalse(Validation.IsRequiredValid<int>(val1), "val1 should fail validation");
			Assert.IsTrue(Validation.IsRequiredValid<int>(val2), "val2 should pass validation");
		}

		[Test]
		public void TestRequiredIntInitValue()
		{
			int val = 21;

			// Against initial value 21 the value 21 is unchanged and fails; against 22 it differs
			// and passes.
			Assert.IsFalse(Validation.IsRequiredValid<int>(val, 21), "value should fail validatioin");
			Assert.IsTrue(Validation.IsRequiredValid<int>(val, 22), "value should pass validation");

		}

		[Test]
		public void TestRequiredNullableDate()
		{
			DateTime? val1 = null;
			DateTime? val2 = new DateTime(2006, 01, 01);

			// The type argument is the underlying DateTime while the values are DateTime?, so null
			// fails and a set date passes.
			Assert.IsFalse(Validation.IsRequiredValid<DateTime>(val1), "val1 should fail validation");
			Assert.IsTrue(Validation.IsRequiredValid<DateTime>(val2), "val2 should pass validation");
		}

		[Test]
		public void TestRequiredString()
		{
			string val1 = null;
			string val2 = "test";

			// A null string fails; any other text passes.
			Assert.IsFalse(Validation.IsRequiredValid(val1), "val1 should fail validation");
			Assert.IsTrue(Validation.IsRequiredValid(val2), "val2 should pass validation");
		}

		[Test]
		public void TestRequiredStringInitValue()
		{
			string val = "abc";

			// The value "abc" equals the initial value "abc" and fails; against "123" it differs
			// and passes.
			Assert.IsFalse(Validation.IsRequiredValid(val, "abc"), "value should fail validation");
			Assert.IsTrue(Validation.IsRequiredValid(val, "123"), "value should pass validation");
		}

		[Test]
		public void TestCompareInt()
		{
			int val1 = 21;
			int val2 = 22;

			// 21 > 22 is false and 21 <= 22 is true; 21 == 21 and 21 != 33 both hold.
			Assert.IsFalse(Validation.IsCompareValid(val1, val2, ValidationCompareOperator.GreaterThan), "val1 should fail validation");
			Assert.IsTrue(Validation.IsCompareValid(val1, val2, ValidationCompareOperator.LessThanEqual), "val2 should pass validation");
			Assert.IsTrue(Validation.IsCompareValid(val1, 21, ValidationCompareOperator.Equal), "val2 should pass validation");
			Assert.IsTrue(Validation.IsCompareValid(val1, 33, ValidationCompareOperator.NotEqual), "val2 should pass validation");
		}

		[Test]
		public void TestCompareNullableDate()
		{
			DateTime? val1 = null;
			DateTime? val2 = new DateTime(2006, 01, 01);
			DateTime? val3 = new DateTime(2005, 01, 01);

			// 2006-01-01 < 2005-01-01 is false and 2006-01-01 >= 2005-01-01 is true.
			Assert.IsFalse(Validation.IsCompareValid(val2, val3, ValidationCompareOperator.LessThan), "should fail validation");
			Assert.IsTrue(Validation.IsCompareValid(val2, val3, ValidationCompareOperator.GreaterThanEqual), "should pass validation");
			// A null first value compared NotEqual to a date is expected to pass.
			Assert.IsTrue(Validation.IsCompareValid(val1, val2, ValidationCompareOperator.NotEqual), "should pass validation");
		}

		[Test]
		public void TestCompareString()
		{
			string val1 = "a";
			string val2 = "b";

			// "a" sorts before "b", so GreaterThan fails and LessThan passes.
			Assert.IsFalse(Validation.IsCompareValid(val1, val2, ValidationCompareOperator.GreaterThan), "string compare should fail validation");
			Assert.IsTrue(Validation.IsCompareValid(val1, val2, ValidationCompareOperator.LessThan), "string compare should pass validation");
		}

		[Test]
		public void TestRangeInt()
		{
			int val = 11;

			// 11 lies outside 1 to 10 and inside 1 to 20.
			Assert.IsFalse(Validation.IsRangeValid(val, 1, 10), "val1 should fail validation");
			Assert.IsTrue(Validation.IsRangeValid(val, 1, 20), "val1 should pass validation");
		}

		[Test]
		public void TestRangeNullableDate()
		{
			DateTime? val1 = null;
			DateTime? val2 = new DateTime(2005, 06, 06);
			DateTime min = new DateTime(2006, 01, 01);
			DateTime max = new DateTime(2005, 01, 01);

			// Arguments are value, lower, upper, so here the lower bound is max (2005-01-01) and
			// the upper is min (2006-01-01). Null passes and 2005-06-06 lies between them; raising
			// the lower bound to 2005-08-08 leaves 2005-06-06 below it, so the last call fails.
			Assert.IsTrue(Validation.IsRangeValid(val1, max, min), "val should pass validation");
			Assert.IsTrue(Validation.IsRangeValid(val2, max, min), "val should pass validation");
			Assert.IsFalse(Validation.IsRangeValid(val2, new DateTime(2005, 08, 08), min), "val should fail validaton");
		}

		[Test]
		public void TestRangeString()
		{
			// "a" lies below the range "b" to "c"; "b" lies inside "a" to "c".
			Assert.IsFalse(Validation.IsRangeValid("a", "b", "c"), "should fail validation");
			Assert.IsTrue(Validation.IsRangeValid("b", "a", "c"), "should pass validation");
		}

		[Test]
		public void TestLength()
		{
			string val = "test";
			
			// "test" has 4 characters: a limit of 3 fails, while 4 and 5 pass, so a length equal
			// to the limit is allowed.
			Assert.IsFalse(Validation.IsLengthValid(val, 3), "should fail length validation");
			Assert.IsTrue(Validation.IsLengthValid(val, 4), "should pass length validation");
			Assert.IsTrue(Validation.IsLengthValid(val, 5), "should pass length validation");
		}

		[Test]
		public void TestRegex()
		{
			// \d+ finds no digit in "abc"; "abc123" passes although it begins with letters, so a
			// match anywhere in the input is enough.
			Assert.IsFalse(Validation.IsRegexValid("abc", @"\d+"), "should fail regex validation");
			Assert.IsTrue(Validation.IsRegexValid("abc123", @"\d+"), "should pass regex validation");
		}
	}
}
