using System;
using System.IO;
using System.Threading;

// Appends the arguments it was started with to <its file name>.args in the current folder;
// with "--wait" it then stays running for a while.
static class Program
{
    static void Main(string[] args)
    {
        string name = Path.GetFileName(typeof(Program).Assembly.Location);
        File.AppendAllText(name + ".args", string.Join(" ", args) + "\n");
        if (args.Length > 0 && args[0] == "--wait") Thread.Sleep(20000);
    }
}
