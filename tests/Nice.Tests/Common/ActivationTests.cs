/*
 * Checks the XML form that ActivationUtils gives keys and passports. Subclasses come back as their
 * own types with their own fields, FillPassport sets the same non-empty CpuID on each call, a key
 * whose written type name is changed to a non-key type is refused, and a passport written alone
 * names its type.
 */
using System;
using System.IO;
using System.Xml;
using Nice.Common.Activation;
using Xunit;

namespace Nice.Tests.Common
{
	/// <summary>
	/// The extra field of each subclass shows that its concrete type is written and read back, not
	/// only the base class members.
	/// </summary>
	public class TestPassport : BasePassport
	{
		public int SerialNumber;
	}

	public class TestKey : ActivationKey
	{
		public string Flags;
	}

	public class ActivationTests
	{
		[Fact]
		public void KeyWithPassportReadsBackAsItsOwnTypes()
		{
			TestPassport passport = new TestPassport { SerialNumber = 42 };
			ActivationUtils.FillPassport(passport);
			TestKey key = new TestKey { Counter = 3, ValidUntil = new DateTime(2030, 1, 2), Passport = passport, Flags = "RX" };

			MemoryStream stream = new MemoryStream();
			ActivationUtils.WriteKey(key, stream);
			// Reading from a new stream over the written bytes starts at position 0, where the
			// written stream's position is at its end.
			TestKey read = (TestKey)ActivationUtils.ReadKey(new MemoryStream(stream.ToArray()));

			Assert.Equal(3, read.Counter);
			Assert.Equal(new DateTime(2030, 1, 2), read.ValidUntil);
			Assert.Equal("RX", read.Flags);
			TestPassport readPassport = (TestPassport)read.Passport;
			Assert.Equal(42, readPassport.SerialNumber);
			Assert.Equal(passport.CpuID, readPassport.CpuID);
			Assert.False(string.IsNullOrEmpty(readPassport.CpuID));
		}

		[Fact]
		public void FillPassportGivesTheSameCpuIdEachTime()
		{
			BasePassport first = new BasePassport(), second = new BasePassport();
			ActivationUtils.FillPassport(first);
			ActivationUtils.FillPassport(second);
			Assert.Equal(first.CpuID, second.CpuID);
		}

		[Fact]
		public void KeyOfAForeignTypeIsRefused()
		{
			MemoryStream stream = new MemoryStream();
			ActivationUtils.WriteKey(new TestKey(), stream);
			// TestPassport is not an ActivationKey, so the type named in the XML no longer fits a
			// key.
			string xml = System.Text.Encoding.UTF8.GetString(stream.ToArray()).Replace(typeof(TestKey).AssemblyQualifiedName, typeof(TestPassport).AssemblyQualifiedName);

			Exception ex = Assert.ThrowsAny<Exception>(() => ActivationUtils.ReadKey(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml))));
			// The refusal is accepted as an XmlException, whether it is thrown directly or
			// wrapped.
			Assert.IsType<XmlException>(ex.InnerException ?? ex);
		}

		[Fact]
		public void PassportWrittenAloneNamesItsType()
		{
			MemoryStream stream = new MemoryStream();
			ActivationUtils.WritePassport(new TestPassport { CpuID = "*" }, stream);
			string xml = System.Text.Encoding.UTF8.GetString(stream.ToArray());
			Assert.Contains(typeof(TestPassport).FullName, xml);
			Assert.Contains("<CpuID>*</CpuID>", xml);
		}
	}
}
