using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AcademyTrivia.Tests
{
    /// <summary>
    /// Runs a test again in a load context of its own, so that the game, the stand-ins and MonoGame
    /// start with fresh static state, whatever ran before.
    /// </summary>
    static class Isolated
    {
        class FreshContext : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return name.Name.StartsWith("xunit") || !File.Exists(path) ? null : LoadFromAssemblyPath(path);
            }
        }

        /// <summary>
        /// In the default context, runs the calling test method in a fresh context and returns true;
        /// there, returns false so the test's body runs.
        /// </summary>
        public static bool Elsewhere(object test, [CallerMemberName] string method = null)
        {
            Type type = test.GetType();
            if (AssemblyLoadContext.GetLoadContext(type.Assembly) != AssemblyLoadContext.Default)
            {
                return false;
            }

            Assembly copy = new FreshContext().LoadFromAssemblyPath(type.Assembly.Location);
            Type copyType = copy.GetType(type.FullName);
            try
            {
                copyType.GetMethod(method).Invoke(Activator.CreateInstance(copyType), null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}
