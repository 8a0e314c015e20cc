/*
 * Checks that SingleProgramInstance reports a single instance only for the first holder of a name,
 * and that running its finalizer on another thread while the instance is still alive throws
 * nothing.
 */
using System;
using System.Reflection;
using System.Threading;
using Xunit;

namespace DicomPrintServer.Tests
{
    public class SingleProgramInstanceTests
    {
        [Fact]
        public void OnlyTheFirstInstanceIsSingle()
        {
            using (var first = new SingleProgramInstance("tests"))
            {
                Assert.True(first.IsSingleInstance);
                // A second instance with the same name, made while the first is alive, is not
                // single.
                using (var second = new SingleProgramInstance("tests"))
                    Assert.False(second.IsSingleInstance);
            }
        }

        [Fact]
        public void TheFinalizerThreadLeavesTheMutexAlone()
        {
            using (var instance = new SingleProgramInstance("finalized"))
            {
                Exception error = null;
                // A separate thread stands in for the finalizer thread, which never owns what the
                // creating thread acquired.
                var finalizer = new Thread(() =>
                {
                    try
                    {
                        // Finalize is protected, so it is reached through reflection; reflection
                        // wraps any exception it throws in TargetInvocationException.
                        typeof(SingleProgramInstance).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(instance, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        // The inner exception is kept so the assert can show what the finalizer
                        // really threw.
                        error = e.InnerException;
                    }
                });
                finalizer.Start();
                finalizer.Join();

                Assert.Null(error);
            }
        }
    }
}
