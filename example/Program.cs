// The library's example: sends one data-copy request the way its callers do.
// Every key=value argument goes into the argument table as given; method= names a SyncMethods value.
using System;
using System.Collections;
using SyncRequestManager;

public static class Program
{
    public static int Main(string[] args)
    {
        Hashtable oArgs = new Hashtable();
        foreach (string sArg in args)
        {
            int iPos = sArg.IndexOf('=');
            oArgs[sArg.Substring(0, iPos)] = sArg.Substring(iPos + 1);
        }

        string sError = "";
        string sInformation = "";
        if (!General.Initalize(oArgs, ref sError))
        {
            Console.WriteLine(sError);
            return 1;
        }

        SyncMethods oMethod = (SyncMethods)Enum.Parse(typeof(SyncMethods), General.GetArgumentValue("method"));
        new SyncRequests().SendDataCopyRequest(General.GetArgumentValue("tableid"), oMethod, ref sInformation, ref sError);
        Console.WriteLine(sError != "" ? sError : sInformation);
        return sError != "" ? 1 : 0;
    }
}
