/*
 * Defines a patient record and the medication, payment and provider types it contains, all as data
 * contracts whose [DataMember] properties get or set private fields. Field initializers build the
 * record's nested objects and arrays at construction, and several dates are set relative to
 * DateTime.Now. Records created at different times therefore carry different dates. Serializing a
 * record also serializes its Provider, Medication and PaymentHistory members in the same way.
 */
using System;
using System.Runtime.Serialization;

namespace TryItNow
{
	[DataContract]
	public class PatientMedicalRecord
	{
		/// <summary>
		/// Under DataContractSerializer these initializers are skipped on deserialization, so a
		/// record read from input holds only the values present in that input.
		/// </summary>
		string firstName = "John";
		string lastName = "Smith";
		string middleName = "M";
		string emailAddress = "applicant@mail.example";

		/// <summary>
		/// Both default arrays hold three entries. Each setter replaces its array on its own, so
		/// nothing keeps the two lengths equal.
		/// </summary>
		string[] allDiagnosis = new string[] { "901.1", "904.23", "111.23"  };
		string[] allDiagnosisDescription = new string[] { "Hangnail", "Bad cough", "Upset tummy" };

		string lastProcedure = "eye lid lift";
		string[] allProcedures = new string[] { "eye lid lift", "tummy tuck" };

		/// <summary>
		/// Both dates are computed at construction: lastSeen is 91 days and patientSince is 542
		/// days before creation, so patientSince falls 451 days before lastSeen.
		/// </summary>
		DateTime lastSeen = DateTime.Now.Subtract(TimeSpan.FromDays(91));
		DateTime patientSince = DateTime.Now.Subtract(TimeSpan.FromDays(542));

		string primaryInsurance = "Bayarea Wide Group";
		/// <summary>
		/// The two flags are independent, so nothing prevents both being true or both false.
		/// </summary>
		bool primaryInsuranceIsMedicare = false;
		bool primaryInsuranceIsMedicaid = true;

		string ssn = "000-21-4433";
		string mrn = "000011220";

		/// <summary>
		/// Each record gets its own new Provider and Medication instances, so records share them
		/// only if a setter assigns a shared object.
		/// </summary>
		Provider primaryCareProvider = new Provider { FirstName = "Fred", LastName = "Jones", ProviderIds = new string[] { "11001", "12333" }, Specialties = new string[] { "Eye", "Heart", "Aromatheropy" } };
		Medication[] allMedications = new Medication[] { new Medication { Dose = 100, DoseType = "Oral", Name = "Advil" }, new Medication { Dose = 100, DoseType = "Under Skin", Name = "Ointment" } };

		
		/// <summary>
		/// Four payments of 100 each, dated 30, 61, 87 and 112 days before construction, total 400.
		/// The AccountBalance fields hold separate values and are not computed from these entries.
		/// </summary>
		PaymentHistory[] paymentHistory = new PaymentHistory[]
		{
			new PaymentHistory { Amount = 100, Explanation = "On Account", When = DateTime.Now.Subtract(TimeSpan.FromDays(30)) },
			new PaymentHistory { Amount = 100, Explanation = "On Account", When = DateTime.Now.Subtract(TimeSpan.FromDays(61)) },
			new PaymentHistory { Amount = 100, Explanation = "On Account", When = DateTime.Now.Subtract(TimeSpan.FromDays(87)) },
			new PaymentHistory { Amount = 100, Explanation = "On Account", When = DateTime.Now.Subtract(TimeSpan.FromDays(112)) }
		};

		string primaryDiagnosis = "991.4";
		string primaryProcedure = "1001";

		string primaryDiagnosisName = "Something is wrong";
		string primaryProcedureName = "Fix it";

		[DataMember]
		public string FirstName
		{
			get { return firstName; }
			set { firstName = value; }
		}

		[DataMember]
		public string LastName
		{
			get { return lastName; }
			set { lastName = value; }
		}

		[DataMember]
		public string MiddleName
		{
			get { return middleName; }
			set { middleName = value; }
		}

		[DataMember]
		public string EmailAddress
		{
			get { return emailAddress; }
			set { emailAddress = value; }
		}

		/// <summary>
		/// Because no Name is given, these serialize as AllDiagnosis1 and AllDiagnosisDescription1,
		/// so renaming the properties changes the serialized element names.
		/// </summary>
		[DataMember]
		public string[] AllDiagnosis1
		{
			get { return allDiagnosis; }
			set { allDiagnosis = value; }
		}

		[DataMember]
		public string[] AllDiagnosisDescription1
		{
			get { return allDiagnosisDescription; }
			set { allDiagnosisDescription = value; }
		}

		[DataMember]
		public string PrimaryDiagnosis
		{
			get { return primaryDiagnosis; }
			set { primaryDiagnosis = value; }
		}

		[DataMember]
		public string PrimaryProcedure
		{
			get { return primaryProcedure; }
			set { primaryProcedure = value; }
		}

