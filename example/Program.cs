/*
 * Runs the address book end to end: saves three contacts, lists the book sorted, finds contacts by
 * regex on email and display name, edits one, deletes one and lists again. Each new AddressBook
 * reads fresh Contact objects from the shared store, so later reads show earlier saves and
 * deletes.
 */
using System;
using WAB;

class Program
{
	static void List (string heading)
	{
		// A fresh read on each call makes the listing show the store as it is now.
		ContactCollection contacts = new AddressBook().Contacts;
		contacts.Sort();
		Console.WriteLine (heading);
		foreach (Contact c in contacts)
		{
			Console.WriteLine ("  " + c.FirstName + " | " + c.DisplayName + " | " + string.Join (", ", EmailsOf (c)));
		}
	}

	static string[] EmailsOf (Contact c)
	{
		string[] a = new string[c.EmailAddresses.Count];
		int i;
		for (i = 0; i < a.Length; i++)
		{
			a[i] = c.EmailAddresses[i];
		}
		return a;
	}

	static void Main()
	{
		Contact zoe = new Contact ("Zoe", "Hart", "Zoe@Example.com");
		Contact ann = new Contact ("Ann", "Lee", "ann@example.com");
		Contact bob = new Contact();
		bob.FirstName = "Bob";
		bob.MiddleName = "J";
		bob.Surname = "Stone";
		bob.EmailAddresses.Add ("bob@work.example");
		bob.EmailAddresses.Add ("bob@home.example");
		Console.WriteLine ("Save Zoe: " + zoe.Save() + ", Ann: " + ann.Save() + ", Bob: " + bob.Save());
		List ("Sorted by first name:");

		ContactCollection book = new AddressBook().Contacts;
		Contact byEmail = book.FindByEmail ("^bob@home");
		Console.WriteLine ("FindByEmail ^bob@home: " + byEmail.DisplayName);
		Contact byName = book.FindByDisplayName ("^ann lee$");
		Console.WriteLine ("FindByDisplayName ^ann lee$: " + byName.DisplayName);
		Console.WriteLine ("FindByEmail nobody@: " + (book.FindByEmail ("nobody@") == null ? "null" : "found"));

		// Save finds Ann's entry through the display name and email cached when she was read, so
		// renaming her here does not lose it.
		byName.DisplayName = "Ann Lee-Park";
		byName.Surname = "Lee-Park";
		Console.WriteLine ("Save edited Ann: " + byName.Save());
		Contact zoeRead = book.FindByDisplayName ("^zoe");
		Console.WriteLine ("Delete Zoe: " + zoeRead.Delete());
		// The second Delete finds no entry and returns false. Save then fails too, because Zoe is
		// neither new nor findable.
		Console.WriteLine ("Delete Zoe again: " + zoeRead.Delete());
		Console.WriteLine ("Save deleted Zoe: " + zoeRead.Save());
		List ("After edit and delete:");
	}
}
