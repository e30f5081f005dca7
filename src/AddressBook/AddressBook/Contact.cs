/*
 * Models one address book entry as a set of mutable string, date and gender properties, each
 * backed by its own private field and tagged with a numeric WABMapping value. Both constructors
 * mark the contact as new, set gender to Unspecified and give it an empty email list; the
 * three-argument constructor also adds a first address. Contacts order by first name alone. Save
 * and Delete pass the whole instance to SaveContact and DeleteContact and return their result.
 */
using System;
using System.Runtime.InteropServices;

namespace WAB
{
	
	/// <summary>
	/// Unspecified is 0, so a Gender field that is never assigned already reads as Unspecified.
	/// </summary>
	public enum Gender
	{
		Unspecified = 0,
		Male = 1,
		Female = 2
	}	
	
	public partial class Contact : IComparable
	{
		/// <summary>
		/// Both constructors set this to true, and nothing in this class resets it.
		/// </summary>
		internal bool IsNew = false;
		internal string CachedPrimaryEmail;
		internal string CachedDisplayName;
		
		private string m_fname;
		private string m_sname;
		/// <summary>
		/// Both constructors create this list, so a new contact starts with an empty email list
		/// rather than null.
		/// </summary>
		private EmailAddressCollection m_email;
		private string m_dname;
		private string m_title;
		private string m_nname;
		private string m_mname;
		private string m_cname;
		private string m_hphone;
		private string m_hfax;
		private string m_mobile;
		private string m_bfax;
		private string m_bphone;
		private string m_initials;
		private string m_HomeAddressStreet;
		private string m_HomeAddressStateOrProvince;
		private string m_HomeAddressPostalCode;
		private string m_HomeAddressCountry;
		private string m_HomeAddressCity;
		private string m_PersonalHomePage;
		
		private string m_BusinessAddressStreet;
		private string m_BusinessAddressStateOrProvince;
		private string m_BusinessAddressPostalCode;
		private string m_BusinessAddressCountry;
		private string m_BusinessAddressCity;
		private string m_BusinessHomePage;
		
		private string m_JobTitle;
		private string m_Pager;
		private string m_SpouseName;
		private string m_ChildrensNames;
		private string m_Department;
		private Gender m_Gender;
		/// <summary>
		/// Birthday and WeddingAnniversary hold default(DateTime), that is DateTime.MinValue, until
		/// they are set.
		/// </summary>
		private DateTime m_Birthday;
		private DateTime m_WeddingAnniversary;
		private string m_Notes;
		
		public Contact (string FirstName, string Surname, string Email)
		{
			m_fname = FirstName;
			m_sname = Surname;
			m_email = new EmailAddressCollection();
			m_email.Add (Email);
			IsNew = true;
			m_Gender = Gender.Unspecified;
		}
		
		/// <summary>
		/// Leaves every name, phone and address field null; only the email list, the new flag and
		/// the gender get values.
		/// </summary>
		public Contact ()
		{
			m_email = new EmailAddressCollection();
			IsNew = true;
			m_Gender = Gender.Unspecified;
		}
		
		/// <summary>
		/// Orders contacts by FirstName alone, using culture-sensitive string.Compare, and ignores
		/// surnames. "Ann Lee" and "Ann Bell" therefore compare as 0, and their relative order
		/// after ContactCollection.Sort is not fixed. A null first name sorts before any non-null
		/// one.
		/// </summary>
		public virtual int CompareTo (object obj)
		{
			Contact c = obj as Contact;
			int i = string.Compare (this.m_fname, c.m_fname);
			return i;
		}
		
		/// <summary>
		/// Each property pairs its backing field with a WABMapping attribute carrying a fixed uint.
		/// The attribute only records that number, and these accessors never consult it.
		/// </summary>
		[WABMapping (805568542u)]
		public string Notes
		{
			get
			{
				string q = this.m_Notes;
				return q;
			}
			set
			{
				this.m_Notes = value;
			}
		}
		
		[WABMapping (977338432u)]
		public DateTime WeddingAnniversary
		{
			get
			{
				DateTime q = this.m_WeddingAnniversary;
				return q;
			}
			set
			{
				this.m_WeddingAnniversary = value;
			}
		}
		
