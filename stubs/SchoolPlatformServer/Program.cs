// Stands in for the school platform host: starts the stand-in server by hand with the default data set.
// dotnet run --project stubs/SchoolPlatformServer -- --port N [--miniapps FOLDER]
using System;
using System.Threading.Tasks;

namespace SchoolPlatform
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            int port = 0;
            string miniapps = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--miniapps") miniapps = args[i + 1];
            }
            var server = await SchoolPlatformServer.StartAsync(SchoolPlatformData.CreateDefault(miniapps), port);
            Console.WriteLine($"School platform stand-in on {server.BaseAddress} (users student, teacher; password 123456). Ctrl+C stops.");
            await server.WaitForShutdownAsync();
            await server.DisposeAsync();
        }
    }
}
