/*
 * Checks LengthValidator through a ValidationManager built around a plain LengthItem with no
 * validation base class. Validate(propertyName) is called before GetErrorMessages(propertyName),
 * and String.Empty from the latter means the property passed. The string tests use bounds 5 and
 * 10: "abcdef" (6 characters) passes and "abcdefghijklm" (13) fails.
 */
using System;
using NUnit.Framework;

namespace ValidationFramework.Tests
{
	[TestFixture]
	public class TestLengthFixture
	{
		[Test]
		public void TestIntLength()
		{
			LengthItem item = new LengthItem();
			ValidationManager mgr = new ValidationManager(item);
			item.IntData = 21;
			// Length validation on an int property is expected to throw ArgumentException from
			// Validate instead of recording an error message.
			Assert.Throws<ArgumentException>(() => mgr.Validate("IntData"));
		}

		[Test]
		public void TestStringLengthPass()
		{
			LengthItem item = new LengthItem();
			ValidationManager mgr = new ValidationManager(item);
			item.StringData = "abcdef";
			// Only the named property is validated, and its messages are then read back by the
			// same name.
			mgr.Validate("StringData");
			string val = mgr.GetErrorMessages("StringData");
			Console.WriteLine("StringData - " + val);

			Assert.IsTrue(val == String.Empty, "StringData should have valid length");
		}

		[Test]
		public void TestStringLengthFail()
		{
			LengthItem item = new LengthItem();
			ValidationManager mgr = new ValidationManager(item);
			item.StringData = "abcdefghijklm";
			mgr.Validate("StringData");
			string val = mgr.GetErrorMessages("StringData");
			Console.WriteLine("StringData - " + val);

			Assert.IsTrue(val != String.Empty, "StringData should not have valid length");
		}
	}

	internal class LengthItem
	{
		private int intData;
		private string stringData;

		[LengthValidator(5, 10, "Length must be between 5 and 10")]
		public int IntData
		{
			get { return intData; }
			set { intData = value; }
		}

		[LengthValidator(5, 10, "Length must be between 5 and 10")]
		public string StringData
		{
			get { return stringData; }
			set { stringData = value; }
		}
	}
}
