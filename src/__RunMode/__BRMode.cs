/*
 * When the first argument is "[RUNMODE]" and ExecuteAssemlyIsDll() is false, sets up the process:
 * it installs an unhandled-exception handler, titles a console window after the executable and
 * removes the marker argument.
 */
using System;
using System.Runtime.CompilerServices;
using PABCSystem;

namespace __RunMode
{
    [RunModeMarkerAttribute]
    public class __RunMode
    {
    }
}

namespace __RunMode_implementation______
{
    [RunModeInitializerAttribute]
    public class __RunMode_implementation______
    {
        public static void Start() 
        { 
            __InitModule(); 
        }
        
        public static void __InitModule()
        {
            if (PABCSystem.PABCSystem.CommandLineArgs.Length>0 && true && PABCSystem.PABCSystem.CommandLineArgs[0]=="[RUNMODE]" && !PABCSystem.PABCSystem.ExecuteAssemlyIsDll())
            {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DbgExceptionHandler);
            
                    if (PABCSystem.PABCSystem.IsConsoleApplication)
                        System.Console.Title = PABCSystem.PABCSystem.ExtractFileName(PABCSystem.PABCSystem.GetEXEFileName());
            
                    // Shifts the remaining arguments down by one; if only the marker was given,
                    // args becomes empty.
                    var args = new string[PABCSystem.PABCSystem.CommandLineArgs.Length-1]; 
                    for (int i=1; i<=PABCSystem.PABCSystem.CommandLineArgs.Length-1; i++) args[i-1] = PABCSystem.PABCSystem.CommandLineArgs[i];
                    PABCSystem.PABCSystem.CommandLineArgs = args;
                }
        
        }
        
        public static void DbgExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            
            var e = (Exception)args.ExceptionObject;
            
            
            // For a terminating exception, the registered callback runs first. Console programs
            // then print to standard error and halt; other programs rethrow.
            if (args.IsTerminating && PABCSystem.PABCSystem.ExecuteBeforeProcessTerminateIn__Mode != null)	    
	     PABCSystem.PABCSystem.ExecuteBeforeProcessTerminateIn__Mode(e);
        
	    if (PABCSystem.PABCSystem.IsConsoleApplication)
            {
                System.Console.Error.Write("Unhandled Exception: " + e.ToString());
                if (args.IsTerminating)
                        PABCSystem.PABCSystem.Halt();
            }
            else
                throw e;
        }
    }
}
