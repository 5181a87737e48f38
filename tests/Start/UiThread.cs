using System;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

// Mono's WinForms keeps its state per process: tests that open windows must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs a test body on its own STA thread (WinForms needs one) in English, and passes its failure on.</summary>
    internal static class UiThread
    {
        public static void Run(Action body)
        {
            Exception failure = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    body();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(TimeSpan.FromSeconds(60)), "the window did not close within 60 s");
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }
    }
}
