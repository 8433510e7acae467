using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace WebBarcodeReaderDemo
{
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The designer container is created on construction. ASP.NET may create several
		/// HttpApplication instances, so this runs once per instance.
		/// </summary>
		public Global()
		{
			InitializeComponent();
		}	
		
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		
		/// <summary>
		/// ASP.NET calls these handlers by their names. They are all empty, so the matching events
		/// have no effect here.
		/// </summary>
		public void Application_Start(Object sender, EventArgs e)
		{
			
		}
		
		public void Session_Start(Object sender, EventArgs e)
		{
			
		}
		
		public void Application_BeginRequest(Object sender, EventArgs e)
		{
			
		}

		public void Application_AuthenticateRequest(Object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// An unhandled exception arrives here and is left to ASP.NET's default error handling.
		/// </summary>
		public void Application_Error(Object sender, EventArgs e)
		{
			
		}

		public void Session_End(Object sender, EventArgs e)
		{
			
		}

		public void Application_End(Object sender, EventArgs e)
		{
			
		}
	}
}
