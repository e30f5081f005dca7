/*
 * Attribute that records one uint mapping number on any kind of target.
 */
using System;
namespace WAB
{
	
	[AttributeUsage(AttributeTargets.All)]
	internal class WABMappingAttribute : System.Attribute		
	{
		public uint mapping;
		public WABMappingAttribute (uint mapsTo)
		{
			mapping = mapsTo;
		}
	}		
	
}
