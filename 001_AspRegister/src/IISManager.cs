/*
 * Adds and removes IIS virtual directories on the local machine, picking the mechanism from the
 * IIS major version stored in the registry. For version 7 and above it reaches
 * Microsoft.Web.Administration only through reflection: it loads the DLL from the system inetsrv
 * folder, walks from ServerManager to the first site and its application collection, changes that
 * collection, then commits. Below version 7 it edits the metabase through ADSI under the Root of
 * web site 1. Both public operations report success as a bool and may leave a message in
 * ErrorString.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.DirectoryServices;

namespace AspRegister
{
	class IISManager
	{
		/// <summary>
		/// Starts empty and is assigned only inside catch blocks; nothing resets it, so across
		/// several calls it keeps the latest recorded message.
		/// </summary>
		string errorString = String.Empty;

		public IISManager()
		{
		}

		/// <summary>
		/// Returns 0 when the InetStp key is absent, which sends both register and remove down the
		/// IIS 5/6 branch.
		/// </summary>
		public int IISVersion
		{
			get
			{
				int version = 0;
				Microsoft.Win32.RegistryKey registryKey = Registry.LocalMachine.OpenSubKey( @"Software\Microsoft\InetStp\",false );
				if (null != registryKey)
				{
					version = (int)registryKey.GetValue( "MajorVersion" );
					registryKey.Close();
				}
				return version;
			}
		}

		/// <summary>
		/// True when the iis_www value under the setup subcomponents key is nonzero; false when the
		/// key is missing.
		/// </summary>
		public bool IsWwwSupported
		{
			get
			{
				bool www = false;
				Microsoft.Win32.RegistryKey registryKey = Registry.LocalMachine.OpenSubKey( @"Software\Microsoft\Windows\CurrentVersion\Setup\Oc Manager\Subcomponents",false );
				if (null != registryKey)
				{
					www = (0 != (int)registryKey.GetValue( "iis_www" ));
					registryKey.Close();
				}
				return www;
			}
		}

		/// <summary>
		/// Same check as IsWwwSupported, but reading the iis_asp value.
		/// </summary>
		public bool IsAspSupported
		{
			get
			{
				bool asp = false;
				Microsoft.Win32.RegistryKey registryKey = Registry.LocalMachine.OpenSubKey( @"Software\Microsoft\Windows\CurrentVersion\Setup\Oc Manager\Subcomponents",false );
				if (null != registryKey)
				{
					asp = (0 != (int)registryKey.GetValue( "iis_asp" ));
					registryKey.Close();
				}
				return asp;
			}
		}

		/// <summary>
		/// Returns true once the change is committed. Returns false on a missing type, object or
		/// method, or on a caught exception, and errorString may then describe the cause.
		/// </summary>
		public bool RegisterApplication( String name, String path )
		{
			int version = IISVersion;
			if ( version >= 7 )
			{
				// IIS 7 application paths are site-relative with a leading slash, so
				// WebBarcodeReaderDemo becomes /WebBarcodeReaderDemo; the IIS 5/6 branch uses the
				// bare name.
				name = "/" + name;
				// administrative tools
				String systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
				if (null == systemFolder)
				{
					return false;
				}
				// The assembly is loaded at run time from this path, so the program needs no
				// compile-time reference to it.
				String managerAssemblyPath = systemFolder + @"\inetsrv\Microsoft.Web.Administration.dll";
				Assembly managerAssembly = Assembly.LoadFile(managerAssemblyPath);
				if (null == managerAssembly)
				{
					return false;
				}
				Type serverManagerType = managerAssembly.GetType("Microsoft.Web.Administration.ServerManager");
				if (null == serverManagerType)
				{
					return false;
				}
				object serverManager = managerAssembly.CreateInstance("Microsoft.Web.Administration.ServerManager");
				if (null == serverManager)
				{
					return false;
				}
				Type siteCollectionType = managerAssembly.GetType("Microsoft.Web.Administration.SiteCollection");
				if (null == siteCollectionType)
				{
					return false;
				}
				object sites;
				try
				{
					sites = serverManagerType.InvokeMember("Sites",
						BindingFlags.GetProperty,
						null,
						serverManager,
						new object[]{});
				}
				catch (TargetInvocationException ex)
				{
					// A lack of rights surfaces when Sites is read, wrapped by reflection in
					// TargetInvocationException. The inner message is therefore kept, along with
					// advice to run elevated.
					errorString = ex.InnerException.Message + Environment.NewLine + "You do not have administrative priviledges for adding virtual directory to local IIS server. Please run this program as administrator.";
					return false;
				}
				if (null == sites)
				{
					return false;
				}
				// Index 0 selects the first site in the collection, so the application is always
				// placed under that site.
				object site = siteCollectionType.InvokeMember("Item", BindingFlags.GetProperty, null, sites, new Object[] {0});
				if (null == site)
				{
					return false;
				}
				Type siteType = managerAssembly.GetType("Microsoft.Web.Administration.Site");
				if (null == siteType)
				{
					return false;
				}
				object applications = siteType.InvokeMember("Applications",
					BindingFlags.GetProperty,
					null,
					site,
					new object[]{});
				if (null == applications)
				{
					return false;
				}
				Type applicationCollectionType = managerAssembly.GetType("Microsoft.Web.Administration.ApplicationCollection");
				if (null == applicationCollectionType)
				{
					return false;
				}
				Type[] argsTypes = new Type[2];
				argsTypes[0] = typeof( String );
				argsTypes[1] = typeof( String );
				// Asking for exactly two String parameters selects the Add overload that takes the
				// application path and the physical path.
				MethodInfo add = applicationCollectionType.GetMethod("Add", argsTypes);
				if (null == add)
				{
					return false;
				}
				try
				{
					add.Invoke(applications, new object[]{name, path});
				}
				catch (Exception ex)
				{
					errorString = ex.InnerException.Message + Environment.NewLine + "Name: \"" + name + "\"" + Environment.NewLine + "Path: \"" + path + "\"";
					return false;
				}
				// None of the changes above are persisted until CommitChanges runs on this same
				// ServerManager instance.
				serverManagerType.InvokeMember("CommitChanges",
					BindingFlags.InvokeMethod,
					null,
					serverManager,
					new object[]{});
			}
			else
			{
				// IIS 5/6
				try
				{
					// Web site number 1 in the metabase; the new node is created directly under
					// its Root.
					DirectoryEntry root = new DirectoryEntry("IIS://localhost/W3SVC/1/Root");
					if (null == root)
					{
						return false;
					}
					// Using Root's own schema class makes the child a virtual directory of the
					// same kind as Root.
					DirectoryEntry newNode = (DirectoryEntry) root.Children.Add(name, root.SchemaClassName);
					if (null == newNode)
					{
						return false;
					}
					// Points the directory at the physical folder and grants read and script
					// access.
					newNode.Properties["Path"][0] = path;
					newNode.Properties["AccessScript"][0] = true;
					newNode.Properties["AccessRead"][0] = true;
					// write changes to metabase
					newNode.CommitChanges();
				}
				catch (Exception ex)
				{
					errorString = ex.Message;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Mirrors RegisterApplication's lookup chain. On IIS 7 and above it also returns true when
		/// no application matches the name.
		/// </summary>
		public bool RemoveApplication(String name)
		{
			int version = IISVersion;
			if ( version >= 7 )
			{
				name = "/" + name;
				// administrative tools
				String systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
				if (null == systemFolder)
				{
					return false;
				}
				String managerAssemblyPath = systemFolder + @"\inetsrv\Microsoft.Web.Administration.dll";
				Assembly managerAssembly = Assembly.LoadFile(managerAssemblyPath);
				if (null == managerAssembly)
				{
					return false;
				}
				Type serverManagerType = managerAssembly.GetType("Microsoft.Web.Administration.ServerManager");
				if (null == serverManagerType)
				{
					return false;
				}
				object serverManager = managerAssembly.CreateInstance("Microsoft.Web.Administration.ServerManager");
				if (null == serverManager)
				{
					return false;
				}
				Type siteCollectionType = managerAssembly.GetType("Microsoft.Web.Administration.SiteCollection");
				if (null == siteCollectionType)
				{
					return false;
				}
				object sites;
				try
				{
					sites = serverManagerType.InvokeMember("Sites",
						BindingFlags.GetProperty,
						null,
						serverManager,
						new object[]{});
				}
				catch (TargetInvocationException ex)
				{
					errorString = ex.InnerException.Message;
					return false;
				}
				if (null == sites)
				{
					return false;
				}
				object site = siteCollectionType.InvokeMember("Item", BindingFlags.GetProperty, null, sites, new Object[] {0});
				if (null == site)
				{
					return false;
				}
				Type siteType = managerAssembly.GetType("Microsoft.Web.Administration.Site");
				if (null == siteType)
				{
					return false;
				}
				object applications = siteType.InvokeMember("Applications",
					BindingFlags.GetProperty,
					null,
					site,
					new object[]{});
				if (null == applications)
				{
					return false;
				}
				Type applicationCollectionType = managerAssembly.GetType("Microsoft.Web.Administration.ApplicationCollection");
				if (null == applicationCollectionType)
				{
					return false;
				}
				// Count is read once before the loop. The loop breaks right after its single
				// RemoveAt, so the shrinking collection is never indexed past its end.
				int count = (int) applicationCollectionType.InvokeMember("Count",
					BindingFlags.GetProperty,
					null,
					applications,
					new object[]{});
				for (int i = 0; i < count; i++)
				{
					object application = applicationCollectionType.InvokeMember("Item", BindingFlags.GetProperty, null, applications, new Object[] {i});
					if (null == application)
					{
						return false;
					}
					Type applicationType = managerAssembly.GetType("Microsoft.Web.Administration.Application");
					if (null == applicationType)
					{
						return false;
					}
					String applicationPath = (String) applicationType.InvokeMember("Path",
						BindingFlags.GetProperty,
						null,
						application,
						new object[]{});
					if (null == applicationPath)
					{
						return false;
					}
					// An exact, case-sensitive comparison against the slash-prefixed name.
					if ( applicationPath == name )
					{
						try
						{
							applicationCollectionType.InvokeMember("RemoveAt",
								BindingFlags.InvokeMethod,
								null,
								applications,
								new Object[]{i});
						}
						catch ( Exception ex )
						{
							errorString = ex.InnerException.Message;
							return false;
						}
						// Only the first application with a matching path is removed.
						break;
					}
				}
				// Runs even when no application matched.
				serverManagerType.InvokeMember("CommitChanges",
					BindingFlags.InvokeMethod,
					null,
					serverManager,
					new object[]{});
			}
			else
			{
				// IIS 5/6
				try
				{
					DirectoryEntry root = new DirectoryEntry("IIS://localhost/W3SVC/1/Root");
					if (null == root)
					{
						return false;
					}
					// Looks up the child by name and by Root's schema class; the node is removed
					// and the metabase written only when a node is found.
					DirectoryEntry deletedNode = root.Children.Find(name, root.SchemaClassName);
					if (null != deletedNode)
					{
						root.Children.Remove(deletedNode);
						// write changes to metabase
						root.CommitChanges();
					}
				}
				catch (Exception ex)
				{
					errorString = ex.Message;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Holds the message from the last recorded failure, or an empty string if none has been
		/// recorded.
		/// </summary>
		public String ErrorString
		{
			get
			{
				return errorString;
			}
		}

	}
}
