/*
 * Serializes a default CreditApplication and a default PatientMedicalRecord with
 * DataContractSerializer, prints each as indented XML, then deserializes the same bytes and prints
 * a few fields of the copy.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using TryItNow;

class Program
{
	static void Main()
	{
		CreditApplication application = WriteAndReadBack(new CreditApplication());
		Console.WriteLine("Read back: {0} {1}, {2} documents", application.FirstName, application.LastName, application.Documents.Length);

		PatientMedicalRecord record = WriteAndReadBack(new PatientMedicalRecord());
		Console.WriteLine("Read back: {0} {1}, {2} medications", record.FirstName, record.LastName, record.AllMedicationsData.Length);
	}

	// Writes the record as XML to standard output, then reads a copy back from the same XML.
	static T WriteAndReadBack<T>(T original)
	{
		DataContractSerializer serializer = new DataContractSerializer(typeof(T));
		MemoryStream stream = new MemoryStream();
		// UTF8Encoding(false) leaves out the byte-order mark, so the decoded text starts with the
		// XML itself. Disposing the writer flushes it before the stream is read.
		using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
		{
			serializer.WriteObject(writer, original);
		}
		Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));
		// Rewinds so that ReadObject starts at the first written byte.
		stream.Position = 0;
		return (T)serializer.ReadObject(stream);
	}
}
