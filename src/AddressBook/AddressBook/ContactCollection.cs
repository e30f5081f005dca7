/*
 * Holds contacts in an ArrayList that only this assembly can add to and sorts them through
 * Contact.CompareTo. It finds the first contact whose email or display name matches a
 * case-insensitive regex. Enumeration walks the live list through the nested Enumerator.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace WAB
{
	

	public class ContactCollection : ICollection
	{
		ArrayList col;
		public ContactCollection()
		{
			col = new ArrayList();
		}
		
		public virtual IEnumerator GetEnumerator()
		{
			Enumerator e = new Enumerator(this.col);
			return e;
		}
		
		public void Sort()
		{
			col.Sort();
		}
		
		
		public Contact FindByEmail (string regex)
	    {
			int ti;
			int ci;
			Contact t = null;
			
			Regex r = new Regex (regex, RegexOptions.IgnoreCase);

			for (ti = 0; ti < col.Count; ti++)
			{
				t = col[ti] as Contact;
				
				for (ci = 0; ci < t.EmailAddresses.Count; ci++)
				{
					if (r.IsMatch (t.EmailAddresses[ci]) == true)
					{
						return t;
					}
				}
				
			}
			
			return null;
	    }
		
		/// <summary>
		/// Runs the same search over DisplayName only. An unanchored pattern such as "an" matches
		/// both "Ann" and "Dana".
		/// </summary>
		public Contact FindByDisplayName (string regex)
	    {
			int ti;
			Contact t = null;
			
			Regex r = new Regex (regex, RegexOptions.IgnoreCase);

			for (ti = 0; ti < col.Count; ti++)
			{
				t = col[ti] as Contact;
				
				if (r.IsMatch (t.DisplayName) == true)
						{
							return t;
						}
				
			}
			
			return null;
	    }		
		
		/// <summary>
		/// Writes the contacts one after another, starting at index, so the target array needs room
		/// for all of them.
		/// </summary>
		void ICollection.CopyTo (Array myArr, int index)
		{
			
			int c = 0;
		
			for (c = 0; c < col.Count; c++)
			{
				myArr.SetValue (col[c], index);
				index += 1;
			}
		}
		
		bool ICollection.IsSynchronized
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get
			{
				bool bo = false;
				return bo;
			}
		}
		
		object ICollection.SyncRoot
		{
			get
			{
				ContactCollection c = this;
				return c;
			}
		}
		
		int ICollection.Count
		{
			get
			{
				int i = col.Count;
				return i;
			}
		}
		
		internal void Add (Contact contact)
		{
			col.Add (contact);
		}
		
		
		public class Enumerator : IEnumerator   
		{
			ArrayList contacts;
			int Cursor;

			/// <summary>
			/// Keeps a reference to the collection's own list, not a copy.
			/// </summary>
			public Enumerator (ArrayList contacts)   
			{
				this.contacts = contacts;
				Cursor = -1;
			}
			
			public virtual void Reset()   
			{
				Cursor = -1;
			}

			/// <summary>
			/// Cursor stops at Count, so with two contacts successive calls return true, true,
			/// false, and then false again.
			/// </summary>
			[return:MarshalAs(UnmanagedType.U1)]
			public virtual bool MoveNext()   
			{
				if (Cursor < contacts.Count)
				{
					Cursor++;
				}
				
				bool b = Cursor != contacts.Count;
				return b;
			}

			public virtual object Current   
			{
				get
				{
					if (Cursor < 0 || Cursor == contacts.Count)
					{
						throw new InvalidOperationException();
					}
	
					object o =  contacts[Cursor];
	
					return o;
				}
			}
			
		}		
		
	}
}
