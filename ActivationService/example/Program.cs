// Checks a licence key and an activation, and registers a trial, through the activation
// service client; App.config points it at the stand-in of stubs/ActivationServer.
using System;
using System.Threading;
using ActivationService.WebReference;

/// <summary>
/// Makes two blocking calls with the licence key, then registers the trial asynchronously, keeping
/// Main alive until the completion handler has printed its outcome.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        // args[0] feeds both checks and args[1] feeds only the trial, so fewer than two arguments
        // end the run with the usage line.
        if (args.Length < 2)
        {
            Console.WriteLine("usage: ActivationExample.exe <licence key> <user name>");
            return;
        }
        Service1 service = new Service1();
        Console.WriteLine("Activation service: " + service.Url);
        Print("CheckLicenseKey", service.CheckLicenseKey(args[0]));
        Print("CheckActivation", service.CheckActivation(args[0]));

        // The handler sets this on both failure and success, so WaitOne below always gets released
        // once RegistTrial completes.
        ManualResetEvent done = new ManualResetEvent(false);
        service.RegistTrialCompleted += delegate(object sender, RegistTrialCompletedEventArgs e)
        {
            if (e.Error != null) Console.WriteLine("RegistTrial failed: " + e.Error.Message);
            else Print("RegistTrial", e.Result);
            done.Set();
        };
        service.RegistTrialAsync(args[1]);
        done.WaitOne();
    }

    static void Print(string operation, ActivationResult result)
    {
        Console.WriteLine("{0}: ErrorId={1} ErrorMessage={2} Key={3}", operation, result.ErrorId, result.ErrorMessage, result.Key);
    }
}
