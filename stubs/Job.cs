// Stand-in for a packaged exe job: prints one line made from its args through Lib.
using System;

static class Job
{
    static void Main(String[] args)
    {
        Console.WriteLine(Lib.Line(args));
    }
}
