/*
 * Checks that a CustomValidator attribute hands validation to a method on the validated object.
 * Both Min and Max name ValidateMinMax, which sets e.IsValid from min < max. With Min 10 and Max 5
 * the object is invalid; with 20 and 30 it is valid.
 */
using NUnit.Framework;

namespace ValidationFramework.Tests
{
	[TestFixture]
	public class CustomValidationTestFixture
	{
		[Test]

		public void TestCustom()
		{
			Foo foo = new Foo();
			foo.Min = 10;
			foo.Max = 5;

			Assert.IsFalse(foo.IsValid, "Custom validation - foo should not be valid");

			foo.Min = 20;
			foo.Max = 30;

			Assert.IsTrue(foo.IsValid, "Custom validatio - foo should be valid");
		}


		private class Foo : ValidatableBase
		{
			private int min;
			private int max;

			/// <summary>
			/// The method is named by string, so renaming ValidateMinMax means updating both
			/// attributes.
			/// </summary>
			[CustomValidator("Min must be less than max", "ValidateMinMax")]
			public int Min
			{
				get { return min; }
				set { min = value; }
			}

			[CustomValidator("Min must be less than max", "ValidateMinMax")]
			public int Max
			{
				get { return max; }
				set { max = value; }
			}

			private void ValidateMinMax(object sender, CustomValidationEventArgs e)
			{
				e.IsValid = min < max;
			}
		}
	}
}
