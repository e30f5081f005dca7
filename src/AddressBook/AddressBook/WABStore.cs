/*
 * Copies Contact objects to and from address-book entries by reflection. Each public Contact
 * property with a WABMappingAttribute maps to the entry property named by its tag. ReadEntry fills
 * a contact and caches the entry's display name and primary email. SaveContact and DeleteContact
 * use that cached pair to find an existing entry again.
 */
using System;
using System.Reflection;
using WAB32;

namespace WAB
{
	public partial class AddressBook
	{
		private ContactCollection GetContacts()
		{
			ContactCollection d = new ContactCollection();
			MailUser[] entries = WABObject.WABOpen().GetPAB().GetContentsTable();
			int i;

			for (i = 0; i < entries.Length; i++)
			{
				Contact c = new Contact();
				// Each entry becomes a new Contact, so contacts from an earlier read are not
				// shared with this collection.
				Contact.ReadEntry (c, entries[i]);
				d.Add (c);
			}
			return d;
		}
	}

	public partial class Contact
	{
		private const uint PR_DISPLAY_NAME = 0x3001001E;
		private const uint PR_EMAIL_ADDRESS = 0x3003001E;

		private static WABMappingAttribute MappingOf (PropertyInfo p)
		{
			WABMappingAttribute m = Attribute.GetCustomAttribute (p, typeof(WABMappingAttribute)) as WABMappingAttribute;
			return m;
		}

		internal static void ReadEntry (Contact c, MailUser entry)
		{
			PropertyInfo[] props = typeof(Contact).GetProperties();
			int i;
			int e;

			for (i = 0; i < props.Length; i++)
			{
				WABMappingAttribute m = MappingOf (props[i]);
				if (m == null)
				{
					continue;
				}
				object v = entry.GetProp (m.mapping);
				string[] list = v as string[];
				if (list != null)
				{
					// Clearing first makes the list match the entry exactly when a saved contact
					// is read again, so a removed address does not linger.
					c.EmailAddresses.Clear();
					for (e = 0; e < list.Length; e++)
					{
						c.EmailAddresses.Add (list[e]);
					}
				}
				else if (v != null)
				{
					// A null entry value is skipped, which leaves the property's current value in
					// place.
					props[i].SetValue (c, v, null);
				}
			}
			c.IsNew = false;
			// FindEntry matches on this cached pair. Refreshing it here lets a contact whose
			// DisplayName was just changed be saved again.
			c.CachedDisplayName = entry.GetProp (PR_DISPLAY_NAME) as string;
			c.CachedPrimaryEmail = entry.GetProp (PR_EMAIL_ADDRESS) as string;
		}

		private static MailUser FindEntry (ABContainer pab, Contact c)
		{
			MailUser[] entries = pab.GetContentsTable();
			MailUser found = null;
			int i;

			for (i = 0; i < entries.Length && found == null; i++)
			{
				// Both values must be equal by ordinal comparison, and two nulls count as equal.
				// The first such entry wins.
				if (string.Equals (entries[i].GetProp (PR_DISPLAY_NAME) as string, c.CachedDisplayName) == true
					&& string.Equals (entries[i].GetProp (PR_EMAIL_ADDRESS) as string, c.CachedPrimaryEmail) == true)
				{
					found = entries[i];
				}
			}
			return found;
		}

		private static bool SaveContact (Contact c)
		{
			ABContainer pab = WABObject.WABOpen().GetPAB();
			MailUser entry = null;
			if (c.IsNew == true)
			{
				entry = pab.CreateEntry();
			}
			else
			{
				entry = FindEntry (pab, c);
			}
			// For a contact that was read earlier, null means its entry is gone, for example after
			// Delete, so nothing is written.
			if (entry == null)
			{
				bool gone = false;
				return gone;
			}

			PropertyInfo[] props = typeof(Contact).GetProperties();
			int i;
			int e;

			for (i = 0; i < props.Length; i++)
			{
				WABMappingAttribute m = MappingOf (props[i]);
				if (m == null)
				{
					continue;
				}
				object v = props[i].GetValue (c, null);
				EmailAddressCollection list = v as EmailAddressCollection;
				if (list != null)
				{
					string[] a = new string[list.Count];
					for (e = 0; e < list.Count; e++)
					{
						a[e] = list[e];
					}
					v = a;
					// The first address, or null when the list is empty, also becomes the entry's
					// primary email, which FindEntry later compares.
					entry.SetProp (PR_EMAIL_ADDRESS, a.Length > 0 ? a[0] : null);
				}
				// Null property values are written too, which clears the entry's value.
				entry.SetProp (m.mapping, v);
			}
			entry.SaveChanges();
			// Rereading picks up values that SaveChanges set, such as a display name filled in
			// from the name parts ("Addy" and "New" give "Addy New"). It also refreshes the cache
			// for the next Save or Delete.
			ReadEntry (c, entry);
			bool q = true;
			return q;
		}

		private static bool DeleteContact (Contact c)
		{
			ABContainer pab = WABObject.WABOpen().GetPAB();
			MailUser entry = FindEntry (pab, c);
			bool q = false;
			if (entry != null)
			{
				pab.DeleteEntries (entry);
				q = true;
			}
			return q;
		}
	}
}
