/*
 * Exposes contacts through a property that calls GetContacts afresh on every read.
 */
namespace WAB
{
	public partial class AddressBook
	{
		
		public AddressBook()
		{
			
		}
		
		public ContactCollection Contacts
		{
			get
			{
				
				ContactCollection d = GetContacts();
				return d;
			}
		}			
	}
}
