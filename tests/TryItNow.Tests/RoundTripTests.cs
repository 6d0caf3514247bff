/*
 * xUnit tests that send a populated CreditApplication and PatientMedicalRecord through
 * DataContractSerializer and check that scalars, nulls, dates and nested arrays come back.
 * RoundTrip writes to an in-memory stream, rewinds it and reads a new instance, so each test
 * compares a deserialized copy against values the test set itself.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using TryItNow;
using Xunit;

namespace TryItNow.Tests
{
	public class RoundTripTests
	{
		/// <summary>
		/// Uses the Stream overload of WriteObject, which writes no indentation, unlike the example
		/// program. One serializer built for T handles both directions.
		/// </summary>
		static T RoundTrip<T>(T original)
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(T));
			MemoryStream stream = new MemoryStream();
			serializer.WriteObject(stream, original);
			// Without rewinding, ReadObject would begin at the end of the written data and find
			// nothing to read.
			stream.Position = 0;
			return (T)serializer.ReadObject(stream);
		}

		[Fact]
		public void CreditApplicationComesBackWithItsDocuments()
		{
			// The birth date falls on a leap day, so the test also covers a day that exists only
			// in leap years.
			DateTime born = new DateTime(1980, 2, 29, 0, 0, 0, DateTimeKind.Utc);
			DateTime dated = new DateTime(2026, 3, 1, 9, 30, 0, DateTimeKind.Utc);
			CreditApplication original = new CreditApplication
			{
				FirstName = "Ada",
				AddressLine2 = null,
				WorkAddressLine2 = "Suite 4",
				DateOfBirth = born,
				IncomeLevel = 72000,
				HasBankrupcyInLast10Years = false,
				ReasonForLoan = "Roof",
				Documents = new LoanDocumentation[]
				{
					new LoanDocumentation { Type = "Tax Return", DateOfDocument = dated },
					new LoanDocumentation { Type = "Bank Statement", DateOfDocument = dated.AddDays(-30) }
				}
			};

			CreditApplication copy = RoundTrip(original);

			Assert.Equal("Ada", copy.FirstName);
			// LastName is never set on the original, yet Smith is expected back, so this assertion
			// depends on a value CreditApplication supplies by itself.
			Assert.Equal("Smith", copy.LastName);
			// A null that was set explicitly must stay null rather than become an empty string.
			Assert.Null(copy.AddressLine2);
			Assert.Equal("Suite 4", copy.WorkAddressLine2);
			Assert.Equal(born, copy.DateOfBirth);
			Assert.Equal(72000, copy.IncomeLevel);
			Assert.False(copy.HasBankrupcyInLast10Years);
			Assert.Equal("Roof", copy.ReasonForLoan);
			Assert.Equal(2, copy.Documents.Length);
			Assert.Equal("Tax Return", copy.Documents[0].Type);
			Assert.Equal(dated, copy.Documents[0].DateOfDocument);
			Assert.Equal("Bank Statement", copy.Documents[1].Type);
			// The expected value is recomputed with AddDays(-30), so it matches the second
			// document's date exactly.
			Assert.Equal(dated.AddDays(-30), copy.Documents[1].DateOfDocument);
		}

		[Fact]
		public void PatientMedicalRecordComesBackWithItsEntries()
		{
			DateTime paid = new DateTime(2026, 6, 15, 0, 0, 0, DateTimeKind.Utc);
			PatientMedicalRecord original = new PatientMedicalRecord
			{
				LastName = "Lovelace",
				AllDiagnosis1 = new string[] { "250.0", "401.9" },
				AllDiagnosisDescription1 = new string[] { "Diabetes", "Hypertension" },
				AllProcedures = null,
				PrimaryCareProvider = new Provider { FirstName = "Grace", LastName = "Hopper", ProviderIds = new string[] { "7" }, Specialties = null },
				AllProvidersSeen = new Provider[]
				{
					new Provider { FirstName = "Alan", ProviderIds = new string[] { "8", "9" }, Specialties = new string[] { "Skin" } },
					new Provider { FirstName = "Edsger", LastName = "Dijkstra" }
				},
				AllMedicationsData = new Medication[]
				{
					new Medication { Name = "Metformin", Dose = 500, DoseType = "Oral" },
					new Medication { Name = "Lisinopril", Dose = 10 }
				},
				PaymentHistoryData = new PaymentHistory[]
				{
					new PaymentHistory { Amount = 40, Explanation = "Copay", When = paid },
					new PaymentHistory { Amount = 15, When = paid.AddDays(7) }
				},
				AccountBalance60 = 0
			};

			PatientMedicalRecord copy = RoundTrip(original);

			Assert.Equal("Lovelace", copy.LastName);
			Assert.Equal(new string[] { "250.0", "401.9" }, copy.AllDiagnosis1);
			Assert.Equal(new string[] { "Diabetes", "Hypertension" }, copy.AllDiagnosisDescription1);
			Assert.Null(copy.AllProcedures);
			Assert.Equal("Hopper", copy.PrimaryCareProvider.LastName);
			Assert.Equal(new string[] { "7" }, copy.PrimaryCareProvider.ProviderIds);
			Assert.Null(copy.PrimaryCareProvider.Specialties);
			Assert.Equal(2, copy.AllProvidersSeen.Length);
			Assert.Equal(new string[] { "8", "9" }, copy.AllProvidersSeen[0].ProviderIds);
			Assert.Equal(new string[] { "Skin" }, copy.AllProvidersSeen[0].Specialties);
			// Members left unset on the original, such as this LastName and the ProviderIds and
			// DoseType below, are expected to come back null.
			Assert.Null(copy.AllProvidersSeen[0].LastName);
			Assert.Equal("Dijkstra", copy.AllProvidersSeen[1].LastName);
			Assert.Null(copy.AllProvidersSeen[1].ProviderIds);
			Assert.Equal(2, copy.AllMedicationsData.Length);
			Assert.Equal("Oral", copy.AllMedicationsData[0].DoseType);
			Assert.Equal("Lisinopril", copy.AllMedicationsData[1].Name);
			Assert.Equal(10, copy.AllMedicationsData[1].Dose);
			Assert.Null(copy.AllMedicationsData[1].DoseType);
			Assert.Equal(2, copy.PaymentHistoryData.Length);
			Assert.Equal("Copay", copy.PaymentHistoryData[0].Explanation);
			Assert.Equal(paid, copy.PaymentHistoryData[0].When);
			Assert.Equal(15, copy.PaymentHistoryData[1].Amount);
			Assert.Null(copy.PaymentHistoryData[1].Explanation);
			Assert.Equal(0, copy.AccountBalance60);
			// AccountBalance90 is never set on the original, yet 1252 is expected, so the test
			// relies on a value the type itself provides.
			Assert.Equal(1252, copy.AccountBalance90);
		}
	}
}
