/*
 * Holds two public strings, vendor and device, and has no behaviour.
 */
namespace BelsaTra.Utils
{
	using System.Management;
	using System.Xml.XPath;

	class FriendlyNames
	{
		public string vendor;
		public string device;

		public FriendlyNames() { }

	}
}
