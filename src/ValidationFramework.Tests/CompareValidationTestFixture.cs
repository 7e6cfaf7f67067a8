/*
 * Checks that CompareValidator attributes on properties of ValidatableBase subclasses make IsValid
 * follow the property's current value. Each test builds one private nested class and sets Bar to a
 * value that breaks the attribute's rule, expecting IsValid to be false. It then sets a value that
 * meets the rule and expects true. The nested classes cover int, string, DateTime, decimal and
 * double, plus nullable forms of the value types, where a null Bar is also expected to pass.
 */
using System;
using NUnit.Framework;

namespace ValidationFramework.Tests
{
	[TestFixture]
	public class CompareValidationTestFixture
	{
		[Test]
		public void TestIntCompare()
		{
			Assert.IsTrue(true);

			// The bound is 10 with GreaterThan, so 5 fails and 15 passes; the same object is
			// reused, so the test relies on IsValid reflecting Bar as it is when read, not as it
			// was when first checked.
			IntFoo foo = new IntFoo();
			foo.Bar = 5;

			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = 15;

			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestStringCompare()
		{
			Assert.IsTrue(true);

			StringFoo foo = new StringFoo();
			// Operator is Equal with bound "abc": "123" differs and fails, the exact string "abc"
			// passes.
			foo.Bar = "123";

			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = "abc";

			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestDateCompare()
		{
			Assert.IsTrue(true);

			DateFoo foo = new DateFoo();
			// The bound "1/1/2006" is written as a string in the attribute; the test expects
			// 2005-01-01 to fail and 2007-01-01 to pass against it.
			foo.Bar = new DateTime(2005, 01, 01);

			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = new DateTime(2007, 01, 01);

			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestDecimalCompare()
		{
			Assert.IsTrue(true);

			DecimalFoo foo = new DecimalFoo();
			// The decimal property is checked against the attribute's int bound 10: 5M fails, 15M
			// passes.
			foo.Bar = 5M;
			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = 15M;
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestDoubleCompare()
		{
			Assert.IsTrue(true);
			
			DoubleFoo foo = new DoubleFoo();
			// The int 5 converts implicitly to the double 5.0, which fails against 10; 15.0
			// passes.
			foo.Bar = 5;
			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = 15;
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestNullableIntCompare()
		{
			Assert.IsTrue(true);

			NullableIntFoo foo = new NullableIntFoo();
			foo.Bar = 5;

			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = 15;

			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");

			// A null nullable value is expected to pass even though null is not greater than 10,
			// so an unset value is not reported as an error by this validator.
			foo.Bar = null;

			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestNullableDateCompare()
		{
			Assert.IsTrue(true);

			NullableDateFoo foo = new NullableDateFoo();
			foo.Bar = new DateTime(2005, 01, 01);

			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = new DateTime(2007, 01, 01);
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");

			// As in the other nullable cases, null is expected to be valid.
			foo.Bar = null;
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestNullableDecimalCompare()
		{
			Assert.IsTrue(true);

			NullableDecimalFoo foo = new NullableDecimalFoo();
			foo.Bar = 5M;
			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = 15M;
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");

			foo.Bar = null;
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		[Test]
		public void TestNullableDoubleCompare()
		{
			Assert.IsTrue(true);

			NullableDoubleFoo foo = new NullableDoubleFoo();
			foo.Bar = 5;
			Assert.IsFalse(foo.IsValid, "Compare Validation - foo should not be valid");

			foo.Bar = 15;
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");

			foo.Bar = null;
			Assert.IsTrue(foo.IsValid, "Compare Validation - foo should be valid");
		}

		/// <summary>
		/// Each nested class has one backing field and one validated property Bar; only the
		/// property type and the attribute arguments change between them.
		/// </summary>
		private class IntFoo : ValidatableBase
		{
			private int bar;

			/// <summary>
			/// Arguments are the bound, the operator applied as Bar op bound (15 &gt; 10 passes),
			/// and the error message.
			/// </summary>
			[CompareValidator(10, ValidationCompareOperator.GreaterThan, "Bar must be greater than 10.")]
			public int Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}
		
		private class StringFoo : ValidatableBase
		{
			private string bar;

			[CompareValidator("abc", ValidationCompareOperator.Equal, "Bar must be equal abc.")]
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
			/// Same string date bound as the nullable date class below, so both date tests use the
			/// same expected outcomes.
			/// </summary>
			[CompareValidator("1/1/2006", ValidationCompareOperator.GreaterThan, "Bar must be greater than 1/1/2006.")]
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
			/// C# attribute arguments cannot be decimal constants, so the bound is written as an
			/// int literal even on a decimal property.
			/// </summary>
			[CompareValidator(10, ValidationCompareOperator.GreaterThan, "Bar must be greater than 10.")]
			public decimal Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class DoubleFoo : ValidatableBase
		{
			private double bar;

			[CompareValidator(10, ValidationCompareOperator.GreaterThan, "Bar must be greater than 10.")]
			public double Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class NullableIntFoo : ValidatableBase
		{
			private int? bar;

			[CompareValidator(10, ValidationCompareOperator.GreaterThan, "Bar must be greater than 10.")]
			public int? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class NullableDateFoo : ValidatableBase
		{
			private DateTime? bar;

			/// <summary>
			/// The nullable date class reuses the string bound; a set value is compared as in
			/// DateFoo and null is expected to pass.
			/// </summary>
			[CompareValidator("1/1/2006", ValidationCompareOperator.GreaterThan, "Bar must be greater than 1/1/2006.")]
			public DateTime? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class NullableDecimalFoo : ValidatableBase
		{
			private decimal? bar;

			[CompareValidator(10, ValidationCompareOperator.GreaterThan, "Bar must be greater than 10.")]
			public decimal? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}

		private class NullableDoubleFoo : ValidatableBase
		{
			private double? bar;

			[CompareValidator(10, ValidationCompareOperator.GreaterThan, "Bar must be greater than 10.")]
			public double? Bar
			{
				get { return bar; }
				set { bar = value; }
			}
		}
	}
}
