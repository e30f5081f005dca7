using System;
using System.Collections;

namespace WAB
{
	public class EmailAddressCollection
	{
		ArrayList col;
		public EmailAddressCollection ()
		{
			col = new ArrayList();
		}
		
		public int Count
		{
			get
			{
				int i = col.Count;
				return i;
			}
		}
		
		[System.Runtime.CompilerServices.IndexerName("Addresses")]
		public string this[int index]
		{
			get
			{
				string s = col[index].ToString();
				return s;
			}
			// Stores the value as given, skipping the lowercasing and duplicate check that Add
			// performs.
			set
			{
				col[index] = value;
			}
		}

		public void Add(string email)
		{
			if (col.Contains(email.ToLower()) == false)
			{
				col.Add (email.ToLower());
			}
		}
		
		public void Clear()
		{
			col.Clear();
		}
		
		public void Remove(string email)
		{
			col.Remove(email.ToLower());
		}
		
	}
}
