/*
 * Checks RequiredValidator through ValidationManager on two plain item classes. In RequiredItem
 * the attribute has only a message, so a value left at its default counts as missing: an untouched
 * int (0), a null string and an empty string all fail, while 21 and "abc" pass.
 * RequiredItemInitValue also gives an initial value, and a property still equal to it fails:
 * IntData 21 and StringData "abc" fail, while 22 and "123" pass. Every test goes through
 * GetErrorMessage, where a null or empty message means the property passed.
 */
using System;
using NUnit.Framework;

namespace ValidationFramework.Tests
{
	[TestFixture]
	public class TestRequiredFixture
	{
		[Test]
		public void TestIntRequired()
		{
			RequiredItem item = new RequiredItem();
			// IntData is never set, so it holds 0, which is expected to fail.
			string val = GetErrorMessage("IntData", item);

			Assert.IsFalse(String.IsNullOrEmpty(val), "IntData should fail required validation");
		}

		[Test]
		public void TestIntRequiredPass()
		{
			RequiredItem item = new RequiredItem();
			item.IntData = 21;
			string val = GetErrorMessage("IntData", item);

			Assert.IsTrue(String.IsNullOrEmpty(val), "IntData should pass required validation");
		}
		
		[Test]
		public void TestIntRequiredInitValue()
		{
			RequiredItemInitValue item = new RequiredItemInitValue();
			item.IntData = 21;
			// 21 equals the attribute's initial value, so it counts as unchanged and fails.
			string val = GetErrorMessage("IntData", item);

			Assert.IsFalse(String.IsNullOrEmpty(val), "IntData should fail required validation");
		}

		[Test]
		public void TestIntRequiredInitValuePass()
		{
			RequiredItemInitValue item = new RequiredItemInitValue();
			item.IntData = 22;
			string val = GetErrorMessage("IntData", item);

			Assert.IsTrue(String.IsNullOrEmpty(val), "IntData should pass required validation");
		}

		[Test]
		public void TestStringRequiredNull()
		{
			RequiredItem item = new RequiredItem();
			string val = GetErrorMessage("StringData", item);

			Assert.IsFalse(String.IsNullOrEmpty(val), "StringData should pass required validation");
		}

		[Test]
		public void TestStringRequiredEmpty()
		{
			RequiredItem item = new RequiredItem();
			// An empty string is expected to fail like null, not count as a supplied value.
			item.StringData = String.Empty;
			string val = GetErrorMessage("StringData", item);

			Assert.IsFalse(String.IsNullOrEmpty(val), "StringData should pass required validation");
		}

		[Test]
		public void TestStringRequiredPass()
		{
			RequiredItem item = new RequiredItem();
			item.StringData = "abc";
			string val = GetErrorMessage("StringData", item);

			Assert.IsTrue(String.IsNullOrEmpty(val), "StringData should pass required validation");
		}
		[Test]
		public void TestStringRequiredInitValue()
		{
			RequiredItemInitValue item = new RequiredItemInitValue();
			item.StringData = "abc";
			string val = GetErrorMessage("StringData", item);

			Assert.IsFalse(String.IsNullOrEmpty(val), "StringData should fail required validation");
		}

		[Test]
		public void TestStringRequiredInitValuePass()
		{
			RequiredItemInitValue item = new RequiredItemInitValue();
			item.StringData = "123";
			string val = GetErrorMessage("StringData", item);

			Assert.IsTrue(String.IsNullOrEmpty(val), "StringData should pass required validation");
		}

		/// <summary>
		/// Creates a fresh manager for each call, validates only the named property, prints and
		/// returns its messages; the two overloads share a body and differ only in the item type
		/// they accept.
		/// </summary>
		private string GetErrorMessage(string propertyName, RequiredItem item)
		{
			ValidationManager mgr = new ValidationManager(item);
			mgr.Validate(propertyName);
			string val = mgr.GetErrorMessages(propertyName);
			Console.WriteLine(propertyName + " - " + val);

			return val;
		}

		private string GetErrorMessage(string propertyName, RequiredItemInitValue item)
		{
			ValidationManager mgr = new ValidationManager(item);
			mgr.Validate(propertyName);
			string val = mgr.GetErrorMessages(propertyName);
			Console.WriteLine(propertyName + " - " + val);

			return val;
		}
	}

	internal class RequiredItem
	{
		private int intData;
		private string stringData;

		[RequiredValidator("IntData is required")]
		public int IntData
		{
			get { return intData; }
			set { intData = value; }
		}

		[RequiredValidator("StringData is required")]
		public string StringData
		{
			get { return stringData; }
			set { stringData = value; }
		}
	}

	internal class RequiredItemInitValue
	{
		private int intData;
		private string stringData;

		/// <summary>
		/// The initial value is given as the string "21" even on the int property; the tests expect
		/// the int 21 to match it.
		/// </summary>
		[RequiredValidator("21", "IntData is required")]
		public int IntData
		{
			get { return intData; }
			set { intData = value; }
		}

		[RequiredValidator("abc", "StringData is required")]
		public string StringData
		{
			get { return stringData; }
			set { stringData = value; }
		}
	}
}
