/*
 * Checks that RangeValidator attributes make IsValid on ValidatableBase subclasses reject values
 * outside the given lower and upper bounds. Each test sets Bar outside the range and expects
 * IsValid false, then moves it inside and expects true on the same object. The nested classes
 * cover int, string, DateTime, decimal and double, and the nullable forms also expect a null Bar
 * to be valid.
 */
using System;
using NUnit.Framework;

namespace ValidationFramework.Tests
{
	[TestFixture]
	public class RangeValidationTestFixture
	{
		[Test]
		public void TestIntRange()
		{
			Assert.IsTrue(true);

			IntFoo foo = new IntFoo();
			// Range 10 to 20: 25 lies above and fails, 15 lies inside and passes.
			foo.Bar = 25;

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = 15;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}
		
		[Test]
		public void TestStringRange()
		{
			Assert.IsTrue(true);

			StringFoo foo = new StringFoo();
			// Bounds "a" to "m" are compared by string order: "z" sorts after "m" and fails, "j"
			// falls between and passes.
			foo.Bar = "z";

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = "j";

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		[Test]
		public void TestDateRange()
		{
			Assert.IsTrue(true);

			DateFoo foo = new DateFoo();
			// Bounds are the strings "1/1/2006" and "7/1/2006"; the test expects 2006-10-01 to
			// fall outside and 2006-04-01 inside.
			foo.Bar = new DateTime(2006, 10, 01);

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = new DateTime(2006, 04, 01);

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		[Test]
		public void TestDecimalRange()
		{
			Assert.IsTrue(true);
			
			DecimalFoo foo = new DecimalFoo();
			// Range 10.1 to 10.9: 21.4M is above and fails, 10.5M is inside and passes.
			foo.Bar = 21.4M;

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = 10.5M;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		[Test]
		public void TestDoubleRange()
		{
			Assert.IsTrue(true);

			DoubleFoo foo = new DoubleFoo();
			// Same 10 to 20 range as the int case, with double values 25.0 and 15.0.
			foo.Bar = 25.0;

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = 15.0;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		[Test]
		public void TestNullableIntRange()
		{
			Assert.IsTrue(true);

			NullableIntFoo foo = new NullableIntFoo();
			foo.Bar = 25;

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = 15;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");

			// Null is expected to pass rather than be reported as out of range.
			foo.Bar = null;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		[Test]
		public void TestNullableDateRange()
		{
			Assert.IsTrue(true);

			NullableDateFoo foo = new NullableDateFoo();
			foo.Bar = new DateTime(2006, 10, 01);

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = new DateTime(2006, 04, 01);
			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");

			// Null is expected to pass here as well, after the set dates were checked.
			foo.Bar = null;
			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		[Test]
		public void TestNullableDecimalRange()
		{
			Assert.IsTrue(true);
			
			NullableDecimalFoo foo = new NullableDecimalFoo();
			foo.Bar = 21.4M;

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = 10.5M;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");

			// Null passes after the decimal checks, matching the other nullable cases.
			foo.Bar = null;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		[Test]
		public void TestNullableDoubleRange()
		{
			Assert.IsTrue(true);

			NullableDoubleFoo foo = new NullableDoubleFoo();
			foo.Bar = 25.0;

			Assert.IsFalse(foo.IsValid, "Range Validation - foo should not be valid");

			foo.Bar = 15.0;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");

			foo.Bar = null;

			Assert.IsTrue(foo.IsValid, "Range Validation - foo should be valid");
		}

		/// <summary>
		/// Each nested class has one backing field and one validated property Bar; only the type
		/// and bounds change.
		/// </summary>
		private class IntFoo : ValidatableBase
		{
			private int bar;

			[RangeValidator(10, 20, "Bar must be between 10-20.")]
			public int Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class StringFoo : ValidatableBase
		{
			private string bar;

			/// <summary>
			/// Arguments are lower bound, upper bound and error message.
			/// </summary>
			[RangeValidator("a", "m", "Bar must be between a-m.")]
			public string Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}
		
		private class DateFoo : ValidatableBase
		{
			private DateTime bar;

			/// <summary>
			/// Date bounds are passed as strings, since DateTime cannot be an attribute argument.
			/// </summary>
			[RangeValidator("1/1/2006", "7/1/2006", "Bar must be between 1/1/06-7/1/06.")]
			public DateTime Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class DecimalFoo : ValidatableBase
		{
			private decimal bar;

			/// <summary>
			/// Bounds are double literals because decimal cannot be an attribute argument type,
			/// while the property itself is decimal.
			/// </summary>
			[RangeValidator(10.1, 10.9, "Bar must be between 10.1-10.9.")]
			public decimal Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class DoubleFoo : ValidatableBase
		{
			private double bar;

			/// <summary>
			/// Int bounds on a double property, as in the compare fixture.
			/// </summary>
			[RangeValidator(10, 20, "Bar must be between 10-20.")]
			public double Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class NullableIntFoo : ValidatableBase
		{
			private int? bar;

			[RangeValidator(10, 20, "Bar must be between 10-20.")]
			public int? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}
		
		private class NullableDateFoo : ValidatableBase
		{
			private DateTime? bar;

			[RangeValidator("1/1/2006", "7/1/2006", "Bar must be between 1/1/06-7/1/06.")]
			public DateTime? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class NullableDecimalFoo : ValidatableBase
		{
			private decimal? bar;

			[RangeValidator(10.1, 10.9, "Bar must be between 10.1-10.9.")]
			public decimal? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class NullableDoubleFoo : ValidatableBase
		{
			private double? bar;

			[RangeValidator(10, 20, "Bar must be between 10-20.")]
			public double? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}
	}
}
