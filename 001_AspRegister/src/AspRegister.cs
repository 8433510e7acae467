/*
 * Registers the current working directory as the local IIS virtual directory WebBarcodeReaderDemo,
 * always removing any existing entry first so the add starts fresh; a first argument of /remove
 * stops the program after the removal.
 */
using System;

namespace AspRegister
{
	class AspRegister
	{
		[STAThread]
		static void Main(string[] args)
		{
			String homeFolder = System.Environment.CurrentDirectory;
			String virtDirectory = @"WebBarcodeReaderDemo";
			IISManager iisManagerObj = new IISManager();

            System.Console.WriteLine("Removing virtual directory " + virtDirectory + " from local IIS server.");
            // A false result covers both a missing directory and a failed removal; either way the
            // program continues.
            if (!iisManagerObj.RemoveApplication(virtDirectory))
            {
                System.Console.WriteLine("Virtual directory " + virtDirectory + " does not exists.");
            }
            else
            {
                System.Console.WriteLine("Virtual directory " + virtDirectory + " has been removed successfully.");
            }
            
            // Only remove when the argument is /remove
			if ((args.Length > 0) && (args[0] == "/remove"))
			{
				return;
			}

			System.Console.WriteLine("Adding virtual directory " + virtDirectory + " to local IIS server.");
			if (!iisManagerObj.RegisterApplication(virtDirectory, homeFolder))
			{
				// ErrorString is filled only by some failure paths, so an empty value means the
				// failing step recorded no message.
				if (iisManagerObj.ErrorString != String.Empty)
				{
					System.Console.WriteLine("IIS manager error: " + iisManagerObj.ErrorString);
				}
				System.Console.WriteLine("Virtual directory " + virtDirectory + " has not been added.");
			}
			else
			{
				System.Console.WriteLine("Virtual directory " + virtDirectory + " has been added successfully.");
			}
        }
    }
}