		[DataMember]
		public string PrimaryDiagnosisName
		{
			get { return primaryDiagnosisName; }
			set { primaryDiagnosisName = value; }
		}

		[DataMember]
		public string PrimaryProcedureName
		{
			get { return primaryProcedureName; }
			set { primaryProcedureName = value; }
		}

		[DataMember]
		public string LastProcedure
		{
			get { return lastProcedure; }
			set { lastProcedure = value; }
		}

		[DataMember]
		public string[] AllProcedures
		{
			get { return allProcedures; }
			set { allProcedures = value; }
		}

		[DataMember]
		public DateTime LastSeen
		{
			get { return lastSeen; }
			set { lastSeen = value; }
		}

		[DataMember]
		public DateTime PatientSince
		{
			get { return patientSince; }
			set { patientSince = value; }
		}

		[DataMember]
		public string PrimaryInsurance
		{
			get { return primaryInsurance; }
			set { primaryInsurance = value; }
		}

		[DataMember]
		public bool PrimaryInsuranceIsMedicare
		{
			get { return primaryInsuranceIsMedicare; }
			set { primaryInsuranceIsMedicare = value; }
		}

		[DataMember]
		public bool PrimaryInsuranceIsMedicaid
		{
			get { return primaryInsuranceIsMedicaid; }
			set { primaryInsuranceIsMedicaid = value; }
		}

		[DataMember]
		public string Ssn
		{
			get { return ssn; }
			set { ssn = value; }
		}

		[DataMember]
		public string Mrn
		{
			get { return mrn; }
			set { mrn = value; }
		}

		[DataMember]
		public Medication[] AllMedicationsData
		{
			get { return allMedications; }
			set { allMedications = value; }
		}

		[DataMember]
		public PaymentHistory[] PaymentHistoryData
		{
			get { return paymentHistory; }
			set { paymentHistory = value; }
		}

		[DataMember]
		public int AccountBalanceCurrent
		{
			get { return accountBalanceCurrent; }
			set { accountBalanceCurrent = value; }
		}

		[DataMember]
		public int AccountBalance30
		{
			get { return accountBalance30; }
			set { accountBalance30 = value; }
		}

		[DataMember]
		public int AccountBalance60
		{
			get { return accountBalance60; }
			set { accountBalance60 = value; }
		}

		[DataMember]
		public int AccountBalance90
		{
			get { return accountBalance90; }
			set { accountBalance90 = value; }
		}

		[DataMember]
		public Provider PrimaryCareProvider
		{
			get { return primaryCareProvider; }
			set { primaryCareProvider = value; }
		}

		/// <summary>
		/// These fields can come after the properties that use them because every field initializer
		/// runs before any constructor or property call. allProvidersSeen has no initializer and
		/// stays null until it is set.
		/// </summary>
		Provider[] allProvidersSeen;
		int accountBalanceCurrent = 4500;
		int accountBalance30 = 5200;
		int accountBalance60 = 5900;
		int accountBalance90 = 1252;

		[DataMember]
		public Provider[] AllProvidersSeen
		{
			get { return allProvidersSeen; }
			set { allProvidersSeen = value; }
		}
	}

	/// <summary>
	/// With no initializers, Name and DoseType start as null and Dose starts at 0 unless the
	/// creator sets them, as the record's initializer does.
	/// </summary>
	[DataContract]
	public class Medication
	{
		string name;
		int dose;
		string doseType;

		[DataMember]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[DataMember]
		public int Dose
		{
			get { return dose; }
			set { dose = value; }
		}

		[DataMember]
		public string DoseType
		{
			get { return doseType; }
			set { doseType = value; }
		}
	}

	/// <summary>
	/// Amount is an int, so payments hold only whole numbers. When reads as DateTime.MinValue if it
	/// is never set.
	/// </summary>
	[DataContract]
	public class PaymentHistory
	{
		DateTime when;
		int amount;
		string explanation;

		[DataMember]
		public DateTime When
		{
			get { return when; }
			set { when = value; }
		}

		[DataMember]
		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		[DataMember]
		public string Explanation
		{
			get { return explanation; }
			set { explanation = value; }
		}
	}

	/// <summary>
	/// Provider stores its two arrays by reference. Without initializer values, ProviderIds and
	/// Specialties are null and serialize as nil.
	/// </summary>
	[DataContract]
	public class Provider
	{
		string[] providerIds;
		string[] specialties;
		string firstName;
		string lastName;

		[DataMember]
		public string[] ProviderIds
		{
			get { return providerIds; }
			set { providerIds = value; }
		}

		[DataMember]
		public string[] Specialties
		{
			get { return specialties; }
			set { specialties = value; }
		}
		
		[DataMember]
		public string FirstName
		{
			get { return firstName; }
			set { firstName = value; }
		}

		[DataMember]
		public string LastName
		{
			get { return lastName; }
			set { lastName = value; }
		}
	}
}
