/*
 * Tests the address book against the one store the process shares. Each test saves contacts under
 * its own names and addresses and checks them through a fresh AddressBook read, so no test relies
 * on an empty book. The tests cover the full field round trip, display-name fill-in, editing in
 * place, deletion, case-insensitive regex lookups, sorting and the ICollection members, and the
 * email list's case folding.
 */
using System;
using System.Collections;
using WAB;
using Xunit;

public class AddressBookTests
{
	/// <summary>
	/// Counts contacts whose first address equals email exactly. Addresses are stored lower-cased,
	/// so callers pass lower case. A count of 1 shows that saving added no second entry.
	/// </summary>
	static int CountByEmail (string email)
	{
		int n = 0;
		foreach (Contact c in new AddressBook().Contacts)
		{
			if (c.EmailAddresses.Count > 0 && c.EmailAddresses[0] == email)
			{
				n++;
			}
		}
		return n;
	}

	[Fact]
	public void ReadingTheBookGivesEveryMappedField()
	{
		Contact c = new Contact();
		c.FirstName = "Reada";
		c.Surname = "Fields";
		c.HomePhone = "555-1";
		c.BusinessAddressCity = "Leeds";
		c.Notes = "a note";
		c.Birthday = new DateTime (1980, 2, 3);
		c.Gender = Gender.Female;
		c.EmailAddresses.Add ("reada@one.example");
		c.EmailAddresses.Add ("reada@two.example");
		Assert.True (c.Save());

		// The pattern is a regex, so the dot is escaped. The contact comes from a fresh read, so
		// each assertion checks what the store held.
		Contact r = new AddressBook().Contacts.FindByEmail ("^reada@one\\.example$");
		Assert.Equal ("Reada Fields", r.DisplayName);
		Assert.Equal ("Fields", r.Surname);
		Assert.Equal ("555-1", r.HomePhone);
		Assert.Equal ("Leeds", r.BusinessAddressCity);
		Assert.Equal ("a note", r.Notes);
		Assert.Equal (new DateTime (1980, 2, 3), r.Birthday);
		Assert.Equal (Gender.Female, r.Gender);
		Assert.Equal (2, r.EmailAddresses.Count);
		Assert.Equal ("reada@two.example", r.EmailAddresses[1]);
	}

	[Fact]
	public void AddingAContactMakesItsDisplayName()
	{
		Contact c = new Contact ("Addy", "New", "Addy@New.example");
		Assert.True (c.Save());
		Assert.Equal ("Addy New", c.DisplayName);
		Assert.Equal (1, CountByEmail ("addy@new.example"));
	}

	[Fact]
	public void EditingWritesOverTheSameEntry()
	{
		Assert.True (new Contact ("Eddie", "Old", "eddie@edit.example").Save());
		Contact r = new AddressBook().Contacts.FindByDisplayName ("^Eddie Old$");
		r.DisplayName = "Eddie Renamed";
		r.Mobile = "555-9";
		Assert.True (r.Save());
		// The second Save finds the entry through the name the first one cached, "Eddie Renamed".
		// The count of 1 below shows neither save added an entry.
		Assert.True (r.Save());

		ContactCollection book = new AddressBook().Contacts;
		Assert.Null (book.FindByDisplayName ("^Eddie Old$"));
		Assert.Equal ("555-9", book.FindByDisplayName ("^Eddie Renamed$").Mobile);
		Assert.Equal (1, CountByEmail ("eddie@edit.example"));
	}

	[Fact]
	public void DeletingRemovesTheEntryOnce()
	{
		Assert.True (new Contact ("Dee", "Gone", "dee@gone.example").Save());
		Contact r = new AddressBook().Contacts.FindByEmail ("dee@gone");
		Assert.True (r.Delete());
		Assert.Null (new AddressBook().Contacts.FindByEmail ("dee@gone"));
		// Once deleted, the contact is neither new nor findable, so Delete and Save both return
		// false.
		Assert.False (r.Delete());
		Assert.False (r.Save());
	}

	[Fact]
	public void FindByEmailMatchesAnyAddressInAnyCase()
	{
		Contact c = new Contact ("Fenna", "Mail", "fenna@first.example");
		c.EmailAddresses.Add ("fenna@second.example");
		Assert.True (c.Save());
		ContactCollection book = new AddressBook().Contacts;
		// An upper-case pattern finds the second address, so any address in any case can match.
		Assert.Equal ("Fenna Mail", book.FindByEmail ("^FENNA@SECOND").DisplayName);
		Assert.Null (book.FindByEmail ("nobody@nowhere\\.example"));
	}

	[Fact]
	public void FindByDisplayNameIgnoresCase()
	{
		Assert.True (new Contact ("Dana", "Display", "dana@display.example").Save());
		ContactCollection book = new AddressBook().Contacts;
		Assert.Equal ("dana@display.example", book.FindByDisplayName ("^dana DISPLAY$").EmailAddresses[0]);
		Assert.Null (book.FindByDisplayName ("^No Such Name$"));
	}

	[Fact]
	public void SortEnumerateCountAndCopyTo()
	{
		Assert.True (new Contact ("Zed", "Sort", "zed@sort.example").Save());
		Assert.True (new Contact ("Abe", "Sort", "abe@sort.example").Save());
		// Under string.Compare, which the ordering check below uses, a null first name comes
		// before any other.
		Assert.True (new Contact (null, "Nofirst", "nofirst@sort.example").Save());
		ContactCollection book = new AddressBook().Contacts;
		book.Sort();

		ArrayList seen = new ArrayList();
		foreach (Contact c in book)
		{
			seen.Add (c);
		}
		ICollection col = book;
		Contact[] copy = new Contact[col.Count + 1];
		// Copying from index 1 leaves copy[0] null, so seen[i] lines up with copy[i + 1].
		col.CopyTo (copy, 1);
		Assert.Equal (seen.Count, col.Count);
		for (int i = 1; i < seen.Count; i++)
		{
			Assert.True (string.Compare (((Contact)seen[i - 1]).FirstName, ((Contact)seen[i]).FirstName) <= 0);
			Assert.Same (seen[i], copy[i + 1]);
		}
		Assert.True (seen.IndexOf (book.FindByEmail ("^abe@sort")) < seen.IndexOf (book.FindByEmail ("^zed@sort")));
	}

	[Fact]
	public void EmailListIsLowerCasedWithoutRepeats()
	{
		EmailAddressCollection list = new EmailAddressCollection();
		list.Add ("Ann@Example.com");
		// This differs from the first address only in case, so it is not added again. Count stays
		// 2 and index 0 holds the lower-cased form.
		list.Add ("ann@example.COM");
		list.Add ("b@example.com");
		Assert.Equal (2, list.Count);
		Assert.Equal ("ann@example.com", list[0]);
		// Remove also ignores case, and the remaining address moves up to index 0.
		list.Remove ("Ann@Example.com");
		Assert.Equal ("b@example.com", list[0]);
		list.Clear();
		Assert.Equal (0, list.Count);
	}
}