		[WABMapping (977403968u)]
		public DateTime Birthday
		{
			get
			{
				DateTime q = this.m_Birthday;
				return q;
			}
			set
			{
				this.m_Birthday = value;
			}
		}

		/// <summary>
		/// The setter stores the value without checking it, so a cast such as (Gender)5 is kept as
		/// it is.
		/// </summary>
		[WABMapping (978124802u)]
		public Gender Gender
		{
			get
			{
				Gender q = this.m_Gender;
				return q;
			}
			set
			{
				this.m_Gender = value;
			}
		}

		[WABMapping (978849822u)]
		public string ChildrensNames
		{
			get
			{
				string q = this.m_ChildrensNames;
				return q;
			}
			set
			{
				this.m_ChildrensNames = value;
			}
		}

		[WABMapping (977797150u)]
		public string SpouseName
		{
			get
			{
				string q = this.m_SpouseName;
				return q;
			}
			set
			{
				this.m_SpouseName = value;
			}
		}

		[WABMapping (975241246u)]
		public string Pager
		{
			get
			{
				string q = this.m_Pager;
				return q;
			}
			set
			{
				this.m_Pager = value;
			}
		}
		
		[WABMapping (977666078u)]
		public string JobTitle
		{
			get
			{
				string q = this.m_JobTitle;
				return q;
			}
			set
			{
				this.m_JobTitle = value;
			}
		}
		
		[WABMapping (978386974u)]
		public string BusinessHomePage
		{
			get
			{
				string q = this.m_BusinessHomePage;
				return q;
			}
			set
			{
				this.m_BusinessHomePage = value;
			}
		}

		[WABMapping (975634462u)]
		public string BusinessAddressCity
		{
			get
			{
				string q = this.m_BusinessAddressCity;
				return q;
			}
			set
			{
				this.m_BusinessAddressCity = value;
			}
		}
		
		[WABMapping (975568926u)]
		public string BusinessAddressCountry
		{
			get
			{
				string q = this.m_BusinessAddressCountry;
				return q;
			}
			set
			{
				this.m_BusinessAddressCountry = value;
			}
		}
		
		[WABMapping (975831070u)]
		public string BusinessAddressPostalCode
		{
			get
			{
				string q = this.m_BusinessAddressPostalCode;
				return q;
			}
			set
			{
				this.m_BusinessAddressPostalCode = value;
			}
		}
		
		[WABMapping (975699998u)]
		public string BusinessAddressStateOrProvince
		{
			get
			{
				string q = this.m_BusinessAddressStateOrProvince;
				return q;
			}
			set
			{
				this.m_BusinessAddressStateOrProvince = value;
			}
		}
		
		[WABMapping (975765534u)]
		public string BusinessAddressStreet
		{
			get
			{
				string q = this.m_BusinessAddressStreet;
				return q;
			}
			set
			{
				this.m_BusinessAddressStreet = value;
			}
		}

		[WABMapping (974651422u)]
		public string Department
		{
			get
			{
				string q = this.m_Department;
				return q;
			}
			set
			{
				this.m_Department = value;
			}
		}

		[WABMapping (978321438u)]
		public string PersonalHomePage
		{
			get
			{
				string q = this.m_PersonalHomePage;
				return q;
			}
			set
			{
				this.m_PersonalHomePage = value;
			}
		}
		
		/// <summary>
		/// Backed by m_hfax. The short field names correspond to the longer property names; for
		/// example, m_bphone backs BusinessPhone.
		/// </summary>
		[WABMapping (975503390u)]
		public string HomeFax
		{
			get
			{
				string q = this.m_hfax;
				return q;
			}
			set
			{
				this.m_hfax = value;
			}
		}
		
		[WABMapping (978911262u)]
		public string HomeAddressCity
		{
			get
			{
				string q = this.m_HomeAddressCity;
				return q;
			}
			set
			{
				this.m_HomeAddressCity = value;
			}
		}
		
		[WABMapping (978976798u)]
		public string HomeAddressCountry
		{
			get
			{
				string q = this.m_HomeAddressCountry;
				return q;
			}
			set
			{
				this.m_HomeAddressCountry = value;
			}
		}
		
