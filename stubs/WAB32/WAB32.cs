// Stand-in for wab32.dll, the Windows Address Book, which this machine lacks.
// It holds one personal address book in memory while the process runs, in the names of WAB's
// object model, with only the members that the WAB library calls. No persistence, no type checks.
using System;
using System.Collections;

namespace WAB32
{
	public class WABObject
	{
		private static ABContainer pab = new ABContainer();

		public static WABObject WABOpen()
		{
			WABObject w = new WABObject();
			return w;
		}

		public ABContainer GetPAB()
		{
			ABContainer c = pab;
			return c;
		}
	}

	public class ABContainer
	{
		internal ArrayList entries = new ArrayList();

		public MailUser[] GetContentsTable()
		{
			MailUser[] t = (MailUser[])entries.ToArray (typeof(MailUser));
			return t;
		}

		public MailUser CreateEntry()
		{
			MailUser u = new MailUser (this);
			return u;
		}

		public void DeleteEntries (MailUser entry)
		{
			entries.Remove (entry);
		}
	}

	public class MailUser
	{
		public const uint PR_DISPLAY_NAME = 0x3001001E;
		public const uint PR_GIVEN_NAME = 0x3A06001E;
		public const uint PR_MIDDLE_NAME = 0x3A44001E;
		public const uint PR_SURNAME = 0x3A11001E;

		private ABContainer container;
		private Hashtable props = new Hashtable();

		internal MailUser (ABContainer owner)
		{
			container = owner;
		}

		public object GetProp (uint tag)
		{
			object v = props[tag];
			return v;
		}

		public void SetProp (uint tag, object value)
		{
			props[tag] = value;
		}

		public void SaveChanges()
		{
			if (string.IsNullOrEmpty (GetProp (PR_DISPLAY_NAME) as string) == true)
			{
				uint[] parts = new uint[] { PR_GIVEN_NAME, PR_MIDDLE_NAME, PR_SURNAME };
				string name = "";
				int i;
				for (i = 0; i < parts.Length; i++)
				{
					string p = GetProp (parts[i]) as string;
					if (string.IsNullOrEmpty (p) == false)
					{
						name = (name + " " + p).Trim();
					}
				}
				SetProp (PR_DISPLAY_NAME, name);
			}
			if (container.entries.Contains (this) == false)
			{
				container.entries.Add (this);
			}
		}
	}
}
