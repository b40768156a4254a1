// Stands in for the classroom box's host: starts the stand-in box by hand; each input line "<topic> <payload>"
// is published by the box (end of input or Ctrl+C stops). dotnet run --project stubs/ClassroomBox -- --port N --mqtt-port M [--device-id ID]
using System;
using System.Threading.Tasks;

namespace ClassroomBox
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            int port = 0, mqttPort = 0;
            string deviceId = "classroom-box-1";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--mqtt-port") mqttPort = int.Parse(args[i + 1]);
                if (args[i] == "--device-id") deviceId = args[i + 1];
            }
            await using var box = await ClassroomBoxServer.StartAsync(deviceId, port, mqttPort);
            Console.WriteLine($"Classroom box stand-in: ServerIp {box.ServerIp}, ServerId {box.DeviceId}, MQTT 127.0.0.1:{box.BrokerPort}. Lines \"<topic> <payload>\" are published; end of input or Ctrl+C stops.");
            var input = Task.Run(async () =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    var parts = line.Split(' ', 2);
                    if (parts.Length == 2)
                    {
                        await box.PublishAsync(parts[0], parts[1]);
                    }
                }
            });
            await Task.WhenAny(input, box.WaitForShutdownAsync());
        }
    }
}
