// Stand-in for a strong-named library that a packaged job uses; built as 1.0 and, with V2, 2.0.
using System;
using System.Reflection;

#if V2
[assembly: AssemblyVersion("2.0.0.0")]
#else
[assembly: AssemblyVersion("1.0.0.0")]
#endif

public static class Lib
{
    public static String Line(String[] args)
    {
        return "Lib " + typeof(Lib).Assembly.GetName().Version + ": " + String.Join(" ", args);
    }
}