		[WABMapping (979042334u)]
		public string HomeAddressPostalCode
		{
			get
			{
				string q = this.m_HomeAddressPostalCode;
				return q;
			}
			set
			{
				this.m_HomeAddressPostalCode = value;
			}
		}
		
		[WABMapping (979107870u)]
		public string HomeAddressStateOrProvince
		{
			get
			{
				string q = this.m_HomeAddressStateOrProvince;
				return q;
			}
			set
			{
				this.m_HomeAddressStateOrProvince = value;
			}
		}
		
		[WABMapping (979173406u)]
		public string HomeAddressStreet
		{
			get
			{
				string q = this.m_HomeAddressStreet;
				return q;
			}
			set
			{
				this.m_HomeAddressStreet = value;
			}
		}
		
		[WABMapping (973733918u)]
		public string Initials
		{
			get
			{
				string q = this.m_initials;
				return q;
			}
			set
			{
				this.m_initials = value;
			}
		}
		
		/// <summary>
		/// FirstName is the only sort key CompareTo uses, so changing it can move the contact on
		/// the next Sort.
		/// </summary>
		[WABMapping (973471774u)]
		public string FirstName
		{
			get
			{
				string q = this.m_fname;
				return q;
			}
			set
			{
				this.m_fname = value;
			}
		}
		
		[WABMapping (974192670u)]
		public string Surname
		{
			get
			{
				string q = this.m_sname;
				return q;
			}
			set
			{
				this.m_sname = value;
			}
		}
		
		/// <summary>
		/// The setter keeps a reference to the caller's collection, so later changes made through
		/// either reference affect the same list. Assigning it does not lowercase or remove
		/// duplicates from the entries already present.
		/// </summary>
		[WABMapping (978784286u)]
		public EmailAddressCollection EmailAddresses
		{
			get
			{
				EmailAddressCollection t = this.m_email;
				return t;
			}
			set
			{
				this.m_email = value;
			}
		}
		
		/// <summary>
		/// Unlike the other properties, this mapping comes from the PR_DISPLAY_NAME constant rather
		/// than a numeric literal.
		/// </summary>
		[WABMapping (PR_DISPLAY_NAME)]
		public string DisplayName
		{
			get
			{
				string t = this.m_dname;
				return t;
			}
			set
			{
				this.m_dname = value;
			}
		}
		
		[WABMapping (974585886u)]
		public string Title
		{
			get
			{
				string t = this.m_title;
				return t;
			}
			set
			{
				this.m_title = value;
			}
		}
		
		[WABMapping (978255902u)]
		public string NickName
		{
			get
			{
				string t = this.m_nname;
				return t;
			}
			set
			{
				this.m_nname = value;
			}
		}
		
		[WABMapping (977535006u)]
		public string MiddleName
		{
			get
			{
				string t = this.m_mname;
				return t;
			}
			set
			{
				this.m_mname = value;
			}
		}
		
		[WABMapping (974520350u)]
		public string CompanyName
		{
			get
			{
				string t = this.m_cname;
				return t;
			}
			set
			{
				this.m_cname = value;
			}
		}
		
		[WABMapping (973668382u)]
		public string HomePhone
		{
			get
			{
				string t = this.m_hphone;
				return t;
			}
			set
			{
				this.m_hphone = value;
			}
		}
		
		[WABMapping (974913566u)]
		public string Mobile
		{
			get
			{
				string t = this.m_mobile;
				return t;
			}
			set
			{
				this.m_mobile = value;
			}
		}
		
		[WABMapping (975437854u)]
		public string BusinessFax
		{
			get
			{
				string t = this.m_bfax;
				return t;
			}
			set
			{
				this.m_bfax = value;
			}
		}
		
		[WABMapping (973602846u)]
		public string BusinessPhone
		{
			get
			{
				string t = this.m_bphone;
				return t;
			}
			set
			{
				this.m_bphone = value;
			}
		}
		
		/// <summary>
		/// Returns SaveContact's bool result, marshalled as a single byte for unmanaged callers.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public bool Save()
		{
			bool q = SaveContact (this);
			return q;
		}
		
		/// <summary>
		/// Like Save, passes this instance on and returns the result as a one-byte bool. This
		/// method does not clear the object's own fields.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public bool Delete()
		{
			bool q = DeleteContact (this);
			return q;
		}
		
	}
}
