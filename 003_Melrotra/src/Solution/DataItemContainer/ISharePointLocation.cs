using System;
using System.Runtime.InteropServices;

namespace Melrotra.Solution.DataItemContainer
{
	/// <summary>
	/// Describes a SharePoint location container.
	/// </summary>
	[ComVisible(true)]
	[Guid("EB7935C7-69BB-496c-9B25-A8462A19C848")]
	public interface ISharePointLocation : ILocation
	{
		/// <summary>
		/// Gets the absolute SharePoint URL.
		/// </summary>
		/// <value>
		/// The SharePoint URL set during creation.
		/// </value>
		[ComVisible(true)]
		Uri AbsoluteUrl
		{
			// Get-only on this interface. The member is also exposed to COM under the fixed
			// interface GUID, so changing its signature changes that COM contract.
			get;
		}

		/// <summary>
		/// Gets or sets the site URL.
		/// </summary>
		/// <value>
		/// The site URL.
		/// </value>
		[ComVisible(true)]
		string SiteUrl
		{
			// Read and written together with SharePointList to address the list on the site.
			get;set;
		}

		/// <summary>
		/// Gets or sets the SharePoint list.
		/// </summary>
		/// <value>
		/// The SharePoint list.
		/// </value>
		[ComVisible(true)]
		string SharePointList
		{
			// Name of the list within SiteUrl.
			get;set;
		}

		/// <summary>
		/// Gets or sets the authentication type.
		/// </summary>
		/// <value>
		/// The authentication type.
		/// </value>
		[ComVisible(true)]
		RootConnectorConnectionAuthenticationType AuthenticationType
		{
			// Decides how Username and Password are used when connecting.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the username.
		/// </summary>
		/// <value>
		/// The username.
		/// </value>
		[ComVisible(true)]
		string Username
		{
			// Used together with Password, as AuthenticationType decides.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		/// <value>
		/// The password.
		/// </value>
		[ComVisible(true)]
		string Password
		{
			// Held as a plain string and visible to COM callers like every other member here.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether to sync only major versions.
		/// </summary>
		/// <value>
		/// <c>true</c> to sync only major versions; otherwise, <c>false</c>.
		/// </value>
		[ComVisible(true)]
		bool SyncMajorVersionsOnly
		{
			// When true, only major versions are synced.
			get;
			set;
		}
	}
}
