/*
 * Defines a credit application and the documents attached to it as data contracts: each public
 * property is marked [DataMember] and simply gets or sets a private field. Most of the
 * application's fields get default values from initializers when an instance is constructed.
 * Serializing an application also serializes its LoanDocumentation array, with each document
 * nested inside it.
 */
using System;
using System.Runtime.Serialization;

namespace TryItNow
{
	/// <summary>
	/// Only members tagged [DataMember] are part of the contract, and each is named after its
	/// property, so renaming a property renames its serialized element. With no Order given,
	/// DataContractSerializer writes the members alphabetically.
	/// </summary>
	[DataContract]
	public class CreditApplication
	{
		/// <summary>
		/// Under DataContractSerializer, deserializing does not run field initializers, so a member
		/// missing from the input comes back null or zero rather than these defaults.
		/// </summary>
		string firstName = "John";
		string lastName = "Smith";
		string middleName = "M";

		/// <summary>
		/// With no initializer, addressLine2 and workAddressLine2 start as null and serialize as
		/// nil elements.
		/// </summary>
		string addressLine2;

		string workAddressLine2;

		string emailAddress = "applicant@mail.example";

		/// <summary>
		/// With no initializer, DateOfBirth reads as DateTime.MinValue until it is set.
		/// </summary>
		DateTime dateOfBirth;
		int incomeLevel = 50000;
		int yearsAtJob = 4;
		string addressLine1 = "100 Main Street";
		string city = "Newark";
		string state = "RI";
		string zip = "02201";
		string employerName = "Acme Insurance";
		string workAddressLine1 = "200 Main Street";
		string workCity = "Bristol";
		string workState = "RI";
		string workZip = "02211";
		string reasonForLoan = "New Boat";
		bool currentlyEmployed = true;
		bool hasBankrupcyInLast10Years = true;
		int currentCreditScore = 560;

		/// <summary>
		/// Each date is computed from DateTime.Now as the instance is built, so the documents are
		/// 400, 800, 370 and 200 days older than the object. For example, an object built at noon
		/// has a first credit report dated noon 400 days earlier. Two entries share the Type
		/// "Credit Report", and nothing removes duplicates.
		/// </summary>
		LoanDocumentation[] documents = new LoanDocumentation[]
		{
			new LoanDocumentation { Type = "Credit Report", DateOfDocument = DateTime.Now.Subtract(TimeSpan.FromDays(400)) },
			new LoanDocumentation { Type = "Credit Report", DateOfDocument = DateTime.Now.Subtract(TimeSpan.FromDays(800)) },
			new LoanDocumentation { Type = "Pay Slip", DateOfDocument = DateTime.Now.Subtract(TimeSpan.FromDays(370)) },
			new LoanDocumentation { Type = "Reference Letter", DateOfDocument = DateTime.Now.Subtract(TimeSpan.FromDays(200)) }
		};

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
		public DateTime DateOfBirth
		{
			get { return dateOfBirth; }
			set { dateOfBirth = value; }
		}

		[DataMember]
		public int IncomeLevel
		{
			get { return incomeLevel; }
			set { incomeLevel = value; }
		}

		[DataMember]
		public int YearsAtJob
		{
			get { return yearsAtJob; }
			set { yearsAtJob = value; }
		}

		[DataMember]
		public string AddressLine1
		{
			get { return addressLine1; }
			set { addressLine1 = value; }
		}

		[DataMember]
		public string AddressLine2
		{
			get { return addressLine2; }
			set { addressLine2 = value; }
		}

		[DataMember]
		public string City
		{
			get { return city; }
			set { city = value; }
		}

		[DataMember]
		public string State
		{
			get { return state; }
			set { state = value; }
		}

		[DataMember]
		public string Zip
		{
			get { return zip; }
			set { zip = value; }
		}

		[DataMember]
		public string EmployerName
		{
			get { return employerName; }
			set { employerName = value; }
		}

		[DataMember]
		public string WorkAddressLine1
		{
			get { return workAddressLine1; }
			set { workAddressLine1 = value; }
		}

		[DataMember]
		public string WorkAddressLine2
		{
			get { return workAddressLine2; }
			set { workAddressLine2 = value; }
		}

		[DataMember]
		public string WorkCity
		{
			get { return workCity; }
			set { workCity = value; }
		}

		[DataMember]
		public string WorkState
		{
			get { return workState; }
			set { workState = value; }
		}

		[DataMember]
		public string WorkZip
		{
			get { return workZip; }
			set { workZip = value; }
		}

		[DataMember]
		public string ReasonForLoan
		{
			get { return reasonForLoan; }
			set { reasonForLoan = value; }
		}

		[DataMember]
		public bool CurrentlyEmployed
		{
			get { return currentlyEmployed; }
			set { currentlyEmployed = value; }
		}

		[DataMember]
		public bool HasBankrupcyInLast10Years
		{
			get { return hasBankrupcyInLast10Years; }
			set { hasBankrupcyInLast10Years = value; }
		}

		[DataMember]
		public int CurrentCreditScore
		{
			get { return currentCreditScore; }
			set { currentCreditScore = value; }
		}

		[DataMember]
		public string EmailAddress
		{
			get { return emailAddress; }
			set { emailAddress = value; }
		}
		
		/// <summary>
		/// The getter returns the stored array itself and the setter keeps the caller's reference,
		/// so changes to either array show up in this object.
		/// </summary>
		[DataMember]
		public LoanDocumentation[] Documents
		{
			get { return documents; }
			set { documents = value; }
		}
	}

	/// <summary>
	/// A new LoanDocumentation has a null Type and a DateOfDocument of DateTime.MinValue until they
	/// are set.
	/// </summary>
	[DataContract]
	public class LoanDocumentation
	{
		string type;
		DateTime dateOfDocument;

		[DataMember]
		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		[DataMember]
		public DateTime DateOfDocument
		{
			get { return dateOfDocument; }
			set { dateOfDocument = value; }
		}
	}
}
